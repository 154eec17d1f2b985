/*
 * Imports rows of the second spreadsheet stream type as data updates: each DataRow goes to
 * ParseAndUpdateRubrique with no line text. The import model is built once, from the base model
 * filled by GridDonneeHelper for the import type.
 */
using System.Data;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    public class ExcelXStreamDADSUDonnees : ExcelXStreamCommon
    {
        public ExcelXStreamDADSUDonnees(MainImportHelper import, MainImportHelper.ClassToImport classToImport) : base(import, classToImport)
        {
        }

        protected override bool InsertTransaction(DataRow datarow)
        {
            return ParseAndUpdateRubrique(null, datarow);
        }

        public override ImportModel GetImportModel()
        {
            // Returns the stored model when one exists, so FillInModel does not fill the same
            // model twice.
            if (ImportModel != null)
            {
                return ImportModel;
            }

            ImportModel importModel = base.GetImportModel();
            GridDonneeHelper.FillInModel(ImportType, importModel, ImportHelper.PaieManager);
            return importModel;
        }
    }
}
