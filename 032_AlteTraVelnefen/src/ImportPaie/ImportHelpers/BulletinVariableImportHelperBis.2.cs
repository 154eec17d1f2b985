using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;

using Valdera.Kernel.Core;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	/// <summary>
	/// Payslip variable line. It is matched by alias through the CodeVariable value.
	/// </summary>
	internal class BulletinVariableImportHelperBis
		: DonneeImportHelperBis
	{
		private string _aliasVariable { get { return FindValueAsString("CodeVariable"); } }
		public BulletinVariableImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
			: base(elementsParent, mainManager) { }
		protected override bool VerifiePrimaryKey()
		{
			//on vérifie la validité de la clef primaire
			return ImportHelper.GetPKVariable(_aliasVariable, MainManager) != null;
		}
		/// <summary>
		/// Value is read without a check because VerifiePrimaryKey has already rejected unknown
		/// aliases.
		/// </summary>
		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
			//on récupère la variable
			var idVariable = ImportHelper.GetPKVariable(_aliasVariable, MainManager);
			IBulletinVariable bulletinV = MainManager.BulletinsManager.CreateBulletinVariable();
			bulletinV.IdBulletin = parent.InstanceId;
			bulletinV.IdVariable = idVariable.Value;
			return bulletinV;
		}
		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			//on force la création
			return null;
		}
		protected override void RemplitPaieObject()
		{
			IBulletinVariable bulletinV = (IBulletinVariable)Transactable;
			// The value is stored as a variant with 2 as its second argument, in the same way as
			// the declaration totals.
			bulletinV.Valeur = new UbiVariant((Valdera.Kernel.Meta.UbiMainManager)MainManager, 2, FindValueAsDecimal("Valeur"));
		}
	}
}
