namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
	using System;

	using AlteTra.Model.Main;
	using Valdera.Kernel;
	using Valdera.Kernel.Core;

    /// <summary>
    /// Methodes communes à tous les format PNM
    /// </summary>
    /// <remarks>
    /// Création à la version Pocket 2014.1
    /// </remarks>
    public class PNMStreamCommon : ImportStreamCommon
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="importHelper">Helper d'import</param>
        /// <param name="classToImport">Type de classe à importer</param>
        public PNMStreamCommon(MainImportHelper importHelper, MainImportHelper.ClassToImport classToImport)
            : base(importHelper, classToImport)
        {
        }

        #region Public Fields

        /// <summary>
        /// Méthode de recupération du config
        /// </summary>
        public override string ConfigFilename
        {
            get
            {
                switch (ImportType)
                {
                    case MainImportHelper.ClassToImport.IBeneficiaireDADSU:
                        return typeof(PNMStreamCommon).Namespace + ".PNMStreamBeneficiaires.xml";

                    case MainImportHelper.ClassToImport.IHonoraireDADSU:
                        return typeof(PNMStreamCommon).Namespace + ".PNMStreamHonoraires.xml";

                    default:
                        return base.ConfigFilename;
                }
            }
        }

        /// <summary>
        /// Lit la valeur de la chaîne d'entrée à partir de la colonne.
        /// </summary>
        /// <param name="column">La colonne à lire</param>
        /// <param name="line">La chaîne d'entrée</param>
        /// <param name="row">La ligne (null en mode fichier plat)</param>
        protected override string GetFieldValue(ImportColumn column, string line, System.Data.DataRow row)
        {
            string value = null;

             // Position is 1-based; a column without a position, with position zero or with no
             // length yields null and is only logged.
             if (column.Position.HasValue && column.Position > 0 && column.Length > 0)
            {
                // When the field runs past the end of the line, the rest of the line is read
                // instead of throwing. Example: line length 10, position 8, length 5: 13 > 11, so
                // Substring(7) returns 3 characters.
                if (column.Position + column.Length > line.Length + 1)
                {
                    // A position beyond line length + 1 still makes Substring throw.
                    value = line.Substring(column.Position.Value - 1);
                }
                else
                {
                    value = line.Substring(column.Position.Value - 1, column.Length);
                }
            }
            else
            {
                ImportHelper.AddLog(String.Format("ImportStreamCommon, problem on column config : {0}", column));
            }

            // Fixed-width fields are padded with spaces.
            return value?.Trim();
        }

        /// <summary>
        /// Importe une fiche de type UB et ses lignes de détails
        /// Permet d'accélérer l'importation des fichiers car le traitement complexe est effectué directement (sans passé par la couche Velnefen)
        /// </summary>
        /// <param name="lineString">fiche du fichier de type UB avec les lignes de détail</param>
        /// <param name="lineNumber">Numéro de la ligne contenant la fiche</param>
        /// <param name="importModel"></param>
        /// <returns></returns>
        public bool ParseAndInsertDATA(string lineString, int lineNumber, ImportModel importModel)
        {
            if (importModel != null)
            {
                // The caller's settings replace this stream's model settings before the line is
                // inserted.
                var newModel = GetImportModel();
                newModel.Settings.Clear();
                newModel.Settings.FillFrom(importModel.Settings);
            }

            var success = false;
            // The line number is set before insertion so that errors printed during it refer to
            // this line, then advanced afterwards whether or not the insert succeeded.
            CurrentLineNumber = lineNumber;
            try
            {
                InsertTransaction(lineString);
                success = true;
            }
            catch (Exception exc)
            {
                UbiLog.Exception(exc);

                PrintError(exc.Message);
            }

            CurrentLineNumber++;

            return success;
        }

        /// <summary>
        /// Imprime le message final de l'import en interne.
        /// </summary>
        /// <param name="nbSuccessfullyInserted">Nombre de fois que l'import s'est effectué avec success.</param>
        public void PrintFinalMessage(int nbSuccessfullyInserted)
        {
            SuccessfullyInserted = nbSuccessfullyInserted;
            PrintFinalMessage();
        }

        /// <summary>
        /// Repère si la ligne de fichier texte correspond à un Beneficiaire ou un Honoraire
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public static MainImportHelper.ClassToImport GetSageComptaTextFileLineType(string line)
        {
            var currentType = MainImportHelper.ClassToImport.Unknown;
            // Lines shorter than two characters, or with another prefix, stay Unknown; the prefix
            // match is case-sensitive.
            if (!string.IsNullOrEmpty(line) && line.Length >= 2)
            {
                var linePrefix = line.Substring(0, 2);
                switch (linePrefix)
                {
                    case "BE":
                        currentType = MainImportHelper.ClassToImport.IBeneficiaireDADSU;
                        break;
                    case "HO":
                        currentType = MainImportHelper.ClassToImport.IHonoraireDADSU;
                        break;
                }
            }
            return currentType;
        }

        #endregion Public Fields
    }
}
