/*
 * Imports spreadsheet rows as data updates: each DataRow goes to ParseAndUpdateRubrique with no
 * raw line. The import model is built once, from the base model filled by GridDonneeHelper for
 * this import type.
 */
using System.Data;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    public class ExcelStreamDADSUDonnees : ExcelStreamCommon
    {
        public ExcelStreamDADSUDonnees(MainImportHelper import, MainImportHelper.ClassToImport classToImport) : base(import, classToImport)
        {
        }
        protected override bool InsertTransaction(DataRow dataRow)
        {
            return ParseAndUpdateRubrique(null, dataRow);
        }

        public override ImportModel GetImportModel()
        {
            // A model already set on the stream is reused, so FillInModel runs only when no model
            // is held yet.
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
