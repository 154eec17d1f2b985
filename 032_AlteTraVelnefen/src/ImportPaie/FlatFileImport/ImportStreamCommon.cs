using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    /// <summary>
    /// Base commune des imports de fichiers plats (texte Sage, CSV, Excel) dans une déclaration : lecture
    /// des champs de chaque ligne selon le modèle d'import et mise à jour des rubriques de la déclaration.
    /// </summary>
    public abstract class ImportStreamCommon
    {
        protected ImportStreamCommon(MainImportHelper importHelper, MainImportHelper.ClassToImport classToImport)
        {
            ImportHelper = importHelper;
            ImportType = classToImport;
        }

        public MainImportHelper ImportHelper { get; private set; }

        public MainImportHelper.ClassToImport ImportType { get; private set; }

        public ImportModel ImportModel { get; protected set; }

        public int CurrentLineNumber { get; protected set; }

        public int SuccessfullyInserted { get; protected set; }

        /// <summary>
        /// Nom de la ressource de configuration des colonnes.
        /// </summary>
        public virtual string ConfigFilename
        {
            get { return typeof(ImportStreamCommon).Namespace + "." + GetType().Name + ".xml"; }
        }

        /// <summary>
        /// Colonnes disponibles du modèle d'import.
        /// </summary>
        public UbiList<ImportColumn> Columns
        {
            get
            {
                UbiList<ImportColumn> columns = new UbiList<ImportColumn>();
                columns.FillFrom(GetImportModel().Columns);
                return columns;
            }
        }

        /// <summary>
        /// Modèle d'import du type importé, créé au premier appel.
        /// </summary>
        public virtual ImportModel GetImportModel()
        {
            if (ImportModel == null)
            {
                // Colonnes et réglages de la ressource de configuration du type, s'il en a une.
                using (Stream stream = typeof(ImportStreamCommon).Assembly.GetManifestResourceStream(ConfigFilename))
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    if (stream != null)
                        xmlDocument.Load(stream);
                    ImportModel = stream == null ? new ImportModel(null) : (ImportModel)ImportModel.FACTORY.CreateFromXmlDocument(ImportModelWorld.THIS, xmlDocument);
                }
                ImportModel.ClassName = ImportType.ToString();
            }
            return ImportModel;
        }

        /// <summary>
        /// Lit la valeur d'une colonne dans la ligne (fichier texte) ou dans la ligne de tableau (Excel).
        /// </summary>
        protected abstract string GetFieldValue(ImportColumn column, string line, DataRow row);

        /// <summary>
        /// Importe toutes les lignes du fichier avec le modèle donné.
        /// </summary>
        public virtual void ParseAndInsertData(ImportModel importModel)
        {
            ImportModel = importModel;
            CurrentLineNumber = 0;
            SuccessfullyInserted = 0;
            using (TextReader reader = new StreamReader(ImportHelper.ImportFile.FullName, Encoding.Default, true))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        if (DoWeInsertThisLine(importModel, CurrentLineNumber))
                        {
                            InsertTransaction(line);
                        }
                    }
                    catch (Exception e)
                    {
                        PrintError(e.Message);
                    }
                    CurrentLineNumber++;
                }
            }
            PrintFinalMessage();
            FinalAction();
        }

        /// <summary>
        /// Les lignes avant la ligne de départ, et la ligne d'en-tête, ne sont pas importées.
        /// </summary>
        protected bool DoWeInsertThisLine(ImportModel importModel, int lineNumber)
        {
            return lineNumber >= importModel.StartFromLine + (importModel.HasHeader ? 1 : 0);
        }

        /// <summary>
        /// Importe une ligne de fichier texte.
        /// </summary>
        protected virtual bool InsertTransaction(string line)
        {
            if (ImportType != MainImportHelper.ClassToImport.IHonoraireDADSU && ImportType != MainImportHelper.ClassToImport.IBeneficiaireDADSU)
                return ParseAndUpdateRubrique(line, null);
            return InsertFiche(line, null);
        }

        /// <summary>
        /// Crée la fiche (honoraire ou bénéficiaire) de la ligne : chaque colonne lue en donne la propriété ; une colonne
        /// avec PropertyMember désigne la fiche liée dont ce membre vaut la valeur lue.
        /// </summary>
        protected bool InsertFiche(string line, DataRow row)
        {
            ImportModel model = GetImportModel();
            var manager = ImportHelper.MainManager.DeclarationDADSUManager;
            using (UbiTransactionScope scope = new UbiTransactionScope(ImportHelper.MainManager))
            {
                object fiche = ImportType == MainImportHelper.ClassToImport.IHonoraireDADSU ? manager.CreateHonoraireDADSU() : manager.CreateBeneficiaireDADSU();
                foreach (ImportColumn column in model.Columns)
                {
                    object valeur = Translate(column, GetFieldValue(column, line, row), model);
                    PropertyInfo propriete = fiche.GetType().GetProperty(column.Property);
                    if (!string.IsNullOrEmpty(column.PropertyMember))
                        valeur = (propriete.PropertyType == typeof(AlteTra.Model.DeclarationDADSU.IBeneficiaireDADSU) ? (IEnumerable)manager.GetAllBeneficiaireDADSUs() : manager.GetAllEtablissementDADSUs()).Cast<object>()
                            .First(lie => Equals(lie.GetType().GetProperty(column.PropertyMember).GetValue(lie), valeur));
                    propriete.SetValue(fiche, valeur is DateTime ? new UbiDate((DateTime)valeur) : valeur);
                }
                scope.Commit();
            }
            SuccessfullyInserted++;
            return true;
        }

        /// <summary>
        /// Met à jour les rubriques de la déclaration avec les valeurs lues : la première colonne clef
        /// désigne le groupe à mettre à jour, chaque autre colonne lue en donne une rubrique.
        /// </summary>
        protected bool ParseAndUpdateRubrique(string line, DataRow row)
        {
            ImportModel model = GetImportModel();
            ImportColumn cle = null;
            string valeurCle = null;
            foreach (ImportColumn column in model.Columns)
            {
                if (column.PrimaryKey)
                {
                    cle = column;
                    valeurCle = Convert.ToString(Translate(column, GetFieldValue(column, line, row), model));
                    break;
                }
            }

            bool misAJour = false;
            ListeRubriquesBases racines = ((DADSUPaieManager)ImportHelper.PaieManager).GetListeRubriques_PourAffichage_Arbre(null, false);
            foreach (ImportColumn column in model.Columns)
            {
                if (column == cle)
                    continue;
                object valeur = Translate(column, GetFieldValue(column, line, row), model);
                if (valeur == null)
                    continue;
                foreach (RubriqueBase racine in racines)
                {
                    if (cle == null ? racine.UpdateRubrique(column.Property, valeur) : racine.UpdateRubrique(column.Property, valeur, cle.Property, valeurCle))
                    {
                        misAJour = true;
                        break;
                    }
                }
            }
            if (misAJour)
                SuccessfullyInserted++;
            return misAJour;
        }

        /// <summary>
        /// Convertit la valeur lue avec le traducteur de la colonne (classe de ce namespace), s'il y en a un.
        /// </summary>
        private static object Translate(ImportColumn column, string value, ImportModel model)
        {
            if (value == null || string.IsNullOrEmpty(column.PropertyValueTranslator))
                return value;
            Type type = typeof(ImportStreamCommon).Assembly.GetType(typeof(ImportStreamCommon).Namespace + "." + column.PropertyValueTranslator, true);
            return ((IImportTranslator)Activator.CreateInstance(type)).Translate(value, null, model);
        }

        protected void PrintWarning(string message)
        {
            ImportHelper.AddLog(string.Format("Ligne {0} : avertissement : {1}", CurrentLineNumber + 1, message));
        }

        protected void PrintError(string message)
        {
            ImportHelper.AddLog(string.Format("Ligne {0} : erreur : {1}", CurrentLineNumber + 1, message));
        }

        protected void PrintFinalMessage()
        {
            ImportHelper.AddLog(string.Format("{0} ligne(s) importée(s).", SuccessfullyInserted));
        }

        /// <summary>
        /// Action de fin d'import (rien par défaut).
        /// </summary>
        protected virtual void FinalAction()
        {
        }
    }
}
