/*
 * Adds a stored address element to the workplace import helper and declares an address helper
 * built on AdresseImportHelperBis.
 */
using AlteTra.Velnefen.Dossier;
using AlteTra.Model.Dossier;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.Outils;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    partial class SalarieLieuTravailImportHelperBis : DonneeImportHelperBis
    {
        /// <summary>
        /// Holds the imported address data for this workplace helper.
        /// </summary>
        private ElementsImport _adresse;
    }

    partial class SalarieLieuTravailAdresseImportHelperBis : AdresseImportHelperBis
    {
    }
}
