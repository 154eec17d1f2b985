/*
 * Adds to the Caisse import helper a private field holding the imported address elements, visible
 * to every part of the partial class.
 */
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Linq;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Classe permettant d'importer l'élément Caisse
    /// </summary>
    partial class CaisseImportHelperBis : DonneeImportHelperBis
    {
        private ElementsImport _adresse;
    }
}
