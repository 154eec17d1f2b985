/*
 * Imports caisse records and passes their nested address rows to CaisseAdresseImportHelper along
 * with the caisse identifier.
 */
namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	using System.Data;
    using AlteTra.Model.ImportPaie;

	internal class CaisseImportHelper : DonneeImportHelper
	{
		#region Fields
		private ICaisseImport _caisseImport;
		#endregion

		#region Constructors
		internal CaisseImportHelper(IImport import)
			:base(import)
		{ }
		#endregion

		#region Public methods
		protected override DonneeImportObject CreeDonnee()
		{
			_caisseImport = MainManager.ImportPaieManager.CreateCaisseImport();
			return _caisseImport as DonneeImportObject;
		}

		/// <summary>
		/// Dispatches a child row by its table name. Only "Adresse" is handled and other tables are
		/// ignored; ordre goes by ref so the child helper continues the same counter.
		/// </summary>
		protected override void AjouteSousObjet(DataRow row, ref int ordre)
		{
			switch (row.Table.TableName)
			{
				case "Adresse":
					new CaisseAdresseImportHelper(Donnee.Import, _caisseImport.IDCaisse).Importe(row, ref ordre);
					break;
			}
		}
		#endregion
	}
}
