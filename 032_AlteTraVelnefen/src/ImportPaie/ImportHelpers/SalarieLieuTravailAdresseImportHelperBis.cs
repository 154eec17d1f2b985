using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.Meta;
using AlteTra.Model.Salaries;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Helper d'import pour la donnée SalarieLieuTravailAdresseT.
    /// </summary>
    internal partial class SalarieLieuTravailAdresseImportHelperBis : AdresseImportHelperBis
    {
        #region Methodes

        /// <summary>
        /// Contructeur
        /// </summary>
        public SalarieLieuTravailAdresseImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
        }

        /// <summary>
        /// Always accepted, so an address block is imported even when it is empty.
        /// </summary>
        protected override bool VerifiePrimaryKey()
        {
            // pas de vérif à faire, il est possible d'importer un lieu de travail sans adresse
            return true;
        }

        /// <summary>
        /// The new address is tied to the work location by storing the parent's identifier as its
        /// owner.
        /// </summary>
        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            ITiersAdresse adresse = MainManager.OutilsManager.CreateTiersAdresse();
            adresse.IdTiers = parent.InstanceId;
            return adresse;
        }

        /// <summary>
        /// The work location is created earlier, when the employee block is imported, so its
        /// existing address is used when present; a parent that is not a work location yields null.
        /// </summary>
        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            //Le lieu de travail est créé à l'import des salariés si un bloc SalarieLieuTravailT est présent, on peut donc l'utiliser directement
            ILieuTravail lieu = parent as ILieuTravail;
            if (lieu == null)
                return null;
            return lieu.Adresse;
        }

        #endregion
    }
}
