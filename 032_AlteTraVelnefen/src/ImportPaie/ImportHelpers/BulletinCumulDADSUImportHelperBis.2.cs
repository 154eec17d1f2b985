using AlteTra.Model.Bulletins;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;

using Valdera.Kernel.Core;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	/// <summary>
	/// Declaration total line of a payslip. It is always created, never looked up.
	/// </summary>
	internal class BulletinCumulDADSUImportHelperBis
		: DonneeImportHelperBis
	{

		private string _codeCumul { get { return FindValueAsString("CodeCumul"); } }
		
		public BulletinCumulDADSUImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager) : base(elementsParent, mainManager){}
		protected override bool VerifiePrimaryKey()
		{
			// The only requirement is a non-empty code. The code is not checked against existing
			// totals.
			return !string.IsNullOrEmpty(_codeCumul);
		}
		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
			IBulletinCumulDADSUExterne bulletinCumulDADSU = MainManager.LienPaieExterneManager.CreateBulletinCumulDADSUExterne();
			bulletinCumulDADSU.Nature = SetString("Nature", bulletinCumulDADSU.Nature);
			bulletinCumulDADSU.IdBulletin = parent.InstanceId;
			bulletinCumulDADSU.Code = _codeCumul;
			return bulletinCumulDADSU;
		}
		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent) { return null; }
		protected override void RemplitPaieObject()
		{
			 // Ensures that a cumul-type calculation exists for this code before the value is
			 // stored.
			 var calculDonnee = MainManager.DeclarationDADSUManager.GetCalculDADSUBySK(_codeCumul);
			 if (calculDonnee == null)
			 {
					 calculDonnee = MainManager.DeclarationDADSUManager.CreateCalculDADSU();
					 calculDonnee.Code = _codeCumul;
					 calculDonnee.TypeCalcul = Model.Declarations.TypeCalculDonnee.Cumul;
			 }
			IBulletinCumulDADSUExterne bulletinCumulDADSUExterne=(IBulletinCumulDADSUExterne)Transactable;
			// The value is stored as a variant with 2 as its second argument.
			bulletinCumulDADSUExterne.Valeur = new UbiVariant((Valdera.Kernel.Meta.UbiMainManager)MainManager, 2, FindValueAsDecimal("Valeur"));
		}
	}
}
