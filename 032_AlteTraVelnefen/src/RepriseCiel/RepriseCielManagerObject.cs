/*
 * Migrates a client folder exported from CIEL into the payroll model, and manages the two reprise
 * history entities that hold archived PDF reports per employee and per folder. A local migration
 * runs in one transaction. It loads seven Ciel-to-target code maps and the folder's BaseSQL.xml
 * dataset, then reads the bulletin, company and employee CFF files in that order, and finally
 * files the PDF reports found under year, quarter and month folders. These steps share instance
 * fields (dataset, code maps, last bulletin date, headcount), so each must run after the step that
 * fills what it reads. The commit happens only when the CFF steps succeed.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Globalization;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using UbiString = Valdera.Kernel.Core.Helper.UbiString;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.RepriseCiel;
using AlteTra.Model.Bulletins;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Paiements;

namespace AlteTra.Velnefen.RepriseCiel
{
    /// <summary>
    /// Manager exposing the reprise history queries and the CIEL migration. The private fields
    /// below hold migration state that a run fills and its later steps read.
    /// </summary>
    [System.Serializable()]
    public sealed class RepriseCielManagerObject : PaieManagerObject, IRepriseCielManager
    {
        #region Attributs

        /// <summary>
        /// Dataset read from the folder's BaseSQL.xml by LoadXmlBaseSql. Every GetSql lookup scans
        /// its tables, so it must be loaded before the CFF steps run.
        /// </summary>
        private XmlDataDocument documentBaseSQL;
        /// <summary>
        /// Ciel-to-target code maps loaded by LoadXml, keyed by each element's Ciel attribute with
        /// its Npe attribute as value. This one turns the folder's codeconv value into a collective
        /// agreement key.
        /// </summary>
        private UbiHashtable _conventionsCollectives;
        /// <summary>
        /// Turns the CFF RefURSSAF value into an organism key. When the map is empty, the key used
        /// for the lookup stays null.
        /// </summary>
        private UbiHashtable _organismesUrssaf;
        /// <summary>
        /// This map and the next two take the same Ciel employee profile (PROFIL_SALARIE) and give,
        /// in turn, a collective agreement, a conventional status and a special contract key.
        /// </summary>
        private UbiHashtable _profilconventionsCollectives;
        private UbiHashtable _profilStatutsConventionnels;
        private UbiHashtable _profilContratsParticuliers;
        /// <summary>
        /// Maps a Ciel variable code to a profile variable alias. RecupSalarieCFF walks all of its
        /// keys for every migrated employee and copies that employee's value.
        /// </summary>
        private UbiHashtable _variablesSalaries;
        /// <summary>
        /// Keyed by a lien_cotise_dossier rubrique and tranche joined together, with the rubrique
        /// code to write into the establishment profile as value.
        /// </summary>
        private UbiHashtable _cotisationsEtablissement;

        /// <summary>
        /// End of month of the latest valid bulletin, set by RecupBulletinCFF. It fixes the payroll
        /// period opened after migration and is the reference for archiving employees.
        /// </summary>
        private UbiDate _dateDernierBulletin;
        /// <summary>
        /// Count of distinct employees whose valid bulletin ends on _dateDernierBulletin.
        /// RecupSocieteCFF writes it into EFFECTIFANNEEPREC.
        /// </summary>
        private int _effectif3112;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Private, so instances are built through Factory.NewInstance.
        /// </summary>
        private RepriseCielManagerObject(RepriseCielManagerModel model,
                                UbiMainManager mainManager)
            : base(model, mainManager)
        {
            this.CommonInitializations(mainManager);
        }
        #endregion

        #region Méthodes privées

        /// <summary>
        /// No shared setup beyond the user-code hook, which is empty.
        /// </summary>
        private void CommonInitializations(UbiMainManager mainManager)
        {
            // Initialisation du code explicite
            this.ConstructorUserCode();
        }
        #endregion

        #region IRepriseCielManager Members

        #region ISbfEditableManager Members

        /// <summary>
        /// Cette méthode effectue la migration du dossier venant de CIEL V2
        /// <para>- folderRoot: dossier racine dans lequel se trouve tous les dossiers clients) </para>
        /// <para>- iDProduit: numéro de dossier CIEL</para>
        /// <para>- uniquementPDF: true si on ne recupère que les PDF</para>
        /// <para>- errors: retour avec les erreurs et information</para>
        /// </summary>
        public void Migration(string folderRoot, string iDProduit, bool uniquementPDF, ref UbiErrorContainer errors)
        {
            // In the client-server layer the migration runs in this process. Any other layer
            // forwards the same arguments through the payroll relay, which hands errors back
            // through the ref parameter.
            if (this.Layer == UbiBaseObject.LayerEnum.ClientServer)
            {
                this.MigrationImplementation(folderRoot, iDProduit, uniquementPDF, ref errors);
            }
            else
            {
                this.ProxyContext.Relay.GetSubRelay<PaieRelay>().RepriseCielManagerMigration(folderRoot, iDProduit, uniquementPDF, ref errors);
            }
        }
        #endregion

        #endregion

        #region Manager RepriseSalarieHistorique

        public UbiList<IRepriseSalarieHistorique> GetAllRepriseSalarieHistoriques()
        {
            // The cast through object defers the type check to run time, where the returned list
            // must really be a UbiList of the interface type.
            return (UbiList<IRepriseSalarieHistorique>)(object)this.GetAllInstances(this.Model.ColRepriseSalarieHistoriqueProperty);
        }

        /// <summary>
        /// Same query, scoped by the given query context.
        /// </summary>
        public UbiList<IRepriseSalarieHistorique> GetAllRepriseSalarieHistoriques(SbfQueryContext queryContext)
        {
            return (UbiList<IRepriseSalarieHistorique>)(object)this.GetAllInstances(queryContext, this.Model.ColRepriseSalarieHistoriqueProperty);
        }

        /// <summary>
        /// Fetches one history record by its instance id through the sub-factory model.
        /// </summary>
        public IRepriseSalarieHistorique GetRepriseSalarieHistoriqueByPK(System.Guid instanceId)
        {
            return (IRepriseSalarieHistorique)this.GetInstanceFromPK(this.Model.RepriseSalarieHistoriqueModel, instanceId);
        }

        /// <summary>
        /// suchThat, distinctOn and sortedBy are passed unchanged to the base query on the employee
        /// history collection.
        /// </summary>
        public UbiList<IRepriseSalarieHistorique> GetRepriseSalarieHistoriques(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IRepriseSalarieHistorique>)(object)this.GetAllInstances(this.Model.ColRepriseSalarieHistoriqueProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Filtered query, scoped by the given query context.
        /// </summary>
        public UbiList<IRepriseSalarieHistorique> GetRepriseSalarieHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IRepriseSalarieHistorique>)(object)this.GetAllInstances(queryContext, this.Model.ColRepriseSalarieHistoriqueProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Asserts a non-null argument, then delegates to the base delete, which reports problems
        /// into errorContainer and returns the outcome.
        /// </summary>
        public bool DeleteRepriseSalarieHistorique(IRepriseSalarieHistorique repriseSalarieHistorique, UbiErrorContainer errorContainer)
        {
            // Les objets passés en paramètre doivent être non nuls
            UbiCore.Assert(repriseSalarieHistorique != null);

            return base.Delete(repriseSalarieHistorique as UbiBaseObject, errorContainer);
        }

        /// <summary>
        /// Looks up through the factory's secondary key. Arguments follow the key's order: employee
        /// id, year, period type, period number, order number. RecupFolderPDF fills these same five
        /// fields when it creates such records.
        /// </summary>
        public IRepriseSalarieHistorique GetRepriseSalarieHistoriqueBySK(System.Guid idSalarie, int anneePeriode, TypeReprisePeriodeEnum periode, int numeroPeriode, int noOrdre)
        {
            return (IRepriseSalarieHistorique)this.GetInstanceFromIndex(((RepriseSalarieHistoriqueObject.Factory)this.Model.RepriseSalarieHistoriqueModel).SecondaryKey, idSalarie, anneePeriode, periode, numeroPeriode, noOrdre);
        }

        #endregion

        #region Manager RepriseDossierHistorique

        /// <summary>
        /// Folder-level history records, queried the same way as the employee ones above.
        /// </summary>
        public UbiList<IRepriseDossierHistorique> GetAllRepriseDossierHistoriques()
        {
            return (UbiList<IRepriseDossierHistorique>)(object)this.GetAllInstances(this.Model.ColRepriseDossierHistoriqueProperty);
        }

        public UbiList<IRepriseDossierHistorique> GetAllRepriseDossierHistoriques(SbfQueryContext queryContext)
        {
            return (UbiList<IRepriseDossierHistorique>)(object)this.GetAllInstances(queryContext, this.Model.ColRepriseDossierHistoriqueProperty);
        }

        /// <summary>
        /// Fetches one folder history record by instance id.
        /// </summary>
        public IRepriseDossierHistorique GetRepriseDossierHistoriqueByPK(System.Guid instanceId)
        {
            return (IRepriseDossierHistorique)this.GetInstanceFromPK(this.Model.RepriseDossierHistoriqueModel, instanceId);
        }

        /// <summary>
        /// Filter arguments pass unchanged to the base query on the folder history collection.
        /// </summary>
        public UbiList<IRepriseDossierHistorique> GetRepriseDossierHistoriques(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IRepriseDossierHistorique>)(object)this.GetAllInstances(this.Model.ColRepriseDossierHistoriqueProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IRepriseDossierHistorique> GetRepriseDossierHistoriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IRepriseDossierHistorique>)(object)this.GetAllInstances(queryContext, this.Model.ColRepriseDossierHistoriqueProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Asserts a non-null argument before the base delete, which fills errorContainer on
        /// failure.
        /// </summary>
        public bool DeleteRepriseDossierHistorique(IRepriseDossierHistorique repriseDossierHistorique, UbiErrorContainer errorContainer)
        {
            // Les objets passés en paramètre doivent être non nuls
            UbiCore.Assert(repriseDossierHistorique != null);

            return base.Delete(repriseDossierHistorique as UbiBaseObject, errorContainer);
        }

        /// <summary>
        /// The folder secondary key is state type, year, period type and period number. Annual
        /// reports are stored with period number 0 by RecupFolderPDF.
        /// </summary>
        public IRepriseDossierHistorique GetRepriseDossierHistoriqueBySK(TypeRepriseEtatEnum typeEtat, int anneePeriode, TypeReprisePeriodeEnum periode, int numeroPeriode)
        {
            return (IRepriseDossierHistorique)this.GetInstanceFromIndex(((RepriseDossierHistoriqueObject.Factory)this.Model.RepriseDossierHistoriqueModel).SecondaryKey, typeEtat, anneePeriode, periode, numeroPeriode);
        }

        #endregion

        #region Factory methods

        /// <summary>
        /// Builds a new record through the sub-factory set in Factory.InitSubFactories. The as cast
        /// gives null if the instance doesn't implement the interface. RecupFolderPDF fills its
        /// fields after creation.
        /// </summary>
        public IRepriseSalarieHistorique CreateRepriseSalarieHistorique()
        {
            return this.CreateInstance(this.Model.RepriseSalarieHistoriqueModel) as IRepriseSalarieHistorique;
        }

        /// <summary>
        /// Folder-level counterpart, also used by RecupFolderPDF.
        /// </summary>
        public IRepriseDossierHistorique CreateRepriseDossierHistorique()
        {
            return this.CreateInstance(this.Model.RepriseDossierHistoriqueModel) as IRepriseDossierHistorique;
        }

        #endregion

        #region Autres methodes

        /// <summary>
        /// Nothing of its own to release; the fields of this manager are left as they are.
        /// </summary>
        public override void ReleaseMemory()
        {
            base.ReleaseMemory();
        }

        #endregion

        #region Propriétés privées

        /// <summary>
        /// Typed view of the factory this manager was created from, which is this class's Factory.
        /// </summary>
        private RepriseCielManagerModel Model
        {
            get
            {
                return (RepriseCielManagerModel)this.GetFactory();
            }
        }

        #endregion

        #region Code utilisateur

        /// <summary>
        /// Empty hook called from CommonInitializations.
        /// </summary>
        private void ConstructorUserCode()
        {
        }

        #endregion


        #region Class Factory

        /// <summary>
        /// Model side of the manager. It registers the manager type under its name, owns the two
        /// history sub-factories and creates manager instances.
        /// </summary>
        [System.Serializable()]
        public sealed class Factory : RepriseCielManagerModel
        {
            public Factory(PaieModel model)
                : base(model, typeof(RepriseCielManagerObject), "RepriseCielManager", "RepriseCielManager")
            {
                this.ConstructorUserCode();
            }

            /// <summary>
            /// Called by the base model to build the sub-factories. Both share WorldObject, and the
            /// typed properties below cast to exactly these types.
            /// </summary>
            protected override void InitSubFactories()
            {
                this.RepriseSalarieHistoriqueModel = new RepriseSalarieHistoriqueObject.Factory(WorldObject);
                this.RepriseDossierHistoriqueModel = new RepriseDossierHistoriqueObject.Factory(WorldObject);
            }

            /// <summary>
            /// Typed wrapper over the base property. The getter's cast holds because
            /// InitSubFactories stores this factory type, and the private setter keeps assignment
            /// inside this class.
            /// </summary>
            public RepriseSalarieHistoriqueObject.Factory RepriseSalarieHistoriqueModel
            {
                get
                {
                    return (RepriseSalarieHistoriqueObject.Factory)base.RepriseSalarieHistoriqueModel;
                }
                private set
                {
                    base.RepriseSalarieHistoriqueModel = value;
                }
            }

            /// <summary>
            /// Same typed wrapper for the folder history sub-factory.
            /// </summary>
            public RepriseDossierHistoriqueObject.Factory RepriseDossierHistoriqueModel
            {
                get
                {
                    return (RepriseDossierHistoriqueObject.Factory)base.RepriseDossierHistoriqueModel;
                }
                private set
                {
                    base.RepriseDossierHistoriqueModel = value;
                }
            }

            #region Methodes d'instanciation

            /// <summary>
            /// Instance creation used by the framework; the private constructor then runs the
            /// common initialisation.
            /// </summary>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                return new RepriseCielManagerObject(this, mainManager);
            }

            #endregion

            #region Code utilisateur

            /// <summary>
            /// Empty hook called from the Factory constructor.
            /// </summary>
            private void ConstructorUserCode()
            {
            }

            #endregion
        }

        #endregion

        #region Log
        //-------------------------------------------------------------------------//
        private void LogAndError(string iDProduit, string mess, UbiErrorContainer errorContainer, bool erreur)
        {
            // Every message goes to the reprise log, prefixed with the folder number. With a null
            // container the message is only logged, as the migration banners are. erreur chooses
            // between an error entry and an information entry.
            PaieLogRepriseCiel.Add("IDP=" + iDProduit + " - " + mess);
            if (errorContainer != null)
            {
                if (erreur)
                {
                    errorContainer.AddError(mess);
                }
                else
                {
                    errorContainer.AddInformation(null, "", mess);
                }
            }
        }

        //-------------------------------------------------------------------------//
        private void LogAndTrace(string iDProduit, string mess)
        {
            // Log only, for progress traces that stay out of the caller's error list.
            PaieLogRepriseCiel.Add("IDP=" + iDProduit + " - " + mess);
        }
        #endregion

        #region IO XML


        //-------------------------------------------------------------------------//
        private static string CheminResourcesXml()
        {
            // The resource folder is RepriseCiel\Resources next to the directory of the executing
            // assembly's CodeBase. It ends with a separator so a file name can be appended
            // directly.
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase) + "\\RepriseCiel\\Resources\\";
        }

        //-------------------------------------------------------------------------//
        private void LoadXmlHashTable(ref UbiHashtable hTable, string fileName)
        {
            // The table is replaced, not merged, so a reload drops earlier entries. A missing or
            // malformed file makes XmlDocument.Load throw out of this method.
            hTable = new UbiHashtable();
            XmlDocument doc = new XmlDocument();
            doc.Load(CheminResourcesXml() + fileName);
            XmlElement root = doc.DocumentElement;
            // Only element children of the root are read; comments and text nodes are skipped.
            foreach (XmlNode xn in root)
            {
                if (xn.NodeType == XmlNodeType.Element)
                {
                    XmlElement node = (XmlElement)xn;
                    string cle = null;
                    string np = null;

                    // Attribute order doesn't matter, and if an attribute name repeats, its last
                    // value wins.
                    foreach (XmlAttribute a in node.Attributes)
                    {
                        if (a.Name == "Ciel")
                        {
                            cle = a.Value;
                        }
                        if (a.Name == "Npe")
                        {
                            np = a.Value;
                        }
                    }
                    // Entries missing either attribute or holding an empty value are dropped. A
                    // repeated Ciel key overwrites the earlier mapping, so the later element wins.
                    // Example: an element with Ciel A and Npe B stores A to B.
                    if (cle != null && np != null && cle != "" && np != "")
                    {
                        hTable[cle] = np;
                    }
                }
            }
        }

        //-------------------------------------------------------------------------//
        private void LoadXml()
        {
            // All seven maps are reloaded on every migration run. Each name is relative to the
            // resource folder.
            this.LoadXmlHashTable(ref _conventionsCollectives, "ConventionDossier.xml");
            this.LoadXmlHashTable(ref _organismesUrssaf, "LISTE-URSSAF.xml");
            this.LoadXmlHashTable(ref _profilconventionsCollectives, "ProfilConvention.xml");
            this.LoadXmlHashTable(ref _profilStatutsConventionnels, "ProfilStatut.xml");
            this.LoadXmlHashTable(ref _profilContratsParticuliers, "ProfilContrat.xml");
            this.LoadXmlHashTable(ref _variablesSalaries, "VariableSalarie.xml");
            this.LoadXmlHashTable(ref _cotisationsEtablissement, "CotisationEtablissement.xml");
        }
        #endregion

        #region XSD

        //-------------------------------------------------------------------------//
        private string GetSqlInfosDossier(string field, bool complement)
        {
            // Scans every table for the wanted name. complement selects
            // information_complementaire_dossier instead of DOSSIER.
            foreach (System.Data.DataTable table in documentBaseSQL.DataSet.Tables)
            {
                if ((!complement && table.TableName == "DOSSIER") ||
                    (complement && table.TableName == "information_complementaire_dossier"))
                {
                    // The position i of the column found by name then indexes the row's ItemArray.
                    int i = 0;
                    foreach (System.Data.DataColumn column in table.Columns)
                    {
                        // Only the first row is read, so the folder data is treated as one record;
                        // a DBNull cell becomes an empty string.
                        if (column.ColumnName == field)
                        {
                            //recupère String
                            return table.Rows[0].ItemArray[i] is System.DBNull ? "" : (string)table.Rows[0].ItemArray[i];
                        }
                        i++;
                    }
                }
            }
            // An unknown table or column yields an empty string, which callers treat like an
            // absent value.
            return "";
        }

        //-------------------------------------------------------------------------//
        private string GetSqlDossier(string field)
        {
            // Field of the single DOSSIER row.
            return this.GetSqlInfosDossier(field, false);
        }

        //-------------------------------------------------------------------------//
        private string GetSqlInformationComplementaireDossier(string field)
        {
            // Field of the single information_complementaire_dossier row.
            return this.GetSqlInfosDossier(field, true);
        }

        //-------------------------------------------------------------------------//
        private string GetSqlSalarie(string codeSalarie, string field)
        {
            // Finds the field's column by name, then returns it from the first SALARIE row whose
            // employee code matches. No match, an unknown field or DBNull all give an empty
            // string.
            foreach (System.Data.DataTable table in documentBaseSQL.DataSet.Tables)
            {
                if (table.TableName == "SALARIE")
                {
                    int i = 0;
                    foreach (System.Data.DataColumn column in table.Columns)
                    {
                        if (column.ColumnName == field)
                        {
                            foreach (System.Data.DataRow row in table.Rows)
                            {
                                // Index 2 is the column holding the employee code in this table.
                                if ((string)row.ItemArray[2] == codeSalarie)
                                {
                                    return row.ItemArray[i] is System.DBNull ? "" : (string)row.ItemArray[i]; ;
                                }
                            }
                        }
                        i++;
                    }
                }
            }
            return "";
        }

        //-------------------------------------------------------------------------//
        private string GetSqlVariableSalarie(string codeSalarie, string codeVariable, string field)
        {
            // A row matches on two columns: index 1 must equal the employee code and index 2 the
            // Ciel variable code, and the first matching row wins. Example: employee S1 and
            // variable V1 return the requested field of the row holding both.
            foreach (System.Data.DataTable table in documentBaseSQL.DataSet.Tables)
            {
                if (table.TableName == "VARIABLE_SALARIE")
                {
                    int i = 0;
                    foreach (System.Data.DataColumn column in table.Columns)
                    {
                        if (column.ColumnName == field)
                        {
                            foreach (System.Data.DataRow row in table.Rows)
                            {
                                if ((string)row.ItemArray[1] == codeSalarie && (string)row.ItemArray[2] == codeVariable)
                                {
                                    return row.ItemArray[i] is System.DBNull ? "" : (string)row.ItemArray[i];
                                }
                            }
                        }
                        i++;
                    }
                }
            }
            return "";
        }

        //-------------------------------------------------------------------------//
        private string GetSqlVariableDePaye(string codeVariable, string field)
        {
            // Variable definitions keyed on column 0. RecupSalarieCFF reads TYPE_VARIABLE here to
            // detect COMBO variables.
            foreach (System.Data.DataTable table in documentBaseSQL.DataSet.Tables)
            {
                if (table.TableName == "VARIABLE_DE_PAYE")
                {
                    int i = 0;
                    foreach (System.Data.DataColumn column in table.Columns)
                    {
                        if (column.ColumnName == field)
                        {
                            foreach (System.Data.DataRow row in table.Rows)
                            {
                                if ((string)row.ItemArray[0] == codeVariable)
                                {
                                    return row.ItemArray[i] is System.DBNull ? "" : (string)row.ItemArray[i]; ;
                                }
                            }
                        }
                        i++;
                    }
                }
            }
            return "";
        }

        //-------------------------------------------------------------------------//
        private void LoadXmlBaseSql(string folderRoot, string iDProduit)
        {
            // A new document replaces any earlier one. The path is
            // folderRoot\iDProduit\BaseSQL.xml, and XmlReadMode.Auto lets the dataset use an
            // embedded schema or infer one.
            documentBaseSQL = new XmlDataDocument();
            documentBaseSQL.DataSet.ReadXml(folderRoot + "\\" + iDProduit + "\\BaseSQL.xml", System.Data.XmlReadMode.Auto);
        }
        #endregion

        #region Utilitaire

        //-------------------------------------------------------------------------//
        private decimal ParseDecimal(string St, string iDProduit, string origine, UbiErrorContainer errorContainer)
        {
            // Null or empty text counts as zero, with no log entry.
            if (string.IsNullOrEmpty(St))
            {
                return 0;
            }
            try
            {
                // Dots become commas before Convert.ToDecimal, which parses with the current
                // culture. Under a culture whose decimal separator is a comma, 12.5 becomes 12,5
                // and yields 12.5.
                return System.Convert.ToDecimal(St.Replace('.', ','));
            }
            catch (System.Exception)
            {
                // A parse failure returns 0. With a container, the bad text and the origin label
                // are logged as an error, and the migration goes on with a zero amount.
                if (errorContainer != null)
                {
                    this.LogAndError(iDProduit, "Decimal " + St + " : Erreur de format dans " + origine, errorContainer, true);
                }
                return 0;
            }
        }

        //-------------------------------------------------------------------------//
        private decimal ParseDecimal(string St)
        {
            // Overload without context: failures return 0 without any log, because the container
            // is null.
            return this.ParseDecimal(St, "", "", null);
        }

        //-------------------------------------------------------------------------//
        private int ParseInt(string St)
        {
            // Empty text gives 0; otherwise int.Parse applies, which throws on text such as 1.5 or
            // letters.
            if (string.IsNullOrEmpty(St))
            {
                return 0;
            }
            return int.Parse(St);
        }
        #endregion

        #region AlimHelpers
        //-------------------------------------------------------------------------//
        private static void SetElementModifieVariableByAliasUnique(IProfil profil, string alias, string value)
        {
            // Empty values are skipped, so the profile keeps its current or inherited value.
            // Values are written as text, including booleans such as true.
            if (!string.IsNullOrEmpty(value))
            {
                profil.EcritElementVariable(alias, value, null);
            }
        }

        //-------------------------------------------------------------------------//
        private static void SetElementModifieRubriqueByCode(IProfil profil, string code, string codeConvention, decimal tauxSal, decimal tauxPat)
        {
            // Writes both the adjustable employee rate and the employer face rate of the rubrique
            // under the given convention code.
            profil.EcritElementRubrique(code, ElementEnum.TFPajustableSalarial, tauxSal, codeConvention);
            profil.EcritElementRubrique(code, ElementEnum.TauxFacialPatronal, tauxPat, codeConvention);
        }

        //-------------------------------------------------------------------------//
        private decimal GetVariableByAliasUnique(IProfil profil, string alias)
        {
            // Reads the real variables valid at the profile's effective date and returns the first
            // one's decimal value. No variable, a null value or a non-decimal value give 0.
            UbiList<IVariableReelleDto> variable = profil.ChercheVariablesReellesByCode(alias, profil.RecupereDateEffet(true));
            if (variable != null && variable.Count > 0 && variable.FirstElement != null && variable.FirstElement.Valeur != null)
            {
                if (variable.FirstElement.Valeur.AsNullableDecimal != null)
                {
                    return (decimal)variable.FirstElement.Valeur.AsNullableDecimal;
                }
            }
            return 0;
        }

        #endregion

        #region CFF

        //-------------------------------------------------------------------------//
        private string RecupCotisa1CFF(string codeCotisation, bool partSalarial, string folder, UbiErrorContainer errorContainer)
        {
            // Scans Cotisa_1.CFF in order for the first record whose Code matches and returns the
            // employee or employer part as raw text. The result is null when the file can't be
            // opened or no record matches, and ParseDecimal turns that into 0.
            BaseCFFHelper cff = new BaseCFFHelper();

            if (cff.Open(folder + "\\Cotisa_1.CFF"))
            {
                bool b = cff.GoTop();
                while (b)
                {
                    if (cff.GetFieldValueString("Code") == codeCotisation)
                    {
                        if (partSalarial)
                        {
                            return cff.GetFieldValueString("PartSalarial");
                        }
                        else
                        {
                            return cff.GetFieldValueString("PartPatronal");
                        }
                    }

                    b = cff.GoNext();
                }
                cff.Close();
            }
            return null;
        }

        //-------------------------------------------------------------------------//
        private void SaveCotisationsEtablissement(string codeConvention, string iDProduit, UbiErrorContainer errorContainer)
        {
            // Copies the two rates of each lien_cotise_dossier row onto the main establishment
            // profile for codeConvention. RecupSocieteCFF calls it for the main convention, and
            // RecupSalarieCFF calls it again per convention when several are in use.
            foreach (System.Data.DataTable table in documentBaseSQL.DataSet.Tables)
            {
                if (table.TableName == "lien_cotise_dossier")
                {
                    foreach (System.Data.DataRow row in table.Rows)
                    {
                        // Column positions: 4 is the rubrique, 1 the tranche, 3 the employee rate
                        // and 2 the employer rate.
                        string rubrique = (string)row.ItemArray[4];
                        string tranche = (string)row.ItemArray[1];
                        decimal TauxSal = this.ParseDecimal((string)row.ItemArray[3], iDProduit, "lien_cotise_dossier tauxsal pour " +
                         "rubrique/tranche : " + rubrique + "/" + tranche, errorContainer);
                        decimal TauxPat = this.ParseDecimal((string)row.ItemArray[2],
                         iDProduit, "lien_cotise_dossier tauxpat pour " +
                         "rubrique/tranche : " + rubrique + "/" + tranche, errorContainer);
                        // The map key is the rubrique followed by the tranche with no separator;
                        // for example, rubrique R1 and tranche A give R1A. Unmapped rows write
                        // nothing, though their rates were already parsed and any format error
                        // logged.
                        string codePaie = (string)_cotisationsEtablissement[rubrique + tranche];
                        if (string.IsNullOrEmpty(codePaie) == false)
                        {
                            SetElementModifieRubriqueByCode(MainManager.DossierManager.Societe.EtablissementPrincipal.EtablissementProfil,
                                (string)_cotisationsEtablissement[rubrique + tranche], codeConvention, TauxSal, TauxPat);
                        }
                    }
                }
            }
        }

        //-------------------------------------------------------------------------//
        private bool RecupSocieteCFF(string iDProduit, string folder, UbiErrorContainer errorContainer)
        {
            // Fills the company and its main establishment from the first record of Etabli_1.CFF
            // plus the DOSSIER tables of BaseSQL.xml. It returns false, which cancels the
            // migration, when the company is missing or the folder's convention can't be resolved.
            BaseCFFHelper cff = new BaseCFFHelper();

            if (cff.Open(folder + "\\Etabli_1.CFF"))
            {
                bool b = cff.GoTop();

                // On ne recupère que le premier établi (société)
                if (b)
                {
                    ISociete societe = this.MainManager.DossierManager.Societe;

                    if (societe == null)
                    {
                        this.LogAndError(iDProduit, "Entité 'Société' non créée", errorContainer, true);
                        cff.Close();
                        return false;
                    }

                    societe.MigreCiel = true;
                    // on deverouille la société car elle n'sapas encore été validée à ce niveau
                    societe.SocieteParametres.EntiteValide = true;

                    // The existing main establishment is reused; otherwise one is created through
                    // the dossier manager.
                    IEtablissement firstEtablissement = societe.EtablissementPrincipal;
                    if (firstEtablissement == null)
                    {
                        firstEtablissement = this.MainManager.DossierManager.CreateEtablissement();
                    }

                    if (firstEtablissement != null)
                    {
                        this.LogAndTrace(iDProduit, "CFF Societe - Etablissement créé");

                        firstEtablissement.RaisonSociale = cff.GetFieldValueString("NomSociete");
                        firstEtablissement.Siret = cff.GetFieldValueString("SIRET");

                        // Verification code Siret
                        if (!string.IsNullOrEmpty(firstEtablissement.Siret) && UbiString.VerifyFrenchSIRET(firstEtablissement.Siret) == false)
                        {
                            // An invalid SIRET is logged and cleared; an empty one is kept as
                            // read, without a check.
                            this.LogAndError(iDProduit, "SIRET " + firstEtablissement.Siret + " non valide", errorContainer, true);
                            firstEtablissement.Siret = "";
                        }

                        // The APE code comes from BaseSQL, not the CFF. An unknown code is logged,
                        // and the migration goes on without setting IdAPE.
                        string code = this.GetSqlDossier("APE");
                        IApe ape = this.MainManager.InfosGlobalesManager.GetApeBySK(code);
                        if (ape != null)
                        {
                            firstEtablissement.IdAPE = ape.InstanceId;
                        }
                        else
                        {
                            this.LogAndError(iDProduit, "APE " + code + " non valide", errorContainer, true);
                        }

                        firstEtablissement.Adresse.NumeroVoie = cff.GetFieldValueString("Adresse");
                        firstEtablissement.Adresse.Complement = cff.GetFieldValueString("Complement");
                        firstEtablissement.Adresse.CodePostal = cff.GetFieldValueString("CodePostal");
                        firstEtablissement.Adresse.Ville = cff.GetFieldValueString("Ville");

                        // Contact fields are written only when the establishment already has a
                        // contact. An unnamed contact gets the placeholder name Contact plus an
                        // error asking the user to fill it.
                        if (firstEtablissement.EtablissementContacts.FirstElement != null)
                        {
                            firstEtablissement.EtablissementContacts.FirstElement.Adresse.Email = this.GetSqlDossier("EMAIL_SOCIETE");
                            firstEtablissement.EtablissementContacts.FirstElement.Adresse.Telephone1 = this.GetSqlDossier("TELEPHONE_SOCIETE");

                            if (firstEtablissement.EtablissementContacts.FirstElement.Nom == "" || firstEtablissement.EtablissementContacts.FirstElement.Nom == null)
                            {
                                firstEtablissement.EtablissementContacts.FirstElement.Nom = "Contact";
                                this.LogAndError(iDProduit, "Contact à renseigner", errorContainer, true);
                            }
                        }

                        // Creates the social security affiliation link when it is missing.
                        // AffiliationSecuriteSociale is then used below to set the organism and
                        // the affiliation number.
                        if (firstEtablissement.IdAffiliationSecuriteSociale == null)
                        {
                            IAssociationEtablissementOrganisme associationEtablissementOrganisme = this.MainManager.DossierManager.CreateAssociationEtablissementOrganisme();
                            associationEtablissementOrganisme.IdEtablissement = firstEtablissement.InstanceId;
                            firstEtablissement.IdAffiliationSecuriteSociale = associationEtablissementOrganisme.InstanceId;
                        }

                        // Organism lookup: the mapped RefURSSAF first, then the fixed fallback
                        // key, and as a last resort a new URSSAF organism named after the raw
                        // RefURSSAF. With an empty map, codeOrga stays null for the first lookup.
                        string codeOrga = null;
                        if (this._organismesUrssaf.Count > 0)
                        {
                            codeOrga = (string)_organismesUrssaf[cff.GetFieldValueString("RefURSSAF")];
                        }

                        IOrganisme organisme = this.MainManager.DossierManager.GetOrganismeBySK(codeOrga);
                        if (organisme == null)
                        {
                            organisme = this.MainManager.DossierManager.GetOrganismeBySK("00000000");
                            if (organisme == null)
                            {
                                organisme = this.MainManager.DossierManager.CreateOrganisme();
                                organisme.TypeOrganisme = TypeOrganismeEnum.URSSAF;
                                organisme.RaisonSociale = cff.GetFieldValueString("RefURSSAF");
                            }
                        }
                        firstEtablissement.AffiliationSecuriteSociale.IdOrganisme = organisme.InstanceId;
                        firstEtablissement.AffiliationSecuriteSociale.NoAffiliation = cff.GetFieldValueString("URSSAF");

                        // Makes sure a rate entry exists, since the lines below write code_risque
                        // and taux_at through TauxAT.FirstElement.
                        if (firstEtablissement.TauxAT.Count == 0)
                        {
                            IEtablissementTauxAT etablissementTauxAT = this.MainManager.DossierManager.CreateEtablissementTauxAT();
                            etablissementTauxAT.IdEtablissement = firstEtablissement.InstanceId;
                        }

                        firstEtablissement.TauxAT.FirstElement.CodeRisque = this.GetSqlInformationComplementaireDossier("code_risque");
                        firstEtablissement.TauxAT.FirstElement.TauxAT = this.ParseDecimal(this.GetSqlInformationComplementaireDossier("taux_at"), iDProduit,
                            "information_complementaire_dossier taux_at", errorContainer);

                        // The convention is mandatory. Without a match, the CFF is closed and
                        // false is returned, and the caller then skips both the PDF step and the
                        // commit.
                        string codeConv = null;
                        if (this._conventionsCollectives.Count > 0)
                        {
                            codeConv = (string)_conventionsCollectives[this.GetSqlDossier("codeconv")];
                        }
                        IConventionCollective convention = this.MainManager.InfosGlobalesManager.GetConventionCollectiveBySK(codeConv);
                        if (convention != null)
                        {
                            firstEtablissement.EtablissementParametres.IdConventionCollectivePrincipale = convention.InstanceId;
                        }
                        else
                        {
                            this.LogAndError(iDProduit, "Convention collective Dossier " + codeConv + " non trouvée", errorContainer, true);
                            cff.Close();
                            return false;
                        }

                        // JOUR_PAIEMENT 31 means end of month. Values up to 14 give the start of
                        // the following month, and 15 to 30 the middle of it, both keeping the day
                        // number. Example: 10 gives Debut_de_mois_suivant with 10 days, and 20
                        // gives Milieu_de_mois_suivant with 20; empty parses to 0 and takes the
                        // start branch.
                        int jours = this.ParseInt(this.GetSqlDossier("JOUR_PAIEMENT"));
                        if (jours == 31)
                        {
                            societe.SocieteParametres.PaiementPeriodicite = PeriodiciteMensuelleEnum.Fin_de_mois;
                        }
                        else if (jours <= 14)
                        {
                            societe.SocieteParametres.PaiementPeriodicite = PeriodiciteMensuelleEnum.Debut_de_mois_suivant;
                            societe.SocieteParametres.PaiementJours = jours;
                        }
                        else
                        {
                            societe.SocieteParametres.PaiementPeriodicite = PeriodiciteMensuelleEnum.Milieu_de_mois_suivant;
                            societe.SocieteParametres.PaiementJours = jours;
                        }

                        // Only C, E and V change the mode; any other code leaves the existing
                        // payment mode.
                        string mode = this.GetSqlDossier("MODE_PAIEMENT");
                        if (mode == "C")
                        {
                            societe.SocieteParametres.ModePaiement = ModePaiementEnum.Cheque;
                        }
                        if (mode == "E")
                        {
                            societe.SocieteParametres.ModePaiement = ModePaiementEnum.Especes;
                        }
                        if (mode == "V")
                        {
                            societe.SocieteParametres.ModePaiement = ModePaiementEnum.Virement;
                        }

                        // Région
                        if (firstEtablissement.Adresse.CodePostal != null && firstEtablissement.Adresse.CodePostal.Length >= 2 &&
                            (firstEtablissement.Adresse.CodePostal.Substring(0, 2) == "57" ||
                            firstEtablissement.Adresse.CodePostal.Substring(0, 2) == "67" ||
                            firstEtablissement.Adresse.CodePostal.Substring(0, 2) == "68"))
                        {
                            // Postal codes starting with 57, 67 or 68 set the region keyed
                            // AlsaceMoselle. The length test keeps Substring from throwing on
                            // short codes, and other codes leave IdRegion unchanged.
                            firstEtablissement.IdRegion = this.MainManager.InfosGlobalesManager.GetRegionBySK("AlsaceMoselle").InstanceId;
                        }

                        // Nombre de Jours Ouvres : Congés payés
                        if (this.ParseDecimal(this.GetSqlDossier("JOURS_CP"), iDProduit, "DOSSIER JOURS_CP", errorContainer) == (decimal)2.5)
                        {
                            // monthly
                            societe.SocieteParametres.CalculCongesPayes = AlteTra.Model.Outils.CalculCongesPayesEnum.monthly;
                        }
                        else
                        {
                            // Aquisition
                            societe.SocieteParametres.CalculCongesPayes = AlteTra.Model.Outils.CalculCongesPayesEnum.acquisitions;
                        }

                        // Both the apprentice grid flag and the professionalisation grid flag are
                        // set to false for a migrated folder.
                        SetElementModifieVariableByAliasUnique(firstEtablissement.EtablissementProfil,
                            "APPRENTISALAIREGRILLE", "false");
                        SetElementModifieVariableByAliasUnique(firstEtablissement.EtablissementProfil,
                            "PROFESSIONNALISATIONSALAIREGRILLE", "false");

                        // A positive C330 part from Ciel is added to the legal rate already in the
                        // profile and stored as the company rate. Example: Ciel 1.5 plus a legal 2
                        // stores 3.5. Zero, missing or unparsable values leave the company rate
                        // untouched.
                        decimal tauxSal = this.ParseDecimal(this.RecupCotisa1CFF("C330", true, folder, errorContainer), iDProduit, "Cotisa_1.cff C330 true", errorContainer);
                        if (tauxSal > 0)
                        {
                            tauxSal += this.GetVariableByAliasUnique(firstEtablissement.EtablissementProfil, "TAUXSALLEGALRETAPP");

                            SetElementModifieVariableByAliasUnique(firstEtablissement.EtablissementProfil,
                                "TAUXSALSOCIETERETAPP", tauxSal.ToString());
                        }

                        // Same rule for the employer part, against the employer legal rate.
                        tauxSal = this.ParseDecimal(this.RecupCotisa1CFF("C330", false, folder, errorContainer), iDProduit, "Cotisa_1.cff C330 false", errorContainer);
                        if (tauxSal > 0)
                        {
                            tauxSal += this.GetVariableByAliasUnique(firstEtablissement.EtablissementProfil, "TAUXPATLEGALRETAPP");

                            SetElementModifieVariableByAliasUnique(firstEtablissement.EtablissementProfil,
                                "TAUXPATSOCIETERETAPP", tauxSal.ToString());
                        }

                        // The headcount comes from RecupBulletinCFF, so the bulletin pass must run
                        // first.
                        SetElementModifieVariableByAliasUnique(firstEtablissement.EtablissementProfil,
                            "EFFECTIFANNEEPREC", _effectif3112.ToString());

                        // The raw C700 employer part is stored as text. When no record is found,
                        // the null value is skipped by the helper.
                        SetElementModifieVariableByAliasUnique(firstEtablissement.EtablissementProfil,
                            "TAUXTRANSPORT", this.RecupCotisa1CFF("C700", false, folder, errorContainer));


                        // Writes the lien_cotise_dossier rates for the main convention;
                        // RecupSalarieCFF may write them again alongside other conventions.
                        if (firstEtablissement.EtablissementParametres.ConventionCollectivePrincipale != null)
                        {
                            this.SaveCotisationsEtablissement(firstEtablissement.EtablissementParametres.ConventionCollectivePrincipale.Code, iDProduit, errorContainer);
                        }

                        this.LogAndTrace(iDProduit, "CFF Societe - Récup terminée");
                    }
                }

                cff.Close();
            }

            // Also true when Etabli_1.CFF can't be opened or has no record, in which case nothing
            // was filled.
            return true;
        }

        //-------------------------------------------------------------------------//
        private void PositionnePeriode(bool reelle)
        {
            // The payroll period becomes the month after the last bulletin. _dateDernierBulletin
            // is a month end, so adding one day lands on the first of the next month, and December
            // rolls into January of the next year. The other branch sets a fixed year and January.
            if (reelle)
            {
                this.MainManager.DossierManager.Societe.AnneePaie = (short)this._dateDernierBulletin.AddDays(1).Year;
                this.MainManager.DossierManager.Societe.MoisPaie = (MoisEnum)this._dateDernierBulletin.AddDays(1).Month;
            }
            else
            {
                this.MainManager.DossierManager.Societe.AnneePaie = 2009;
                this.MainManager.DossierManager.Societe.MoisPaie = MoisEnum.Janvier;
            }

        }

        //-------------------------------------------------------------------------//
        private bool RecupSalarieCFF(string iDProduit, string folder, bool enComplement, UbiErrorContainer errorContainer)
        {
            // Creates or updates each employee listed in Salarie.CFF. In complement mode it only
            // refreshes the paid-leave carry-over of employees that already exist, and it returns
            // false when that mode meets an unknown employee.
            BaseCFFHelper cff = new BaseCFFHelper();

            // Set of convention codes in use, seeded with the main establishment's. It reads that
            // convention directly, so the company step must already have set it.
            UbiHashtable convTraitees = new UbiHashtable();
            convTraitees[this.MainManager.DossierManager.Societe.EtablissementPrincipal.EtablissementParametres.ConventionCollectivePrincipale.Code] = true;

            if (cff.Open(folder + "\\Salarie.CFF"))
            {
                // Only the first processed employee triggers the establishment bank and
                // meal-ticket setup below.
                bool creerCotisaEtab = true;
                bool b = cff.GoTop();
                while (b)
                {
                    UbiDate d = cff.GetFieldValueLDate("DateSortie");
                    // Employees without an exit date, or who left on or after the fixed cutoff,
                    // are migrated; earlier leavers are skipped entirely.
                    if (d == null || d >= new UbiDate(2008, 1, 1))
                    {
                        ISalarie salarie = this.MainManager.SalariesManager.GetSalarieBySK(cff.GetFieldValueString("Code"));
                        // An unknown code creates a new employee in full mode. In complement mode
                        // the whole pass stops with false, so the migration skips the PDFs and the
                        // commit.
                        if (salarie == null)
                        {
                            // S'il ne peut pas être crée (version de dossier non gérée par exemple) on laisse tomber
                            if (enComplement)
                            {
                                return false;
                            }

                            salarie = this.MainManager.SalariesManager.CreateSalarie();

                            salarie.Code = cff.GetFieldValueString("Code");
                        }

                        // Ciel's CODE_SALARIE for this employee is the key for the
                        // VARIABLE_SALARIE lookups below.
                        string codeSalarie = this.GetSqlSalarie(salarie.Code, "CODE_SALARIE");

                        this.LogAndTrace(iDProduit, "CFF Salarié : " + codeSalarie);

                        if (enComplement == false)
                        {
                            // le salarié
                            switch (cff.GetFieldValueShort("Titre"))
                            {
                                // Titles 0, 1 and 2 map to the three civilities; any other value
                                // leaves Civilite unchanged.
                                case 0:
                                    salarie.Civilite = CiviliteEnum.Monsieur;
                                    break;
                                case 1:
                                    salarie.Civilite = CiviliteEnum.Madame;
                                    break;
                                case 2:
                                    salarie.Civilite = CiviliteEnum.MademoiselleOuMarieeOuDivorcee;
                                    break;
                            }


                            salarie.Nom = cff.GetFieldValueString("Nom");
                            salarie.Prenom = cff.GetFieldValueString("Prenom");
                            salarie.NomNaissance = cff.GetFieldValueString("NomJFille");
                            salarie.DateNaissance = cff.GetFieldValueLDate("DateNaissance");
                            salarie.NoSS = cff.GetFieldValueString("NumeroSS");
                            // The number part must pass the NIR check, and a non-empty computed
                            // key must then equal the stored key. A number failing either test is
                            // logged and cleared.
                            if (!string.IsNullOrEmpty(salarie.NoSS))
                            {
                                bool cleErr = !UbiString.VerifyFrenchNIR(salarie.NoSSNumero);
                                if (!cleErr)
                                {
                                    string cleSecu = UbiString.GetKeyForFrenchNIR(salarie.NoSSNumero);
                                    if (string.IsNullOrEmpty(salarie.NoSSCle) && !string.IsNullOrEmpty(cleSecu))
                                    {
                                        // Si l'utilisateur n'a pas saisie de clé et que le numéro de sécu est un numéro provisoire ou d'un étranger
                                        cleErr = true;
                                    }
                                    if (cleSecu != salarie.NoSSCle)
                                    {
                                        cleErr = true;
                                    }
                                }
                                if (cleErr)
                                {
                                    this.LogAndError(iDProduit, "Salarié " + salarie.Code + " : " +
                                      "Numéro de Sécurité Sociale " + salarie.NoSS + " non valide", errorContainer, true);
                                    salarie.NoSS = "";
                                }
                            }

                            //Poste
                            salarie.SalariePoste.DateEntree = cff.GetFieldValueLDate("DateEntree");
                            // The Emploi, RIB, Analytique, Adresse and DernierBulletin fields of
                            // the employee record are record numbers into other CFF files, read
                            // with ReadRecord. Each such file is opened, read once and closed for
                            // this employee.
                            BaseCFFHelper cffEmploi = new BaseCFFHelper();
                            if (cffEmploi.Open(folder + "\\Emploi_1.CFF"))
                            {
                                if (cffEmploi.ReadRecord(cff.GetFieldValueLong("Emploi")))
                                {
                                    salarie.SalariePoste.Emploi = cffEmploi.GetFieldValueString("EmploiTable");
                                }
                                cffEmploi.Close();
                            }
                            salarie.SalariePoste.Qualification = cff.GetFieldValueString("Qualification");
                            salarie.SalariePoste.DateAnciennete = cff.GetFieldValueLDate("DateAnciennete");

                            // Echelon and coefficient go into the position profile; empty values
                            // keep what is there.
                            SetElementModifieVariableByAliasUnique(salarie.SalariePoste.SalariePosteProfil, "ECHELON", cff.GetFieldValueString("Echelon"));
                            SetElementModifieVariableByAliasUnique(salarie.SalariePoste.SalariePosteProfil, "COEFFICIENT", cff.GetFieldValueString("Coefficient"));

                            // Convention Statut Contrat
                            string CielProfilSalarie = this.GetSqlSalarie(salarie.Code, "PROFIL_SALARIE");
                            // The Ciel profile drives three separate lookups: convention,
                            // conventional status and special contract. Each runs only when its
                            // map is loaded, and unknown keys are logged against this employee.
                            if (CielProfilSalarie != "" && CielProfilSalarie != null)
                            {
                                if (this._profilconventionsCollectives.Count > 0)
                                {
                                    string Cle = (string)this._profilconventionsCollectives[CielProfilSalarie];
                                    if (Cle != "" && Cle != null)
                                    {
                                        IConventionCollective convention = this.MainManager.InfosGlobalesManager.GetConventionCollectiveBySK(Cle);
                                        if (convention != null)
                                        {
                                            // on ne change que si besoin (pour éviter de changer à 2 pour 1 que l'utilisateur a pu paramétrer)
                                            if (salarie.SalariePoste.SalariePosteParametres.IdConventionCollectivePrincipale != convention.InstanceId)
                                            {
                                                salarie.SalariePoste.SalariePosteParametres.IdConventionCollectivePrincipale = convention.InstanceId;
                                            }
                                            // Records the employee's convention so that, when more
                                            // than one is in use, the establishment rates are
                                            // written for each at the end.
                                            convTraitees[salarie.SalariePoste.SalariePosteParametres.ConventionCollectivePrincipale.Code] = true;
                                        }
                                        else
                                        {
                                            this.LogAndError(iDProduit, "Salarié " + salarie.Code + " : " +
                                              "Convention " + Cle + " non trouvée", errorContainer, true);
                                        }
                                    }
                                    else
                                    {
                                        this.LogAndError(iDProduit, "Salarié " + salarie.Code + " : " +
                                          "Profil Ciel " + CielProfilSalarie + " non trouvé pour Convention", errorContainer, true);
                                    }
                                }
                                if (this._profilStatutsConventionnels.Count > 0)
                                {
                                    string Cle = (string)_profilStatutsConventionnels[CielProfilSalarie];
                                    if (Cle != "" && Cle != null)
                                    {
                                        IStatutConventionnel statut = this.MainManager.InfosGlobalesManager.GetStatutConventionnelBySK(Cle);
                                        if (statut != null)
                                        {
                                            salarie.SalariePoste.IdStatutConventionnel = statut.InstanceId;
                                        }
                                        else
                                        {
                                            this.LogAndError(iDProduit, "Salarié " + salarie.Code + " : " +
                                              "Statut " + Cle + " non trouvé", errorContainer, true);
                                        }
                                    }
                                    else
                                    {
                                        this.LogAndError(iDProduit, "Salarié " + salarie.Code + " : " +
                                          "Profil Ciel " + CielProfilSalarie + " non trouvé pour Statut", errorContainer, true);
                                    }
                                }

                                string CotrActuel = null;
                                // A profile absent from this map is not reported, unlike in the
                                // two lookups above.
                                if (this._profilContratsParticuliers.Count > 0)
                                {
                                    CotrActuel = (string)_profilContratsParticuliers[CielProfilSalarie];
                                    if (CotrActuel != "" && CotrActuel != null)
                                    {
                                        IContratParticulier contrat = this.MainManager.InfosGlobalesManager.GetContratParticulierBySK((string)_profilContratsParticuliers[CielProfilSalarie]);
                                        if (contrat != null)
                                        {
                                            salarie.SalariePoste.IdContratParticulier = contrat.InstanceId;
                                        }
                                        else
                                        {
                                            this.LogAndError(iDProduit, "Salarié " + salarie.Code + " : " +
                                              "Contrat particulier " + CotrActuel + " non trouvé", errorContainer, true);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                this.LogAndError(iDProduit, "Salarié " + salarie.Code + " : " +
                                  "Profil Ciel non renseigné", errorContainer, true);
                            }

                            // A ZFU contract on the employee is copied to the establishment when
                            // the two differ, logged as information rather than as an error.
                            if (salarie.SalariePoste.ContratParticulier != null && salarie.SalariePoste.ContratParticulier.Code == "ZFU")
                            {
                                if (salarie.SalariePoste.Etablissement.IdContratParticulier != salarie.SalariePoste.IdContratParticulier)
                                {
                                    salarie.SalariePoste.Etablissement.IdContratParticulier = salarie.SalariePoste.IdContratParticulier;
                                    this.LogAndError(iDProduit, "Etablissement en ZFU", errorContainer, false);
                                }
                            }

                            // continuer à enrichir le salarié
                            salarie.SalariePoste.DateSortie = cff.GetFieldValueLDate("DateSortie");
                            // TYPE_PAYE H means hourly; anything else, including empty, means
                            // monthly.
                            salarie.SalariePoste.TypeSalaire = (this.GetSqlSalarie(salarie.Code, "TYPE_PAYE") == "H" ?
                                TypeSalaireEnum.Horaire : TypeSalaireEnum.Mensuel);

                            // Usual hours come from one Ciel variable and structural overtime from
                            // the sum of three others. Unparsable values count as 0.
                            decimal horHabitu = this.ParseDecimal(this.GetSqlVariableSalarie(codeSalarie, "1", "VALEUR"),
                                iDProduit, "VARIABLE_SALARIE 1 salarié " + codeSalarie, errorContainer);
                            decimal horSup = this.ParseDecimal(this.GetSqlVariableSalarie(codeSalarie, "462", "VALEUR"),
                                iDProduit, "VARIABLE_SALARIE 462 salarié " + codeSalarie, errorContainer) +
                                this.ParseDecimal(this.GetSqlVariableSalarie(codeSalarie, "481", "VALEUR"),
                                iDProduit, "VARIABLE_SALARIE 481 salarié " + codeSalarie, errorContainer) +
                                this.ParseDecimal(this.GetSqlVariableSalarie(codeSalarie, "482", "VALEUR"),
                                iDProduit, "VARIABLE_SALARIE 482 salarié " + codeSalarie, errorContainer);

                            // Traces the hours raw, converted, and formatted in the current UI
                            // culture with its name, showing how these decimals render on this
                            // machine.
                            this.LogAndTrace(iDProduit, string.Format("CFF Salarié hotaires : {0} {1} {2}/ {3} {4}/ {5} {6} {7}", codeSalarie, horHabitu, horSup, System.Convert.ToString(horHabitu), System.Convert.ToString(horSup), System.Convert.ToString(horHabitu, CultureInfo.CurrentUICulture), System.Convert.ToString(horSup, CultureInfo.CurrentUICulture), CultureInfo.CurrentUICulture.Name));

                            // Example: 151.67 usual hours plus 17.33 overtime store 169 in
                            // HORAIRESALARIE. With overtime, the usual and overtime hours are also
                            // stored apart and the structural hours flag is set.
                            decimal horTotal = horHabitu + horSup;
                            if (horTotal != 0)
                            {
                                SetElementModifieVariableByAliasUnique(salarie.SalariePoste.SalariePosteProfil, "HORAIRESALARIE", horTotal.ToString());
                            }
                            if (horSup != 0)
                            {
                                SetElementModifieVariableByAliasUnique(salarie.SalariePoste.SalariePosteProfil, "SOCIETEHRESSTRUCTURELLES", "true");
                                SetElementModifieVariableByAliasUnique(salarie.SalariePoste.SalariePosteProfil, "HRESNORMALES", horHabitu.ToString());
                                SetElementModifieVariableByAliasUnique(salarie.SalariePoste.SalariePosteProfil, "HRESSUPPLEMENTAIRESSTRUCTURELLES", horSup.ToString());
                            }
                            // Daily hours come from monthly hours: total times 12 over 52 gives
                            // weekly hours, then divided by the working days per week and rounded
                            // to two decimals. Example: 151.67 × 12 / 52 / 5 = 7.0001, stored as
                            // 7.00. A zero day count skips the division.
                            if (salarie.SalariePoste.SalariePosteParametres.NbJoursOuvresSemaine != 0)
                            {
                                salarie.SalariePoste.SalariePosteParametres.NbHeuresTravailleesJour =
                                    decimal.Round(horTotal * 12 / 52 / salarie.SalariePoste.SalariePosteParametres.NbJoursOuvresSemaine, 2);
                            }

                            // The monthly salary is the Ciel base plus overtime paid at the base
                            // hourly rate raised by the TXHSSTRUCT percentage. Example: base 1500,
                            // 150 usual hours, 10 overtime and 25 percent give 1500/150 = 10, then
                            // 10 × 10 × 1.25 = 125, so 1625.
                            if (salarie.SalariePoste.TypeSalaire == TypeSalaireEnum.Mensuel)
                            {
                                decimal adg = this.GetVariableByAliasUnique(salarie.SalariePoste.SalariePosteProfil, "TXHSSTRUCT");

                                salarie.SalariePoste.SalaireMensuel = this.ParseDecimal(this.GetSqlSalarie(salarie.Code, "SALAIRE_DE_BASE"),
                                    iDProduit, "SALARIE SALAIRE_DE_BASE salarié " + codeSalarie, errorContainer);
                                if (horHabitu != 0)
                                {
                                    salarie.SalariePoste.SalaireMensuel += horSup * (salarie.SalariePoste.SalaireMensuel / horHabitu) * (1 + adg / 100);
                                }
                            }
                            // Hourly employees take the Ciel taux_horaire as their hourly rate.
                            if (salarie.SalariePoste.TypeSalaire == TypeSalaireEnum.Horaire || salarie.SalariePoste.TypeSalaire == TypeSalaireEnum.Journalier)
                            {
                                salarie.SalariePoste.TauxHoraire = this.ParseDecimal(this.GetSqlSalarie(salarie.Code, "taux_horaire"),
                                    iDProduit, "SALARIE taux_horaire salarié " + codeSalarie, errorContainer);
                            }

                            // Creates the main bank link if it is missing. The RIB record then
                            // fills it, with the holder name taken from the employee record rather
                            // than from RIB.CFF.
                            ISalarieBanque salarieBanque = salarie.SalarieBanquePrincipale;
                            if (salarieBanque == null)
                            {
                                salarieBanque = this.MainManager.SalariesManager.CreateSalarieBanque();
                                salarieBanque.IdSalarie = salarie.InstanceId;
                                salarie.IdBanquePrincipale = salarieBanque.InstanceId;
                            }

                            BaseCFFHelper rib = new BaseCFFHelper();
                            if (rib.Open(folder + "\\RIB.CFF"))
                            {
                                if (rib.ReadRecord(cff.GetFieldValueLong("RIB")))
                                {
                                    salarieBanque.Banque = rib.GetFieldValueString("NomBanque");
                                    salarieBanque.Titulaire = cff.GetFieldValueString("Titulaire");
                                    salarieBanque.CodeBanque = rib.GetFieldValueString("CodeBanque");
                                    salarieBanque.CodeGuichet = rib.GetFieldValueString("CodeGuichet");
                                    salarieBanque.NoCompte = rib.GetFieldValueString("NumCompte");
                                    salarieBanque.CleRIB = rib.GetFieldValueString("CleRIB");
                                }
                                rib.Close();
                            }

                            // Analytique
                            BaseCFFHelper cffAnalytique = new BaseCFFHelper();
                            // The analytic account code comes from the record that the employee's
                            // Analytique field points to.
                            if (cffAnalytique.Open(folder + "\\Analyt_1.CFF"))
                            {
                                if (cffAnalytique.ReadRecord(cff.GetFieldValueLong("Analytique")))
                                {
                                    salarie.SalariePoste.CodeCompteAnalytique = cffAnalytique.GetFieldValueString("AnalytiqueTable");
                                }
                                cffAnalytique.Close();
                            }


                            // A Ciel value of exactly 0 switches FILLONSALBENEF off; other values
                            // leave the profile setting.
                            if (GetSqlVariableSalarie(codeSalarie, "72", "VALEUR") == "0")
                            {
                                SetElementModifieVariableByAliasUnique(salarie.SalariePoste.SalariePosteProfil, "FILLONSALBENEF", "false");
                            }

                            // A non-zero Abattement is stored as the professional allowance rate.
                            decimal taux = cff.GetFieldValueDecimal("Abattement");
                            if (taux != 0)
                            {
                                SetElementModifieVariableByAliasUnique(salarie.SalariePoste.SalariePosteProfil, "TAUXABATTEMENTPROFESSIONNEL", taux.ToString());
                            }
                            // A Ciel value of exactly 1 sets TSSCOTISATIONS to true.
                            if (GetSqlVariableSalarie(codeSalarie, "87", "VALEUR") == "1")
                            {
                                SetElementModifieVariableByAliasUnique(salarie.SalariePoste.SalariePosteProfil, "TSSCOTISATIONS", "true");
                            }

                            // The initial RTT balance is owed last year plus owed this year, minus
                            // taken last year and taken this year. Example: 5 + 10 − 3 − 4 = 8. A
                            // zero balance is not written.
                            decimal rttInit = cff.GetFieldValueDecimal("RTTDusN_1") + cff.GetFieldValueDecimal("RTTDusN") - cff.GetFieldValueDecimal("RTTPrisN_1") - cff.GetFieldValueDecimal("RTTPrisN");
                            if (rttInit != 0)
                            {
                                SetElementModifieVariableByAliasUnique(salarie.SalariePoste.SalariePosteProfil, "RTTACQUISINIT", rttInit.ToString());
                            }

                            // Every employee handled here is attached to the company's main
                            // establishment.
                            salarie.SalariePoste.IdEtablissement = this.MainManager.DossierManager.Societe.IdEtablissementPrincipal.Value;

                            if (creerCotisaEtab)
                            {
                                creerCotisaEtab = false;

                                IEtablissement etablissement = this.MainManager.DossierManager.Societe.EtablissementPrincipal;

                                IEtablissementBanque etablissementBanque = etablissement.EtablissementBanquePrincipale;
                                if (etablissementBanque == null)
                                {
                                    etablissementBanque = this.MainManager.DossierManager.CreateEtablissementBanque();
                                    etablissementBanque.IdEtablissement = etablissement.InstanceId;
                                    etablissement.IdBanquePrincipale = etablissementBanque.InstanceId;
                                }

                                // The payer bank record comes from the BanquePayeur field of the
                                // first processed employee.
                                BaseCFFHelper banquePayeur = new BaseCFFHelper();
                                if (banquePayeur.Open(folder + "\\Banque.CFF"))
                                {
                                    if (banquePayeur.ReadRecord(cff.GetFieldValueLong("BanquePayeur")))
                                    {
                                        etablissementBanque.Banque = banquePayeur.GetFieldValueString("Nom");
                                        etablissementBanque.NoEmetteur = banquePayeur.GetFieldValueString("NumEmetteur");
                                        etablissementBanque.CodeBanque = banquePayeur.GetFieldValueString("CodeBanque");
                                        etablissementBanque.CodeGuichet = banquePayeur.GetFieldValueString("CodeGuichet");
                                        etablissementBanque.NoCompte = banquePayeur.GetFieldValueString("NumCompte");
                                        etablissementBanque.CleRIB = banquePayeur.GetFieldValueString("CleRIB");
                                    }
                                    banquePayeur.Close();
                                }

                                // Titres restauration
                                SetElementModifieVariableByAliasUnique(salarie.SalariePoste.Etablissement.EtablissementProfil,
                                    "VALEURTITRERESTAURANT", this.GetSqlVariableSalarie(codeSalarie, "49", "VALEUR"));
                                // Meal-ticket values come from the first processed employee's
                                // variables but are applied to the whole establishment profile.
                                SetElementModifieVariableByAliasUnique(salarie.SalariePoste.Etablissement.EtablissementProfil,
                                    "VALEURTITRERESTAURANTP", this.GetSqlVariableSalarie(codeSalarie, "50", "VALEUR"));
                            }

                            // Adresse
                            BaseCFFHelper adresse = new BaseCFFHelper();
                            // The Adresse field is a record number into Adresse.CFF; an unreadable
                            // record leaves the address as it was.
                            if (adresse.Open(folder + "\\Adresse.CFF"))
                            {
                                if (adresse.ReadRecord(cff.GetFieldValueLong("Adresse")))
                                {

                                    salarie.Adresse.NumeroVoie = adresse.GetFieldValueString("Adresse1");
                                    salarie.Adresse.Complement = adresse.GetFieldValueString("Adresse2");
                                    salarie.Adresse.CodePostal = adresse.GetFieldValueString("CodePostal");
                                    salarie.Adresse.Ville = adresse.GetFieldValueString("Ville");
                                    salarie.Adresse.Telephone1 = adresse.GetFieldValueString("Telephone");
                                    salarie.Adresse.Telephone2 = adresse.GetFieldValueString("Telephone2");
                                }
                                adresse.Close();
                            }

                            // Archive effectif
                            BaseCFFHelper bulletin = new BaseCFFHelper();
                            // An employee is archived when their last bulletin ended before the
                            // first day of the last paid month, or when that bulletin record can't
                            // be read. Example: if the last paid month is June, a last bulletin
                            // ending in May archives the employee. If Bulletin.CFF can't be
                            // opened, Archive is left as is.
                            if (bulletin.Open(folder + "\\Bulletin.CFF"))
                            {
                                if (bulletin.ReadRecord(cff.GetFieldValueLong("DernierBulletin")))
                                {
                                    if (bulletin.GetFieldValueLDate("DateFin") < _dateDernierBulletin.BegOfMonth)
                                    {
                                        salarie.Archive = true;
                                    }
                                }
                                else
                                {
                                    salarie.Archive = true;
                                }
                                bulletin.Close();
                            }

                            // Variables sur le contrat
                            foreach (string cleCiel in _variablesSalaries.Keys)
                            {
                                // Each mapped Ciel variable is copied to the employee's profile.
                                // For COMBO variables, 0 and 1 become false and true, and empty
                                // values are skipped by the helper.
                                string valCiel = this.GetSqlVariableSalarie(codeSalarie, cleCiel, "VALEUR");
                                if (GetSqlVariableDePaye(cleCiel, "TYPE_VARIABLE") == "COMBO")
                                {
                                    if (valCiel == "0") valCiel = "false";
                                    if (valCiel == "1") valCiel = "true";
                                }

                                SetElementModifieVariableByAliasUnique(salarie.SalariePoste.SalariePosteProfil,
                                    (string)_variablesSalaries[cleCiel], valCiel);
                            }

                        }

                        // Reprise CP
                        salarie.SalariePoste.RepriseCPAcquisNMoinsUn = cff.GetFieldValueDecimal("CPDusN_1");
                        // These carry-over values, with the line above, are set in both modes, and
                        // they are all that a complement run writes.
                        salarie.SalariePoste.RepriseCPBrutNMoinsUn = cff.GetFieldValueDecimal("CumulCPN_1");
                        salarie.SalariePoste.RepriseCPPrisNMoinsUn = cff.GetFieldValueDecimal("CPPrisN_1");
                        salarie.SalariePoste.RepriseCPAcquisN = cff.GetFieldValueDecimal("CPDusN");
                        salarie.SalariePoste.RepriseCPBrutN = cff.GetFieldValueDecimal("CumulCPN");
                        salarie.SalariePoste.RepriseCPPrisN = cff.GetFieldValueDecimal("CPPrisN");

                        // Active employees still employed past the fixed cutoff get a first
                        // bulletin in the period after the last Ciel bulletin. The period is
                        // switched before creation and reset afterwards. A calculation failure is
                        // logged, and the employee is kept.
                        if (enComplement == false && !salarie.Archive)
                        {
                            if (salarie.SalariePoste.DateSortie == null || salarie.SalariePoste.DateSortie > new UbiDate(2009, 12, 31))
                            {
                                this.PositionnePeriode(true);

                                salarie.CreeBulletin();
                                try
                                {
                                    salarie.CalculeBulletin(null, null);
                                }
                                catch (System.Exception)
                                {
                                    this.LogAndError(iDProduit, "Salarié " + salarie.Code + " : " +
                                      "Erreur en calcul de bulletin", errorContainer, true);
                                }

                                this.PositionnePeriode(false);
                            }
                        }

                        this.LogAndTrace(iDProduit, "CFF Salarié récup terminée");
                    }

                    b = cff.GoNext();
                }

                cff.Close();
            }

            // With more than one convention in use, the establishment rates are written for each,
            // including the main one already written by RecupSocieteCFF. With only the main
            // convention, nothing more happens.
            if (convTraitees.Count > 1)
            {
                // Plusieurs conventions
                foreach (string s in convTraitees.Keys)
                {
                    this.SaveCotisationsEtablissement(s, iDProduit, errorContainer);
                }
            }

            return true;
        }

        /// <summary>
        /// Sets _dateDernierBulletin and _effectif3112 from Bulletin.CFF in two passes: first the
        /// latest DateFin among valid bulletins, then the distinct employees whose valid bulletin
        /// ends on that month end.
        /// </summary>
        private void RecupBulletinCFF(string folder, UbiErrorContainer errorContainer)
        {
            BaseCFFHelper cff = new BaseCFFHelper();

            if (cff.Open(folder + "\\Bulletin.CFF"))
            {

                bool b = cff.GoTop();

                while (b)
                {
                    if (cff.GetFieldValueBoolean("Valide"))
                    {
                        UbiDate d = cff.GetFieldValueLDate("DateFin");
                        // The first pass keeps the maximum end date and ignores invalid bulletins.
                        if (_dateDernierBulletin == null || d > this._dateDernierBulletin)
                        {
                            _dateDernierBulletin = d;
                        }
                    }

                    b = cff.GoNext();
                }

                // Moves the result to the end of its month, or to a fixed default when no valid
                // bulletin exists, so later comparisons work on month ends.
                _dateDernierBulletin = _dateDernierBulletin == null ? new UbiDate(2009, 12, 31) : _dateDernierBulletin.EndOfMonth;

                UbiHashtable s = new UbiHashtable();
                b = cff.GoTop();
                while (b)
                {
                    if (cff.GetFieldValueBoolean("Valide"))
                    {
                        UbiDate d = cff.GetFieldValueLDate("DateFin");
                        // This is an exact equality with the month end, so a bulletin ending
                        // earlier in that month isn't counted. The hashtable, keyed by employee
                        // record number, counts each employee once even with several bulletins.
                        if (d == this._dateDernierBulletin)
                        {
                            s[cff.GetFieldValueLong("Salarie")] = true;
                        }
                    }

                    b = cff.GoNext();
                }
                _effectif3112 = s.Count;

                cff.Close();
            }
            // Covers a Bulletin.CFF that couldn't be opened, so the field holds a date from here
            // on; _effectif3112 then keeps its previous value.
            if (_dateDernierBulletin == null)
            {
                _dateDernierBulletin = new UbiDate(2009, 12, 31);
            }
        }

        //-------------------------------------------------------------------------//
        private bool RecupCFF(string folderRoot, string iDProduit, bool enComplement, UbiErrorContainer errorContainer)
        {
            // Starts in the fixed period. RecupSalarieCFF switches to the real period around each
            // bulletin and back, and the real period is set for good only after all employees
            // succeed.
            this.PositionnePeriode(false);

            this.LogAndTrace(iDProduit, "CFF bulletins");
            // Must run first: the company step reads the headcount and the employee step the last
            // bulletin date.
            this.RecupBulletinCFF(folderRoot + "\\" + iDProduit, errorContainer);

            // In complement mode the company is left untouched.
            if (!enComplement)
            {
                this.LogAndTrace(iDProduit, "CFF Societe");
                if (!this.RecupSocieteCFF(iDProduit, folderRoot + "\\" + iDProduit, errorContainer))
                {
                    return false;
                }
            }
            this.LogAndTrace(iDProduit, "CFF Salariés");
            if (!this.RecupSalarieCFF(iDProduit, folderRoot + "\\" + iDProduit, enComplement, errorContainer))
            {
                return false;
            }

            this.PositionnePeriode(true);

            this.LogAndTrace(iDProduit, "CFF OK");

            return true;
        }
        #endregion

        #region PDF

        //-------------------------------------------------------------------------//
        private void RecupFolderPDF(string folder,
                                    int annee,
                                    int numeroT,
                                    int numeroM,
                                    TypeReprisePeriodeEnum periode)
        {
            // Files each PDF of the folder as a folder-level or an employee-level reprise history
            // record, and the file name decides which.
            foreach (string f in Directory.GetFiles(folder, "*.pdf"))
            {
                IPaieMainManager mm = this.MainManager;

                // Defaults used when the name matches no explicit case below.
                TypeRepriseEtatEnum typeEtat = TypeRepriseEtatEnum.DUCS;
                string typeMime = null;
                bool dossier = true;
                string codeSalarie = null;
                int noOrdre = 1;

                // The name is relative to the folder and uppercased, so matching ignores case.
                string nomFic = f.Remove(0, folder.Length + 1).ToUpper();

                // Employee files are named CODE_N.PDF; for example, S12_2.PDF gives code S12 and
                // order 2. LIVD_E.PDF splits into LIVD and E.PDF, parsing E fails, and the order
                // becomes 0. A name without an underscore leaves s2 null, and the exception that
                // follows is caught the same way.
                string[] s1 = nomFic.Split(new char[] { '_' });
                string[] s2 = null;
                if (s1.Length > 1)
                {
                    s2 = s1[1].Split(new char[] { '.' });
                }

                try
                {
                    if (s2.Length > 1)
                    {
                        if (s2[1].ToUpper() == "PDF")
                        {
                            codeSalarie = s1[0];
                            noOrdre = int.Parse(s2[0]);
                        }
                    }
                }
                catch (System.Exception)
                {
                    codeSalarie = null;
                    noOrdre = 0;
                }

                // Exactly one underscore and a non-zero order mark an employee file. Every other
                // name must match one of the fixed report names, and unmatched names keep typeMime
                // null and are skipped.
                if (noOrdre != 0 && s1.Length == 2)
                {
                    // fiche salarié
                    dossier = false;
                    typeMime = "application/pdf";
                }
                else
                {
                    // Fiche dossier
                    if (nomFic == "LIVD_E.PDF")
                    {
                        typeEtat = TypeRepriseEtatEnum.LIVD;
                        typeMime = "application/pdf";
                    }
                    if (nomFic == "LIVR_E.PDF")
                    {
                        typeEtat = TypeRepriseEtatEnum.LIVR;
                        typeMime = "application/pdf";
                    }
                    if (nomFic == "CHARGEM_E.PDF")
                    {
                        typeEtat = TypeRepriseEtatEnum.Charge;
                        typeMime = "application/pdf";
                    }
                    if (nomFic == "DUCS_E.PDF")
                    {
                        typeEtat = TypeRepriseEtatEnum.DUCS;
                        typeMime = "application/pdf";
                    }
                    if (nomFic == "JNLD_E.PDF")
                    {
                        typeEtat = TypeRepriseEtatEnum.JrnD;
                        typeMime = "application/pdf";
                    }
                    if (nomFic == "JNLR_E.PDF")
                    {
                        typeEtat = TypeRepriseEtatEnum.JrnR;
                        typeMime = "application/pdf";
                    }
                    if (nomFic == "BORVIR_E.PDF")
                    {
                        typeEtat = TypeRepriseEtatEnum.BorVir;
                        typeMime = "application/pdf";
                    }
                    if (nomFic == "LISTECR.PDF")
                    {
                        typeEtat = TypeRepriseEtatEnum.ListeCr;
                        typeMime = "application/pdf";
                    }
                    if (nomFic == "VIREMENT_E.PDF")
                    {
                        typeEtat = TypeRepriseEtatEnum.Virement;
                        typeMime = "application/pdf";
                    }
                    if (nomFic == "FILLON.PDF")
                    {
                        typeEtat = TypeRepriseEtatEnum.Fillon;
                        typeMime = "application/pdf";
                    }
                    if (nomFic == "DADS_E.PDF")
                    {
                        typeEtat = TypeRepriseEtatEnum.DADS;
                        typeMime = "application/pdf";
                    }
                }


                if (typeMime != null)
                {
                    if (dossier)
                    {
                        //RepriseDossierHistorique
                        byte[] fichier = File.ReadAllBytes(f);
                        // Empty files create no record.
                        if (fichier.Length != 0)
                        {
                            IRepriseDossierHistorique repriseDossierHistorique = mm.RepriseCielManager.CreateRepriseDossierHistorique();
                            repriseDossierHistorique.AnneePeriode = annee;
                            repriseDossierHistorique.Periode = periode;
                            repriseDossierHistorique.NumeroPeriode = 0;

                            // NumeroPeriode is the month for monthly folders, the quarter for
                            // quarterly ones and 0 for annual ones.
                            if (periode == TypeReprisePeriodeEnum.Mensuel)
                            {
                                repriseDossierHistorique.NumeroPeriode = numeroM;
                            }
                            if (periode == TypeReprisePeriodeEnum.Trimestriel)
                            {
                                repriseDossierHistorique.NumeroPeriode = numeroT;
                            }

                            repriseDossierHistorique.TypeEtat = typeEtat;
                            repriseDossierHistorique.TypeMime = typeMime;
                            repriseDossierHistorique.Fichier = fichier;
                        }
                    }
                    else
                    {
                        // Employee files for unknown codes are ignored. Their period number is
                        // numeroM whatever the period type.
                        ISalarie salarie = mm.SalariesManager.GetSalarieBySK(codeSalarie);
                        if (salarie != null)
                        {
                            byte[] fichier = File.ReadAllBytes(f);
                            if (fichier.Length != 0)
                            {
                                IRepriseSalarieHistorique repriseSalarieHistorique = mm.RepriseCielManager.CreateRepriseSalarieHistorique();
                                repriseSalarieHistorique.IdSalarie = salarie.InstanceId;
                                repriseSalarieHistorique.AnneePeriode = annee;
                                repriseSalarieHistorique.Periode = periode;
                                repriseSalarieHistorique.NumeroPeriode = numeroM;
                                repriseSalarieHistorique.NoOrdre = noOrdre;
                                repriseSalarieHistorique.TypeMime = typeMime;
                                repriseSalarieHistorique.Fichier = fichier;
                            }
                        }
                    }
                }
            }
        }

        //-----------------------------------------------------------------------------
        private void RecupPDF(string folderRoot, string iDProduit, UbiErrorContainer errorContainer)
        {
            // Walks folderRoot\iDProduit\YEAR\Tq\MM: annual PDFs sit at the year level, quarterly
            // ones in folders named T plus one digit, and monthly ones in numeric subfolders of a
            // quarter.
            int annee = 0;
            int numeroT = 0;
            int numeroM = 0;

            string folder = folderRoot + "\\" + iDProduit;
            string[] directories = Directory.GetDirectories(folder);

            foreach (string a in directories)
            {
                string s = a.Remove(0, folder.Length + 1);
                // Only two year folder names are accepted. AnneeHistoriques is lowered to the
                // earliest year seen, and 0 counts as unset.
                if (s == "2008" || s == "2009")
                {
                    annee = int.Parse(s);
                    if (this.MainManager.DossierManager.Societe.AnneeHistoriques == 0 ||
                        annee < this.MainManager.DossierManager.Societe.AnneeHistoriques)
                    {
                        this.MainManager.DossierManager.Societe.AnneeHistoriques = (short)annee;
                    }

                    this.RecupFolderPDF(folderRoot + "\\" + iDProduit + "\\" + s, annee, numeroT, numeroM, TypeReprisePeriodeEnum.Annuel);

                    string annee2 = folderRoot + "\\" + iDProduit + "\\" + s;
                    string[] directories2 = Directory.GetDirectories(annee2);
                    foreach (string a2 in directories2)
                    {
                        string s2 = a2.Remove(0, annee2.Length + 1);
                        // Example: T3 gives quarter 3, while T0 or TX give 0 and are skipped.
                        if (s2[0].ToString() == "T" && s2.Length == 2)
                        {
                            numeroT = 0;
                            try
                            {
                                numeroT = int.Parse(s2[1].ToString());
                            }
                            catch (System.Exception)
                            {
                                numeroT = 0;
                            }
                            if (numeroT != 0)
                            {
                                this.RecupFolderPDF(folderRoot + "\\" + iDProduit + "\\" + s + "\\" + s2, annee, numeroT, numeroM, TypeReprisePeriodeEnum.Trimestriel);

                                string annee3 = folderRoot + "\\" + iDProduit + "\\" + s + "\\" + s2;
                                string[] directories3 = Directory.GetDirectories(annee3);
                                foreach (string a3 in directories3)
                                {
                                    string s3 = a3.Remove(0, annee3.Length + 1);
                                    // Month folder names must be whole numbers; 0 or non-numeric
                                    // names are skipped.
                                    numeroM = 0;
                                    try
                                    {
                                        numeroM = int.Parse(s3);
                                    }
                                    catch (System.Exception)
                                    {
                                        numeroM = 0;
                                    }
                                    if (numeroM != 0)
                                    {
                                        this.RecupFolderPDF(folderRoot + "\\" + iDProduit + "\\" + s + "\\" + s2 + "\\" + s3, annee, numeroT, numeroM, TypeReprisePeriodeEnum.Mensuel);
                                    }

                                }
                            }
                        }
                    }
                }
            }
        }

        //-------------------------------------------------------------------------//
        private void MigrationImplementation(string folderRoot, string iDProduit, bool uniquementPDF, ref UbiErrorContainer errors)
        {
            // All changes happen inside one transaction scope. Commit is reached only after the
            // CFF steps succeed, and leaving the using block disposes the scope either way.
            using (UbiTransactionScope trans = new UbiTransactionScope(MainManager))
            {
                bool b = true;

                string id2 = null;
                // The client code, when a base company exists, appears only in the start banner.
                if (MainManagerObject.PaieOrchestraBaseSociete != null)
                {
                    id2 = MainManagerObject.PaieOrchestraBaseSociete.CodeClientSI;
                }

                LogAndError(iDProduit, "------------ Début reprise dossier CIEL " + id2 + " " + iDProduit + " ------------", null, false);

                // Chargement des XML
                this.LoadXml();

                // Chargement XSD
                this.LoadXmlBaseSql(folderRoot, iDProduit);

                // uniquementPDF is passed as the complement flag. A PDF-only run thus skips the
                // company, updates only existing employees' carry-over, and fails if Salarie.CFF
                // lists an unknown employee.
                this.LogAndTrace(iDProduit, "Avant CFF");
                // CFF
                b = this.RecupCFF(folderRoot, iDProduit, uniquementPDF, errors);
                this.LogAndTrace(iDProduit, "Après CFF");

                if (b)
                {
                    this.LogAndTrace(iDProduit, "Avant PDF");
                    //PDF
                    this.RecupPDF(folderRoot, iDProduit, errors);
                    this.LogAndTrace(iDProduit, "Après PDF");

                    // The internal migration report is built only for a full migration.
                    if (!uniquementPDF)
                    {
                        this.MainManager.DossierManager.Societe.InitialiseRapportMigrationInterne(ref errors);
                    }

                    this.LogAndTrace(iDProduit, "Avant Commit");
                    trans.Commit();
                    this.LogAndTrace(iDProduit, "Après Commit");
                    LogAndError(iDProduit, "------------ Reprise dossier CIEL " + iDProduit + " TERMINEE ------------", null, false);
                }
                else
                {
                    // Failure logs the cancelled banner without calling Commit; messages already
                    // added to errors stay there.
                    LogAndError(iDProduit, "------------ Reprise dossier CIEL " + iDProduit + " ANNULEE ------------", null, false);
                }
            }
        }

        #endregion
    }
}
