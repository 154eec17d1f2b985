/*
 * Creates work place address records for a payroll import and links each one to its work place
 * through CodeLieuTravail.
 */
namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	using System;
    using AlteTra.Model.ImportPaie;

	internal class LieuTravailAdresseImportHelper : DonneeImportHelper
	{
		#region Fields
		private ILieuTravailAdresseImport _lieuTravailAdresseImport;
		#endregion

		#region Constructors
		internal LieuTravailAdresseImportHelper(IImport import, String codeLieu)
			:base(import)
		{
			// Stores the parent work place code on the record held in _lieuTravailAdresseImport,
			// which CreeDonnee assigns.
			_lieuTravailAdresseImport.CodeLieuTravail = codeLieu;
		}
		#endregion

		#region Public methods
		protected override DonneeImportObject CreeDonnee()
		{
			_lieuTravailAdresseImport = MainManager.ImportPaieManager.CreateLieuTravailAdresseImport();
			return _lieuTravailAdresseImport as DonneeImportObject;
		}
		#endregion
	}
}
