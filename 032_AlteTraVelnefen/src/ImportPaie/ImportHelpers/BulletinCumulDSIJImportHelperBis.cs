using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.LienPaieExterne;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Classe helper pour l'import d'un cumul DSIJ d'un bulletin.
    /// </summary>
    internal class BulletinCumulDSIJImportHelperBis : DonneeImportHelperBis
    {
        private string _codeCumul
        {
            get
            {
                return FindValueAsString("CodeCumul");
            }
        }

        public BulletinCumulDSIJImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
        }

        protected override bool VerifiePrimaryKey()
        {
            return !string.IsNullOrEmpty(_codeCumul);
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            var bulletinCumulDSIJExterne = MainManager.LienPaieExterneManager.CreateBulletinCumulDSIJExterne();
            bulletinCumulDSIJExterne.IdBulletin = parent.InstanceId;
            bulletinCumulDSIJExterne.Code = _codeCumul;
            return bulletinCumulDSIJExterne;
        }

        /// <summary>
        /// Always null: the payslip's DSIJ totals were deleted before its sub-nodes are transferred.
        /// </summary>
        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            return null;
        }

        /// <summary>
        /// An unknown code gets a new calculation of type DonneeExterne, as for DADSU totals.
        /// </summary>
        protected override void RemplitPaieObject()
        {
            ICalculDSIJ calcul = MainManager.DeclarationDSIJManager.GetCalculDSIJBySK(_codeCumul);
            if (calcul == null)
            {
                calcul = MainManager.DeclarationDSIJManager.CreateCalculDSIJ();
                calcul.Code = _codeCumul;
                calcul.TypeCalcul = TypeCalculDonnee.DonneeExterne;
            }

            IBulletinCumulDSIJExterne saisieCumulDSIJ = (IBulletinCumulDSIJExterne)Transactable;
            saisieCumulDSIJ.Valeur = new Valdera.Kernel.Core.UbiVariant(MainManager, 2L, FindValueAsDecimal("Valeur"));
        }
    }
}
