/*
 * Imports work place records and routes their nested rows to child helpers. Address rows go to
 * LieuTravailAdresseImportHelper, keyed by the work place Code.
 */
namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	using System.Data;
    using AlteTra.Model.ImportPaie;

	internal class LieuTravailImportHelper : DonneeImportHelper
	{
		#region Fields
		private ILieuTravailImport _lieuTravailImport;
		#endregion

		#region Constructors
		internal LieuTravailImportHelper(IImport import)
			:base(import)
		{ }
		#endregion

		#region Public methods
		protected override DonneeImportObject CreeDonnee()
		{
			_lieuTravailImport = MainManager.ImportPaieManager.CreateLieuTravailImport();
			return _lieuTravailImport as DonneeImportObject;
		}

		/// <summary>
		/// Only the "Adresse" table is handled and rows of other tables are ignored; ordre is
		/// shared by ref with the child helper so numbering continues.
		/// </summary>
		protected override void AjouteSousObjet(DataRow row, ref int ordre)
		{
			switch (row.Table.TableName)
			{
				case "Adresse":
					new LieuTravailAdresseImportHelper(Donnee.Import, _lieuTravailImport.Code).Importe(row, ref ordre);
					break;
			}
		}
		#endregion
	}
}
