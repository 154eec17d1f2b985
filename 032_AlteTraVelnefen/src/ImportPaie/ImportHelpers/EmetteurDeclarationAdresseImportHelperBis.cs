/*
 * Finds or creates the address of a declaring third party during import. TrouvePaieObject returns
 * the tiers' Adresse, and CreatePaieObject makes a new tiers address linked to the parent id. Both
 * return null for any other parent.
 */
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal partial class EmetteurDeclarationAdresseImportHelperBis : AdresseImportHelperBis
    {
        #region Constructeurs

        public EmetteurDeclarationAdresseImportHelperBis(TypeDeclarationEnum typeDeclaration, ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
            // Stored in the inherited _typeDeclaration field, which this class does not read
            // itself.
            _typeDeclaration = typeDeclaration;
        }

        #endregion
        #region Méthodes

        protected override bool VerifiePrimaryKey()
        {
            return true;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            if (parent is ITiersDeclarant emDecla)
            {
                ITiersAdresse adresse = MainManager.OutilsManager.CreateTiersAdresse();
                // The link uses the parent's InstanceId, which is the tiers just matched.
                adresse.IdTiers = parent.InstanceId;
                return adresse;
            }
            return null;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            if (!(parent is ITiersDeclarant emDecla))
                return null;

            return emDecla.Adresse;
        }

        #endregion
    }
}
