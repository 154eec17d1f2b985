using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;

using Valdera.Kernel.Core;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	/// <summary>
	/// Pay line of a payslip. Its order and direction come from tables that ImportHelper has filled
	/// in advance.
	/// </summary>
	internal class BulletinRubriqueImportHelperBis
		: DonneeImportHelperBis
	{

		private string _codeRubrique { get { return FindValueAsString("CodeRubrique"); } }
		
		public BulletinRubriqueImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager) : base(elementsParent, mainManager) {}
		protected override bool VerifiePrimaryKey()
		{
			//on vérifie la validité de la clef primaire
			return ImportHelper.GetPKRubrique(_codeRubrique, MainManager) != null;
		}
		/// <summary>
		/// The rubric code must already appear in ListeOrdreRubriquesByCode, or the indexer lookup
		/// on it fails.
		/// </summary>
		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
			//on récupère la rubrique
			var idRubrique = ImportHelper.GetPKRubrique(_codeRubrique, MainManager);
			IBulletinRubrique bulletinR = MainManager.BulletinsManager.CreateBulletinRubrique();
			bulletinR.IdBulletin = parent.InstanceId;
			bulletinR.IdRubrique = idRubrique.Value;
			// The order comes from ImportHelper.ListeOrdreRubriquesByCode, not from the import
			// file.
			bulletinR.Ordre = (long)ImportHelper.ListeOrdreRubriquesByCode[_codeRubrique];	//on utilise les ordres caclulés au préalable
			return bulletinR;
		}
		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			//on force la création
			return null;
		}
		protected override void RemplitPaieObject()
		{
			IBulletinRubrique bulletinR = (IBulletinRubrique)Transactable;
			// The direction is taken from ImportHelper.ListeSensRubriquesByCode, not from the
			// import file.
			bulletinR.Sens = (Model.PlanPaie.SensEnum)ImportHelper.ListeSensRubriquesByCode[_codeRubrique];	//on utilise le sens calculé au préalable
			bulletinR.Nombre = SetNullableDecimal("Nombre", bulletinR.Nombre);
			bulletinR.Base = SetDecimal("Base", bulletinR.Base);
			bulletinR.TauxSalarial = SetDecimal("TauxSalarial", bulletinR.TauxSalarial);
			// Rates outside −99999..99999 are replaced by 0 rather than rejected. For example,
			// 123456 becomes 0, while 99999 is kept.
			if (bulletinR.TauxSalarial > 99999 || bulletinR.TauxSalarial < -99999)
			{
				bulletinR.TauxSalarial = 0;
			}
			bulletinR.TauxPatronal = SetDecimal("TauxPatronal", bulletinR.TauxPatronal);
			if (bulletinR.TauxPatronal > 99999 || bulletinR.TauxPatronal < -99999)
			{
				bulletinR.TauxPatronal = 0;
			}
			bulletinR.ValeurSalariale = SetDecimal("ValeurSalariale", bulletinR.ValeurSalariale);
			bulletinR.ValeurPatronale = SetDecimal("ValeurPatronale", bulletinR.ValeurPatronale);
			bulletinR.DS_Assiette = SetNullableDecimal("Assiette", bulletinR.DS_Assiette);
			bulletinR.IDContratDADSU = SetString("IDContrat", bulletinR.IDContratDADSU);
			// The import file gives a fund code, which SetCaisseExterne turns into the stored fund
			// reference.
			bulletinR.IdCaisseDADSU = SetCaisseExterne("IDCaisse", bulletinR.IdCaisseDADSU);	//on utilise le Code Caisse
		}
	}
}
