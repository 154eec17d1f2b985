using System.Data;
using System.Data.OleDb;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    /// <summary>
    /// Import d'un fichier lu par OleDb (classeur Excel) : la première feuille est lue en table.
    /// </summary>
    public abstract class ImportOleDbStreamCommon : ImportStreamCommon
    {
        private DataTable _dataTable;
        private bool _dataTableSansEntete;

        protected ImportOleDbStreamCommon(MainImportHelper importHelper, MainImportHelper.ClassToImport classToImport)
            : base(importHelper, classToImport)
        {
        }

        /// <summary>
        /// Chaîne de connexion OleDb au fichier.
        /// </summary>
        protected abstract string GetConnectionString(bool sansEntete);

        /// <summary>
        /// Table de la première feuille ; sans en-tête, la première ligne est une ligne de données.
        /// </summary>
        public DataTable GetDataTable(bool sansEntete)
        {
            if (_dataTable != null && _dataTableSansEntete == sansEntete)
                return _dataTable;
            using (OleDbConnection connection = new OleDbConnection(GetConnectionString(sansEntete)))
            {
                connection.Open();
                DataTable feuilles = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                string feuille = (string)feuilles.Rows[0]["TABLE_NAME"];
                DataTable table = new DataTable(feuille);
                using (OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT * FROM [" + feuille + "]", connection))
                {
                    adapter.Fill(table);
                }
                _dataTable = table;
                _dataTableSansEntete = sansEntete;
            }
            return _dataTable;
        }

        /// <summary>
        /// Libère la table lue.
        /// </summary>
        public void FreeDatas()
        {
            _dataTable = null;
        }

        /// <summary>
        /// La colonne est lue à sa position (à partir de 0) dans la ligne.
        /// </summary>
        protected override string GetFieldValue(ImportColumn column, string line, DataRow row)
        {
            if (column.Position == null || column.Position < 0 || column.Position >= row.Table.Columns.Count)
            {
                PrintWarning("Colonne absente : " + column.TitleKey);
                return null;
            }
            object value = row[column.Position.Value];
            return value is System.DBNull ? null : value.ToString();
        }

        /// <summary>
        /// Importe toutes les lignes de la feuille avec le modèle donné.
        /// </summary>
        public override void ParseAndInsertData(ImportModel importModel)
        {
            ImportModel = importModel;
            CurrentLineNumber = 0;
            SuccessfullyInserted = 0;
            foreach (DataRow row in GetDataTable(true).Rows)
            {
                try
                {
                    if (DoWeInsertThisLine(importModel, CurrentLineNumber))
                    {
                        InsertTransaction(row);
                    }
                }
                catch (System.Exception e)
                {
                    PrintError(e.Message);
                }
                CurrentLineNumber++;
            }
            PrintFinalMessage();
            FinalAction();
        }

        /// <summary>
        /// Importe une ligne de la feuille.
        /// </summary>
        protected virtual bool InsertTransaction(DataRow dataRow)
        {
            return ParseAndUpdateRubrique(null, dataRow);
        }
    }
}
