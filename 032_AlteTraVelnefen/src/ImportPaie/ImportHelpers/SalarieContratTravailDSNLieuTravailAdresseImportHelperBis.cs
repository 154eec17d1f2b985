using Valdera.Kernel.Core;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Classe helper pour l'import d'une adresse d'un objet <see cref="IPaieTransactable"/>
    /// </summary>
    internal partial class SalarieContratTravailDSNLieuTravailAdresseImportHelperBis : AdresseImportHelperBis
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public SalarieContratTravailDSNLieuTravailAdresseImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
            ////Rien à faire en plus
        }

        /// <summary>
        /// Contrôle l'existence de la clé obligatoire.
        /// Les adresses ont toujours les données optionnelles (locations, voie, cp, ville, pays) ou obligatoire (bureau distributeur)
        /// </summary>
        /// <returns></returns>
        protected override bool VerifiePrimaryKey()
        {
            // An address has no key to check, so every address element is accepted for import.
            return true;
        }

        /// <summary>
        /// Créé l'objet de Paie
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            var tiersAdresse = MainManager.OutilsManager.CreateTiersAdresse();
            // The address is linked to its parent through the parent's instance id. The parent
            // must implement IUbiInstanceIdHolder or this cast throws.
            tiersAdresse.IdTiers = parent.InstanceId;
            return tiersAdresse;
        }

        /// <summary>
        /// Crée l'objet si besoin sinon le renvoi null
        /// </summary>
        /// <param name="parent">Saleriecontrattravail</param>
        /// <returns></returns>
        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            var salarieContratTravailDSNLieuTravail = parent as AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNLieuTravail;

            // Returns the existing address so it is updated in place. Null when the parent is
            // another type or has no address yet.
            return salarieContratTravailDSNLieuTravail?.Adresse;
        }
    }
}
