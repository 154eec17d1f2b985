/*
 * Creates caisse address records for a payroll import and links each one to its parent caisse
 * through IDCaisse.
 */
namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	using System;
    using AlteTra.Model.ImportPaie;

	internal class CaisseAdresseImportHelper : DonneeImportHelper
	{
		#region Fields
		private ICaisseAdresseImport _caisseAdresseImport;
		#endregion

		#region Constructors
		internal CaisseAdresseImportHelper(IImport import, String idCaisse)
			:base(import)
		{
			// Writes the parent caisse identifier onto the record held in _caisseAdresseImport,
			// the field that CreeDonnee assigns.
			_caisseAdresseImport.IDCaisse = idCaisse;
		}
		#endregion

		#region Public methods
		protected override DonneeImportObject CreeDonnee()
		{
			_caisseAdresseImport = MainManager.ImportPaieManager.CreateCaisseAdresseImport();
			return _caisseAdresseImport as DonneeImportObject;
		}
		#endregion
	}
}
