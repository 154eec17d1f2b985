/*
 * Builds the individual payroll sheet: one header per employee, with the net taxable pay and net
 * pay totals over a period, and a subreport listing the summed payslip lines. The constructor
 * fills the report parameters, then loads every header and its lines at once through
 * GetListFicheIndividuelle. A later subreport event only looks up lines already in
 * _listEnteteFicheIndividuelle, so that list must be complete before the report renders.
 * GetLigneFicheIndividuelle has two paths chosen by a configuration flag. One runs a single SQL
 * query per employee and merges lines by rubrique code. The other walks the payslip objects and
 * merges regularisation lines separately by rate and by base.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Microsoft.Reporting.WinForms;
using AlteTra.Model;
using AlteTra.Model.Salaries;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Sql;
using AlteTra.Velnefen.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using AlteTra.Model.PlanPaie;
using System.Data.Common;
using System.IO;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Outils;
using Sage.Common.Tools.Configuration;

namespace AlteTra.Report.ReportHelpers.EtatsDePaie
{
    public class FicheIndividuelle : Edition
    {
        /// <summary>
        /// Header rows bound to the main data source. Each row carries its own line list, which
        /// SubReportProcessing later hands to the subreport.
        /// </summary>
        private readonly List<EnTeteFicheIndividuelle> _listEnteteFicheIndividuelle;
        /// <summary>
        /// Period bounds shown in the period parameter and used to select employees and payslips.
        /// </summary>
        private readonly UbiDate dateDebut;
        private readonly UbiDate dateFin;
        /// <summary>
        /// Guid.Empty means every employee returned for the period; any other value restricts the
        /// sheet to that one employee.
        /// </summary>
        private readonly Guid employeeId;
        /// <summary>
        /// Read once per process from configuration, default false; when true, lines come from the
        /// direct SQL query path instead of the payslip objects.
        /// </summary>
        private static readonly bool activeOptimFicheIndividuelle = SctConfiguration.GetBooleanValue("AlteTra.ActiveOptimFicheIndividuelle", false);


        /// <summary>
        /// Sheet for all employees: chains to the main constructor with Guid.Empty as the employee
        /// id.
        /// </summary>
        public FicheIndividuelle(IPaieMainManager mainManager, UbiDate startDate, UbiDate endDate, bool nonVisibleHeader)
            : this(mainManager, startDate, endDate, Guid.Empty,nonVisibleHeader)
        {
            _mainManager = mainManager;
        }

        /// <summary>
        /// All parameters and data are loaded here, so building an instance runs the whole query
        /// work before any rendering.
        /// </summary>
        public FicheIndividuelle(IPaieMainManager MainManager, UbiDate DateDeb, UbiDate DateFin, Guid employeeId, bool enTeteNonVisible)
            : base(ListeRapports.FicheIndividuelleEnteteNomRapport, "ESP")
        {
            _listEnteteFicheIndividuelle = new List<EnTeteFicheIndividuelle>();

            _mainManager = MainManager;
            dateDebut = DateDeb;
            dateFin = DateFin;
            this.employeeId = employeeId;
            // Filled by reference for each employee in turn; GetLigneFicheIndividuelle resets both
            // to zero per employee, so they hold only the last employee's totals.
            decimal netImposable = 0, netApayer = 0;

            // Active employee filter; may be null, which the filter parameter below handles.
            IFiltreSalaries filtre = _mainManager.SalariesManager.GetFiltreSalariesActif();

            //on recupere les parameteres du rapport
            var reportParameters = new List<ReportParameter>();
            // Only parameters the report definition declares get a value; each name is tested on
            // its own, so an unknown name is just skipped.
            foreach (var reportParameterInfo in Report.GetParameters())
            {
                // Pour le texte indiquant si les dates tiennent compte du décalage de paie
                if (reportParameterInfo.Name == "Report_Parameter_TexteAvecDecalageDePaie")
                {
                    // A payroll offset gets the explanatory text, otherwise an empty string.
                    if (PaieOutils.DecalagePaie(_mainManager))
                        reportParameters.Add(new ReportParameter(reportParameterInfo.Name, "(Sans option de rattachement de décembre sur l’exercice précédent)"));
                    else
                        reportParameters.Add(new ReportParameter(reportParameterInfo.Name, ""));
                }
                if (reportParameterInfo.Name == "Report_Parameter_EnTeteNonVisible")
                {
                    reportParameters.Add(new ReportParameter(reportParameterInfo.Name, enTeteNonVisible.ToString()));
                }

                if (reportParameterInfo.Name == "Report_Parameter_LibelleSociete")
                {
                    reportParameters.Add(new ReportParameter(reportParameterInfo.Name, _mainManager.DossierManager.Societe.EtablissementPrincipal.RaisonSociale));
                }
                if (reportParameterInfo.Name == "Report_Parameter_Periode")
                {
                    // The dates appear as UbiDate renders them through string formatting.
                    reportParameters.Add(new ReportParameter(reportParameterInfo.Name, String.Format("Période du {0} au {1}", dateDebut, dateFin)));
                }
                if (reportParameterInfo.Name == "Report_Parameter_FiltreSalarie")
                {
                    if (filtre != null && filtre.Actif)
                    {
                        // The filter description may contain HTML non-breaking space entities,
                        // which are turned into plain spaces for the report text.
                        reportParameters.Add(new ReportParameter(reportParameterInfo.Name, filtre.GetDescriptif().Replace("&nbsp;", " ")));
                    }
                    else
                    {
                        reportParameters.Add(new ReportParameter(reportParameterInfo.Name, ""));
                    }
                }
            }

            // Parameters are set before the data source and the subreport handler are attached.
            Report.SetParameters(reportParameters);
            using (var logTemps1 = PaieLogTemps.NewInstance("FicheIndividuel_OPTIM", "_getListFicheIndividuelle(filtre, ref netImposable, ref netApayer);"))
            {
                // Timed under a log entry; this call does all database and payslip work for every
                // employee.
                _listEnteteFicheIndividuelle = GetListFicheIndividuelle(filtre, ref netImposable, ref netApayer);
            }
            // Header rows feed the main report; line rows reach the subreport only through
            // SubReportProcessing.
            Report.DataSources.Add(new ReportDataSource(ListeRapports.FicheIndividuelleEntete_DS,
                                                                        _listEnteteFicheIndividuelle));
            //Ajout pour ref sous etat
            Report.SubreportProcessing += SubReportProcessing;
        }

        /// <summary>
        /// Registers the lines report definition under the subreport name
        /// "FicheIndividuelleLignes", the name the header report must use to reach it.
        /// </summary>
        protected override void ChargeSousRapports()
        {
            Report.LoadSubreportDefinition("FicheIndividuelleLignes", ListeRapports.GetReportDefinition(ListeRapports.FicheIndividuelleNomRapport));
        }

        private void SubReportProcessing(Object sender, SubreportProcessingEventArgs e)
        {
            // The first value of the first subreport parameter is the employee key; the matching
            // precomputed lines become the subreport data source.
            e.DataSources.Add(new ReportDataSource(ListeRapports.FicheIndividuelle_DS, TrouveListeLigneRapport(e.Parameters[0].Values[0])));
        }


        #region Get ListEnteteFicheIndividuelle
        /// <summary>
        /// Récupère la liste des informations pour l'entête de la fiche individuelle.
        /// </summary>
        /// <param name="netImposable">
        /// Output du montant net imposable.
        /// Cette output ne sert pas mais doit donner la possibilité de remplacer facilement l'ancienne version
        /// de cette méthode. (Version basée sur GetSalariesListBySelectionSociete)
        /// </param>
        /// <param name="netApayer">
        /// Output du montant net à payer.
        /// Cette output ne sert pas mais doit donner la possibilité de remplacer facilement l'ancienne version
        /// de cette méthode. (Version basée sur GetSalariesListBySelectionSociete)
        /// </param>
        /// <returns>La liste des informations de l'entête.</returns>
        public List<EnTeteFicheIndividuelle> GetListFicheIndividuelle(AlteTra.Model.Salaries.IFiltreSalaries filtre, ref decimal netImposable, ref decimal netApayer)
        {
            // Result holds only employees that produced at least one line.
            List<EnTeteFicheIndividuelle> listEnTeteFicheIndividuelle = new List<EnTeteFicheIndividuelle>();
            UbiList<ISalarie> listSalaries = new UbiList<ISalarie>();

            // With a given employee id, an unknown id gives an empty list and so an empty report.
            if (employeeId != Guid.Empty)
            {
                ISalarie Salarie = _mainManager.SalariesManager.GetSalarieByPK(employeeId);
                if (Salarie != null)
                    listSalaries.Add(Salarie);
            }
            else
            {
                // Without an id, the employee list comes from the manager for this report type and
                // period.
                listSalaries = _mainManager.SalariesManager.GetListeSalaries(TraitementsEnum.FicheIndividuelle, dateDebut, dateFin);
            }

            foreach (ISalarie salarie in listSalaries)
            {
                // Initializer order matters: ListeLigneFicheIndividuelle runs
                // GetLigneFicheIndividuelle first, which resets and fills netImposable and
                // netApayer, so the two string fields that follow read this employee's totals.
                EnTeteFicheIndividuelle enTeteFicheIndividuelle = new EnTeteFicheIndividuelle
                {
                    CodeSalarie = salarie.Code,
                    NomSalarie = salarie.Code + " " + salarie.Nom + " " + salarie.Prenom,
                    PrenomSalarie = salarie.Prenom,
                    ListeLigneFicheIndividuelle = GetLigneFicheIndividuelle(salarie.InstanceId, ref netImposable, ref netApayer),
                    NetImposable = netImposable.ToString(),
                    Netapayer = netApayer.ToString()
                };
                // Employees with no non-zero line are dropped.
                if (enTeteFicheIndividuelle.ListeLigneFicheIndividuelle.Count > 0)
                {
                    listEnTeteFicheIndividuelle.Add(enTeteFicheIndividuelle);
                }
            }
            return listEnTeteFicheIndividuelle;
        }
        #endregion GetListEnteteFicheIndividuelle

        // version déjà existante en paie
        // classe UbiSqlConnection construite dans le code C#
        public UbiSqlConnection UbiSqlConnectionFicheIndividuelle
        {
            get
            {
                // Created lazily on first use from the cached dialect's URL, login, password and
                // schema, then reused for every employee's query on this instance.
                if (_ubiSqlConnectionFicheIndividuelle == null)
                {
                    SbfSqlDialect dialect = PaieCacheContainer.GetDialect(TypeSGBD.Unknown);
                    SbfSqlConnectionInfo connectionInfo = new SbfSqlConnectionInfo(dialect, dialect.Url, dialect.Login,
                                                                                     dialect.Password, dialect.SchemaName, null);
                    _ubiSqlConnectionFicheIndividuelle = new UbiSqlConnection(connectionInfo);
                }
                return _ubiSqlConnectionFicheIndividuelle;
            }
        }
        private UbiSqlConnection _ubiSqlConnectionFicheIndividuelle;

        /// <summary>
        /// Builds the line query for a set of payslip ids. Each Guid is written in single quotes,
        /// with " , " before every item after the first. Two ids give '&lt;id1&gt;' ,
        /// '&lt;id2&gt;'. The caller never passes an empty list, since that would leave an empty IN
        /// clause.
        /// </summary>
        private string RequeteFicheIndividuelleLigne(List<Guid> listeGuidBulletins)
        {
            StringWriter sw = new StringWriter();
            bool firstListItem = false;
            foreach (Guid guid in listeGuidBulletins)
            {
                if (firstListItem) sw.Write(" , ");
                sw.Write("'{0}'", guid);
                firstListItem = true;
            }
            sw.Close();
            var ids = sw.ToString();
            // Column order is fixed because GetFicheIndividuelleLignes reads by ordinal 0 to 6.
            // Rows where both employee and employer amounts are zero are excluded. Ordering by
            // code groups each rubrique's rows together.
            string sqlScript = $@"SELECT rub.Code AS RUBRIQUE_CODE,rub.Libelle AS RUBRIQUE_LIBELLE,rub.TypeRubrique AS RUBRIQUE_TYPE,bulrub.Sens AS BULLETINRUBRIQUE_SENS,
                                bulrub.Base AS BULLETINRUBRIQUE_BASE,bulrub.ValeurSalariale AS BULLETINRUBRIQUE_MONTANTSALARIAL,bulrub.ValeurPatronale AS BULLETINRUBRIQUE_MONTANTPATRONAL
                                   FROM bulletin bul
                                        INNER JOIN bulletinRubrique bulrub on bulrub.IdBulletin= bul.InstanceId
                                            INNER JOIN rubrique rub on rub.instanceId = bulrub.IDRubrique
                                                WHERE
                                                    bul.InstanceId in ({ids})
                                                     AND (bulrub.ValeurSalariale <> 0 OR bulrub.ValeurPatronale <> 0)
                                                        ORDER BY rub.Code";

            return sqlScript;
        }

        /// <summary>
        /// Turns each result row into a FicheIndividuelleLigneDirecte, one per payslip and
        /// rubrique. The rows are not merged here.
        /// </summary>
        private List<FicheIndividuelleLigneDirecte> GetFicheIndividuelleLignes(string requete, UbiSqlConnection ubiSqlConnection)
        {
            List<FicheIndividuelleLigneDirecte> FIL = new List<FicheIndividuelleLigneDirecte>();
            // Any query failure is logged and passed on to the caller.
            try
            {
                // The result set is disposed even when reading fails, before the exception is
                // logged and rethrown.
                using (UbiSqlResultSet resultSet = ubiSqlConnection.ExecuteQuery(requete))
                {
                    System.Data.IDataReader dataReader = resultSet.DataReader;
                    while (dataReader.Read())
                    {
                        FicheIndividuelleLigneDirecte fil = new FicheIndividuelleLigneDirecte();
                        fil.RubriqueCode = dataReader.GetString(0);
                        fil.RubriqueLibelle = dataReader.GetString(1);
                        // Type and direction columns are read as 16-bit integers and cast straight
                        // to the enums.
                        fil.RubriqueType = (TypeRubriqueEnum)dataReader.GetInt16(2);
                        fil.Sens = (SensEnum)dataReader.GetInt16(3);
                        fil.BulletinRubriqueBase = dataReader.GetDecimal(4);
                        fil.BulletinRubriqueMontantSalarial = dataReader.GetDecimal(5);
                        fil.BulletinRubriqueMontantPatronal = dataReader.GetDecimal(6);
                        FIL.Add(fil);
                    }
                }
            }
            catch (Exception ex)
            {
                UbiLog.Exception(ex);
                throw;
            }
            return FIL;
        }

        /// <summary>
        /// Raw row from the direct query; its amount getters return display signs derived from Sens
        /// and RubriqueType, while the setters store the value as read.
        /// </summary>
        public class FicheIndividuelleLigneDirecte
        {
            public string RubriqueCode { get; set; }
            public string RubriqueLibelle { get; set; }
            public TypeRubriqueEnum RubriqueType { get; set; }
            public decimal BulletinRubriqueBase { get; set; }
            private decimal bulletinRubriqueMontantSalarial;
            public decimal BulletinRubriqueMontantSalarial
            {
                // Pour gérer les signes 
                get
                {
                    // Benefit-in-kind rubriques keep their sign when Sens is Retenue and are
                    // negated otherwise. Every other type keeps its sign when Sens is Gain and is
                    // negated otherwise. For example, a normal Retenue of 50 reads as -50, while a
                    // benefit-in-kind Retenue of 50 reads as 50.
                    if (this.RubriqueType == TypeRubriqueEnum.AvantageNature)
                    {
                        if (this.Sens == SensEnum.Retenue) return this.bulletinRubriqueMontantSalarial;
                        else return this.bulletinRubriqueMontantSalarial * -1;
                    }
                    else
                    {
                        if (this.Sens == SensEnum.Gain) return this.bulletinRubriqueMontantSalarial;
                        else return this.bulletinRubriqueMontantSalarial * -1;
                    }
                }
                set { bulletinRubriqueMontantSalarial = value; }
            }
            private decimal bulletinRubriqueMontantPatronal;
            public decimal BulletinRubriqueMontantPatronal
            {
                //Pour gérer les signes
                get
                {
                    // Employer amounts keep their sign for Retenue and are negated for any other
                    // Sens, whatever the rubrique type.
                    if (this.Sens == SensEnum.Retenue) return this.bulletinRubriqueMontantPatronal;
                    return this.bulletinRubriqueMontantPatronal * -1;
                }
                set { bulletinRubriqueMontantPatronal = value; }
            }
            public SensEnum Sens { get; set; }
        }

        /// <summary>
        /// Rounds to two decimals with decimal.Round's default midpoint-to-even rule: 2.345 gives
        /// 2.34 and 2.355 gives 2.36.
        /// </summary>
        private decimal FormatDecimal(decimal valeur)
        {
            return decimal.Round(valeur, 2);
        }

        /// <summary>
        /// Méthode permettant d'alimenter un champ du rapport
        /// </summary>
        /// <param name="idSalarie">Id du salarié de la fiche</param>
        /// <param name="netImposable">montant net imposable</param>
        /// <param name="netApayer">montant net à payer</param>
        /// <returns>Liste des éléments du rapport</returns>
        private List<LigneFicheIndividuelle> GetLigneFicheIndividuelle(Guid idSalarie, ref decimal netImposable, ref decimal netApayer)
        {
            // Direct SQL path: one query fetches every line of the employee's payslips in the
            // period. Lines are merged only by exact rubrique code, with no regularisation
            // marking.
            if (activeOptimFicheIndividuelle)
            {
                var salarie = _mainManager.SalariesManager.GetSalarieByPK(idSalarie);
                // Payslips are selected by the cumulative period between dateDebut and dateFin; a
                // null result leaves the id list empty.
                UbiList<IBulletin> _Bulletins = CstBulletin.ScriptDansPeriode(salarie.SalariePoste.Bulletins, RechercheDate.PeriodeCumul, dateDebut, dateFin);
                netImposable = 0;
                netApayer = 0;
                List<Guid> listeGuid = new List<Guid>();
                // Without any payslip there is no line and no query: an empty IN list is invalid.
                if (_Bulletins != null)
                {
                    foreach (IBulletin Bulletin in _Bulletins)
                    {
                        netImposable += Bulletin.NetImposable;
                        netApayer += Bulletin.NetAPayer;
                        // The instance id is converted through the manager into the id form used
                        // in the query text.
                        var guid = _mainManager.GetSqlIdForQuery(Bulletin.InstanceId);
                        listeGuid.Add(guid);
                    }

                }
                // Without any payslip, the empty list returned here means the employee is left out
                // of the report.
                if (listeGuid.Count == 0) return new List<LigneFicheIndividuelle>();
                string requeteFicheIndividuelle = RequeteFicheIndividuelleLigne(listeGuid);
                List<FicheIndividuelleLigneDirecte> FIL = GetFicheIndividuelleLignes(requeteFicheIndividuelle, this.UbiSqlConnectionFicheIndividuelle);
                List<LigneFicheIndividuelle> listeLigneSalarie = new List<LigneFicheIndividuelle>();
                // Rows arrive sorted by code, and each code's rows are summed into one line in
                // first-seen order.
                foreach (FicheIndividuelleLigneDirecte fil in FIL)
                {
                    // regarder si la rubrique existe déjà dans la liste
                    LigneFicheIndividuelle lfi = TrouveLigneRapport(listeLigneSalarie, fil.RubriqueCode);
                    if (lfi == null)
                    {
                        // ajout d'une nouvelle rubrique dans la liste
                        IRubrique rubriqueSociete = _mainManager.PlanPaieManager.GetRubriqueBySK(fil.RubriqueCode);
                        // The label comes from the company profile's entry for this rubrique when
                        // it has one, else from the rubrique label read by the query.
                        IElementProfilRub elementProfilRub = _mainManager.PlanPaieManager.GetElementProfilRubBySK(_mainManager.DossierManager.Societe.SocieteProfil.InstanceId, rubriqueSociete.InstanceId);
                        // Rates are not set on this path, so TauxSalarialString and
                        // TauxPatronalString stay empty.
                        LigneFicheIndividuelle ligneFicheIndividuelle = new LigneFicheIndividuelle
                        {
                            CodeRubrique = fil.RubriqueCode,
                            LibelleRubrique = elementProfilRub != null && elementProfilRub.Libelle != null ? elementProfilRub.Libelle : fil.RubriqueLibelle,
                            BaseString = fil.BulletinRubriqueBase != 0 ? fil.BulletinRubriqueBase.ToString() : "",
                            Base = fil.BulletinRubriqueBase,
                            MontantPatronalString = fil.BulletinRubriqueMontantPatronal != 0 ? fil.BulletinRubriqueMontantPatronal.ToString() : "",
                            MontantPatronal = fil.BulletinRubriqueMontantPatronal,
                            MontantSalarialString = fil.BulletinRubriqueMontantSalarial != 0 ? fil.BulletinRubriqueMontantSalarial.ToString() : "",
                            MontantSalarial = fil.BulletinRubriqueMontantSalarial
                        };
                        string trad = fil.RubriqueType.GetLabelFromEnum();
                        // The "Non soumise" type label is shown as blank.
                        ligneFicheIndividuelle.TypeRubrique = trad == "Non soumise" ? "" : trad;
                        listeLigneSalarie.Add(ligneFicheIndividuelle);
                    }
                    else
                    {
                        // Later rows for the same code add their base and signed amounts, and each
                        // display string is recomputed from the new total.
                        lfi.Base = lfi.Base + fil.BulletinRubriqueBase;
                        lfi.BaseString = lfi.Base != 0 ? lfi.Base.ToString() : "";
                        lfi.MontantPatronal = lfi.MontantPatronal + fil.BulletinRubriqueMontantPatronal;
                        lfi.MontantPatronalString = lfi.MontantPatronal != 0 ? lfi.MontantPatronal.ToString() : "";
                        lfi.MontantSalarial = lfi.MontantSalarial + fil.BulletinRubriqueMontantSalarial;
                        lfi.MontantSalarialString = lfi.MontantSalarial != 0 ? lfi.MontantSalarial.ToString() : "";
                    }
                }
                return listeLigneSalarie;
            }
            else
            {
                // Object path: walks every rubrique of every payslip in the period and merges in
                // three passes.
                ISalarie _salarie = _mainManager.SalariesManager.GetSalarieByPK(idSalarie);
                // Pour les calculs de la paie, ne pas tenir compte du décalage de paie
                PaieVariablesThread.SansDecalageDePaie = true;
                // The thread flag is raised only around payslip selection so the period ignores
                // the payroll offset, then cleared for the rest of the work.
                UbiList<IBulletin> _Bulletins = CstBulletin.ScriptDansPeriode(_salarie.SalariePoste.Bulletins, RechercheDate.PeriodeCumul, dateDebut, dateFin);
                PaieVariablesThread.SansDecalageDePaie = false;

                netImposable = 0;
                netApayer = 0;
                List<LigneFicheIndividuelle> listeLigneSalarie = new List<LigneFicheIndividuelle>();
                // No payslips gives an empty line list with both totals at zero.
                if (_Bulletins == null) return listeLigneSalarie;
                foreach (IBulletin Bulletin in _Bulletins)
                {
                    netImposable = netImposable + Bulletin.NetImposable;
                    netApayer = netApayer + Bulletin.NetAPayer;
                    UbiList<IBulletinRubrique> bulletinRubriques = Bulletin.BulletinRubriques;
                    foreach (IBulletinRubrique bulletinRubrique in bulletinRubriques)
                    {
                        IRubrique rubr = bulletinRubrique.Rubrique;
                        LigneFicheIndividuelle ligneFicheIndividuelle = new LigneFicheIndividuelle();
                        decimal montantPatronal = bulletinRubrique.MontantPatronal;
                        decimal montantSalarial = bulletinRubrique.MontantSalarial;
                        decimal bulletinRubriqueBase = bulletinRubrique.Base;
                        // On enlève les rubriques à 0
                        if (montantPatronal != 0 || montantSalarial != 0)
                        {
                            // Si la rubrique a été rattachée, on l'ajoute Reg-A ou Reg-M en fonction de l'état Rattachée/Annulée de la base rattachée du bulletin rubrique
                            // En effet, on aggrège les rubriques normales avec les rubriques en rattachement
                            // On ajoute une information à la fin du code rubrique pour ensuite les identifier et les agréger après
                            string CodeRubrique = bulletinRubrique.CodeRubrique;
                            // A line with either attachment date is tagged with a suffix: " REG-A"
                            // when it is a cancelled regularisation and " REG-M" otherwise. The
                            // tag keeps it apart from the normal line with the same code.
                            if (bulletinRubrique.DateDebutRattachement != null || bulletinRubrique.DateFinRattachement != null)
                            {
                                if (bulletinRubrique.AnnulationRegularisation == true) CodeRubrique += " REG-A";
                                else CodeRubrique += " REG-M";
                            }
                            // regarder si la rubrique existe déjà dans la liste
                            LigneFicheIndividuelle lfi = TrouveLigneRapport(listeLigneSalarie, CodeRubrique);
                            // An unknown code starts a new line. A found line whose code is tagged
                            // also starts a new line, so each regularisation entry stays separate
                            // for the passes below. Only untagged codes are summed here.
                            if (lfi == null || lfi.CodeRubrique.EndsWith(" REG-A") || lfi.CodeRubrique.EndsWith(" REG-M"))
                            {
                                // ajout d'une nouvelle rubrique dans la liste
                                ligneFicheIndividuelle.CodeRubrique = CodeRubrique;
                                ligneFicheIndividuelle.LibelleRubrique = bulletinRubrique.Libelle;
                                ligneFicheIndividuelle.Base = bulletinRubriqueBase;
                                ligneFicheIndividuelle.BaseString = ligneFicheIndividuelle.Base != 0 ? ligneFicheIndividuelle.Base.ToString() : "";
                                ligneFicheIndividuelle.MontantPatronal = montantPatronal;
                                ligneFicheIndividuelle.MontantPatronalString = ligneFicheIndividuelle.MontantPatronal != 0 ? ligneFicheIndividuelle.MontantPatronal.ToString() : "";
                                ligneFicheIndividuelle.MontantSalarial = montantSalarial;
                                ligneFicheIndividuelle.MontantSalarialString = ligneFicheIndividuelle.MontantSalarial != 0 ? ligneFicheIndividuelle.MontantSalarial.ToString() : "";
                                ligneFicheIndividuelle.TauxPatronal = bulletinRubrique.TauxPatronal;
                                ligneFicheIndividuelle.TauxSalarial = bulletinRubrique.TauxSalarial;
                                string trad = rubr.TypeRubrique.GetLabelFromEnum();
                                ligneFicheIndividuelle.TypeRubrique = trad == "Non soumise" ? "" : trad;
                                // Sens is set only when both attachment dates are present: Gain if
                                // either amount is positive, otherwise Retenue; in every other
                                // case it stays null.
                                if (bulletinRubrique.DateDebutRattachement != null && bulletinRubrique.DateFinRattachement != null)
                                {
                                    // on considère que montant patronal >= 0, s'il n'y a pas de patronal on passe dans la condition
                                    ligneFicheIndividuelle.Sens = montantPatronal > 0 || montantSalarial > 0 ? SensEnum.Gain : SensEnum.Retenue;
                                }
                                // ajout de la ligne dans la liste des résultats
                                listeLigneSalarie.Add(ligneFicheIndividuelle);
                            }
                            else
                            {
                                // update de la ligne de la rubrique
                                lfi.Base = lfi.Base + bulletinRubriqueBase;
                                lfi.BaseString = lfi.Base != 0 ? lfi.Base.ToString() : "";
                                lfi.MontantPatronal = lfi.MontantPatronal + montantPatronal;
                                lfi.MontantPatronalString = lfi.MontantPatronal != 0 ? lfi.MontantPatronal.ToString() : "";
                                lfi.MontantSalarial = lfi.MontantSalarial + montantSalarial;
                                lfi.MontantSalarialString = lfi.MontantSalarial != 0 ? lfi.MontantSalarial.ToString() : "";
                            }
                        }
                    }
                }
                // Pour regrouper les bases qui ont les mêmes taux
                List<LigneFicheIndividuelle> listeReg = new List<LigneFicheIndividuelle>();
                // Second pass: untagged lines pass through unchanged. A tagged line is merged into
                // the first kept line with the same code only when both rates match. Example: two
                // " REG-M" lines for one code at 2.5/4.0 with bases 100 and 200 become one line
                // with base 300 and summed amounts.
                foreach (LigneFicheIndividuelle elem in listeLigneSalarie)
                {
                    LigneFicheIndividuelle foundReg = TrouveLigneRapport(listeReg, elem.CodeRubrique);
                    if (foundReg == null || (!elem.CodeRubrique.EndsWith(" REG-A") && !elem.CodeRubrique.EndsWith(" REG-M")))
                    {
                        listeReg.Add(elem);
                    }
                    else
                    {
                        // Different rates keep the line separate, and it is appended after the
                        // first match.
                        if (elem.TauxSalarial == foundReg.TauxSalarial && elem.TauxPatronal == foundReg.TauxPatronal)
                        {
                            foundReg.Base += elem.Base;
                            foundReg.BaseString = foundReg.Base != 0 ? foundReg.Base.ToString() : "";
                            foundReg.MontantPatronal += elem.MontantPatronal;
                            foundReg.MontantPatronalString = foundReg.MontantPatronal != 0 ? foundReg.MontantPatronal.ToString() : "";
                            foundReg.MontantSalarial += elem.MontantSalarial;
                            foundReg.MontantSalarialString = foundReg.MontantSalarial != 0 ? foundReg.MontantSalarial.ToString() : "";
                        }
                        else
                        {
                            listeReg.Add(elem);
                        }

                    }
                }
                // Pour regrouper les montants qui ont les mêmes bases
                List<LigneFicheIndividuelle> listeFin = new List<LigneFicheIndividuelle>();
                // Third pass on the second pass's output: a tagged line whose base equals the
                // first kept line with its code has its amounts added to that line. Otherwise it
                // is appended.
                foreach (LigneFicheIndividuelle elem in listeReg)
                {
                    LigneFicheIndividuelle foundReg = TrouveLigneRapport(listeFin, elem.CodeRubrique);
                    // Si ce n'est pas une regul ou si ca n'existe pas déjà dans la liste, on l'ajoute telle quelle
                    if (foundReg == null || (!elem.CodeRubrique.EndsWith(" REG-A") && !elem.CodeRubrique.EndsWith(" REG-M")))
                    {
                        listeFin.Add(elem);
                    }
                    else
                    {
                        // Comme on a déjà vérifié les taux, si les bases sont egales, on aggrege
                        if (elem.Base == foundReg.Base)
                        {
                            foundReg.MontantPatronal += elem.MontantPatronal;
                            foundReg.MontantPatronalString = foundReg.MontantPatronal != 0 ? foundReg.MontantPatronal.ToString() : "";
                            foundReg.MontantSalarial += elem.MontantSalarial;
                            foundReg.MontantSalarialString = foundReg.MontantSalarial != 0 ? foundReg.MontantSalarial.ToString() : "";
                            // Rates are summed here: two lines at base 100 with employee rates 2
                            // and 3 become one line at base 100 with rate 5.
                            foundReg.TauxPatronal += elem.TauxPatronal;
                            foundReg.TauxSalarial += elem.TauxSalarial;
                        }
                        else
                        {
                            listeFin.Add(elem);
                        }

                    }
                }
                // On retire les trilliards de marques ajoutées précédement sur les codes rubrique
                foreach (LigneFicheIndividuelle ligneFicheIndividuelle in listeReg)
                {
                    // Suffixes are stripped on listeReg. listeFin holds the same objects, so the
                    // returned lines show the plain rubrique codes again.
                    if (ligneFicheIndividuelle.CodeRubrique.EndsWith(" REG-A"))
                        ligneFicheIndividuelle.CodeRubrique = ligneFicheIndividuelle.CodeRubrique.Replace(" REG-A", String.Empty);
                    if (ligneFicheIndividuelle.CodeRubrique.EndsWith(" REG-M"))
                        ligneFicheIndividuelle.CodeRubrique = ligneFicheIndividuelle.CodeRubrique.Replace(" REG-M", String.Empty);
                }
                return listeFin;
            }
        }

        /// <summary>
        /// Méthode permettant de trouver dans une liste une ligne correspondant à un code rubrique donné.
        /// </summary>
        /// <param name="liste">Liste dans laquelle on effectue la recherche.</param>
        /// <param name="code">Code rubrique.</param>
        /// <returns>La ligne correspondante si elle existe, null sinon.</returns>
        private LigneFicheIndividuelle TrouveLigneRapport(List<LigneFicheIndividuelle> liste, string code)
        {
            // Linear search by exact, case-sensitive code equality; returns the first match, or
            // null when none matches or the list is empty.
            foreach (var elem in liste)
            {
                if (elem.CodeRubrique == code)
                {
                    return elem;
                }
            }
            return null;
        }

        /// <summary>
        /// Receives the subreport key, resolves the employee through GetSalarieBySK, and returns
        /// the lines of the first header whose code matches that employee's code.
        /// </summary>
        private List<LigneFicheIndividuelle> TrouveListeLigneRapport(string idSalarie)
        {
            List<LigneFicheIndividuelle> listeLigneRapport = new List<LigneFicheIndividuelle>();
            ISalarie salarie = _mainManager.SalariesManager.GetSalarieBySK(idSalarie);
            foreach (EnTeteFicheIndividuelle elem in _listEnteteFicheIndividuelle)
            {
                // With no matching header, the empty list created above is returned, so the
                // subreport shows no lines.
                if (elem.CodeSalarie == salarie.Code)
                {
                    listeLigneRapport = elem.ListeLigneFicheIndividuelle;
                    break;
                }
            }

            return listeLigneRapport;
        }

        #region Datasource

        /// <summary>
        /// Méthode permettant de récupérer la "Datasource" de l'état
        /// </summary>
        public IList<EnTeteFicheIndividuelle> GetDataSourceFicheIndividuelle()
        {
            // Returns the same list the report is bound to, not a copy, so changes to it show in
            // the report data.
            return _listEnteteFicheIndividuelle;
        }

        #endregion

        /// <summary>
        /// One report header per employee. NomSalarie holds code, last name and first name joined
        /// by spaces.
        /// </summary>
        public class EnTeteFicheIndividuelle
        {
            public string CodeSalarie { get; set; }
            public string NomSalarie { get; set; }

            public string PrenomSalarie { get; set; }

            public List<LigneFicheIndividuelle> ListeLigneFicheIndividuelle { get; set; }

            /// <summary>
            /// Totals are stored as decimal.ToString text with no rounding; "0" is the default when
            /// never set.
            /// </summary>
            public string Netapayer { get; set; } = "0";

            public string NetImposable { get; set; } = "0";
        }
        /// <summary>
        /// One summed line of the individual sheet. Each amount field has a String twin that the
        /// code fills with the empty string when the amount is zero, so zero cells show blank.
        /// </summary>
        public class LigneFicheIndividuelle
        {
            public string CodeRubrique { get; set; }
            public string LibelleRubrique { get; set; }
            public string TypeRubrique { get; set; }
            public decimal Base { get; set; }
            public string BaseString { get; set; }
            public decimal MontantPatronal { get; set; }
            public string MontantPatronalString { get; set; }
            public decimal MontantSalarial { get; set; }
            public string MontantSalarialString { get; set; }
            public decimal TauxSalarial { get; set; }
            public string TauxSalarialString
            {
                get
                {
                    // Zero rates also display as empty.
                    if (TauxSalarial != 0)
                        return TauxSalarial.ToString();
                    else
                        return string.Empty;
                }
            }
            public decimal TauxPatronal { get; set; }
            public string TauxPatronalString
            {
                get
                {
                    if (TauxPatronal != 0)
                        return TauxPatronal.ToString();
                    else
                        return string.Empty;
                }
            }
            /// <summary>
            /// Null unless the object path set it for a line with both attachment dates.
            /// </summary>
            public SensEnum? Sens { get; set; }

        }
    }
}
