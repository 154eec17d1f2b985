/*
 * Imports text lines as data updates: each raw line goes to ParseAndUpdateRubrique with no
 * DataRow. The import model is built once, from the base model filled by GridDonneeHelper for this
 * import type.
 */
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    public class CSVStreamDADSUDonnees : CSVStreamCommon
    {
        public CSVStreamDADSUDonnees(MainImportHelper import, MainImportHelper.ClassToImport classToImport) : base(import, classToImport)
        {
        }
        protected override bool InsertTransaction(string line)
        {
            return ParseAndUpdateRubrique(line, null);
        }

        public override ImportModel GetImportModel()
        {
            // The model is returned as is once it is set, for example after ParseAndInsertData has
            // stored it, so FillInModel is not run again.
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
