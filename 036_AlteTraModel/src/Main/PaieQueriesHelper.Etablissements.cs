/*
 * Static lookups that fetch payroll model instances through an IPaieMainManager: external funds,
 * conventional status, collective agreements, contracts, payment settings, DSN payment operations,
 * establishments with their DADSU, address, APE and rate records, and payslips. Each method first
 * builds a filter, either a script string from column constants or a SbfSqlParametrizedStatement,
 * and then hands it with the entity's instance name to GetAllQuery or GetFirstQuery. Many methods
 * take a pourModification flag that switches to the InstanceCache variants of those calls with the
 * same filter. The methods keep no state of their own. The payslip methods pick a date script
 * according to which bounds are null.
 */
namespace AlteTra.Model.Main {
    using AlteTra.Model.Bulletins;
    using AlteTra.Model.Dossier;
    using AlteTra.Model.Declarations;
    using AlteTra.Model.DeclarationDADSU;
    using AlteTra.Model.DeclarationDSN;
    using AlteTra.Model.InfosGlobales;
    using AlteTra.Model.LienPaieExterne;
    using AlteTra.Model.PlanPaie;
    using AlteTra.Model.Salaries;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Security;
    using Valdera.Kernel.Sql;
    public static partial class PaieQueriesHelper {

        #region LienPaieExterne.CaisseExterne (Caisse Externe)

        /// <summary>
        /// Only the instance name is passed, with no where-clause, so the result is not narrowed by
        /// any filter.
        /// </summary>
        public static UbiList<ICaisseExterne> GetAllCaisses(IPaieMainManager mainManager) {
            return mainManager.GetAllQuery<ICaisseExterne>(CstCaisseExterne.InstanceName);
        }
        #endregion LienPaieExterne.CaisseExterne (Caisse Externe)

        #region InfosGlobales.StatutConventionnel (Statut Conventionnel Paie) 	 

        /// <summary>
        /// Matches the InstanceId column against the given id. The direct cast throws
        /// InvalidCastException if the manager returns an object of another type, while a null
        /// result passes through as null.
        /// </summary>
        public static IStatutConventionnel GetStatutConventionnel(System.Guid instanceId, IPaieMainManager mainManager) {
            string script = WhereEqualGuid(CstStatutConventionnel.InstanceId, instanceId);
            return (IStatutConventionnel)mainManager.GetFirstQuery(CstStatutConventionnel.InstanceName, script);
        }
        #endregion InfosGlobales.StatutConventionnel (Statut Conventionnel Paie)

        #region InfosGlobales.ConventionCollective (Convention Collective Paie)

        /// <summary>
        /// Same id lookup as the conventional status, against the collective agreement table, with
        /// the same cast behaviour.
        /// </summary>
        public static IConventionCollective GetConventionCollective(System.Guid instanceId, IPaieMainManager mainManager) {
            string script = WhereEqualGuid(CstConventionCollective.InstanceId, instanceId);
            return (IConventionCollective)mainManager.GetFirstQuery(CstConventionCollective.InstanceName, script);
        }
        #endregion InfosGlobales.ConventionCollective (Convention Collective Paie)

        #region InfosGlobales.Contrat (Contrat Paie)

        /// <summary>
        /// Same id lookup pattern, applied to contracts.
        /// </summary>
        public static IContrat GetContrat(System.Guid instanceId, IPaieMainManager mainManager) {
            var script = WhereEqualGuid(CstContrat.InstanceId, instanceId);
            return (IContrat)mainManager.GetFirstQuery(CstContrat.InstanceName, script);
        }
        #endregion InfosGlobales.Contrat (Contrat Paie)

        #region Declaration.ContratExterneParametrageVersement (ParametrageVersement Contrat Externe)

        /// <summary>
        /// The contract's InstanceId is read before any query runs, so contrat must not be null.
        /// ScriptConcatene receives a single fragment here.
        /// </summary>
        public static UbiList<IContratExterneParametrageVersement> GetAllParametrageVersement(IContratExterne contrat, IPaieMainManager mainManager) {
            var script = CstClasse.ScriptConcatene(WhereEqualGuid(CstContratExterneParametrageVersement.IdContratExterne, contrat.InstanceId));
            return mainManager.GetAllQuery<IContratExterneParametrageVersement>(CstContratExterneParametrageVersement.InstanceName, script);
        }

        /// <summary>
        /// The contract id and population code conditions are joined with a literal " and ", so
        /// both must hold. The result is cast directly from GetFirstQuery.
        /// </summary>
        public static IContratExterneParametrageVersement GetParametrageVersement(IContratExterne contrat, string codePopulation, IPaieMainManager mainManager) {
            var script = CstClasse.ScriptConcatene(
                WhereEqualGuid(CstContratExterneParametrageVersement.IdContratExterne, contrat.InstanceId),
                " and ",
                CstParametrageVersement.ScriptEgalCodePopulation(codePopulation)
            );
            return (IContratExterneParametrageVersement)mainManager.GetFirstQuery(CstContratExterneParametrageVersement.InstanceName, script);
        }
        #endregion Declaration.ContratExterneParametrageVersement (ParametrageVersement Contrat Externe)

        #region Declaration.CaisseExterneParametrageVersement (ParametrageVersement Caisse Externe)

        /// <summary>
        /// Overload that mirrors the contract version, but keys on the fund's id column of the fund
        /// payment-settings table.
        /// </summary>
        public static ICaisseExterneParametrageVersement GetParametrageVersement(ICaisseExterne caisse, string codePopulation, IPaieMainManager mainManager) {
            var script = CstClasse.ScriptConcatene(
                WhereEqualGuid(CstCaisseExterneParametrageVersement.IdCaisseExterne, caisse.InstanceId),
                " and ",
                CstParametrageVersement.ScriptEgalCodePopulation(codePopulation)
            );
            return (ICaisseExterneParametrageVersement)mainManager.GetFirstQuery(CstCaisseExterneParametrageVersement.InstanceName, script);
        }
        #endregion Declaration.CaisseExterneParametrageVersement (ParametrageVersement Caisse Externe)

        #region Declaration.DeclarationDSN.VersementOpsDSN

        /// <summary>
        /// Both branches use the same filter on IdDsnOrigine. pourModification only selects
        /// GetAllQueryInstanceCache instead of GetAllQuery.
        /// </summary>
        public static UbiList<IVersementOpsDSN> GetVersementsOpsDSN(System.Guid idDsnOrigine, IPaieMainManager mainManager, bool pourModification) {
            string s = WhereEqualGuid(CstVersementOpsDSN.IdDsnOrigine, idDsnOrigine);
            if (pourModification)
                return mainManager.GetAllQueryInstanceCache<IVersementOpsDSN>(CstVersementOpsDSN.InstanceName, s);
            return mainManager.GetAllQuery<IVersementOpsDSN>(CstVersementOpsDSN.InstanceName, s);
        }

        /// <summary>
        /// The filter comes entirely from CstVersementOpsDSN.ScriptAVerser built from the given
        /// DSN. The cache branch mirrors the method above.
        /// </summary>
        public static UbiList<IVersementOpsDSN> GetVersementsOpsDSNAVerser(IDSNMensuelle dsn, IPaieMainManager mainManager, bool pourModification)
        {
            string s = CstVersementOpsDSN.ScriptAVerser(dsn);
            if (pourModification)
                return mainManager.GetAllQueryInstanceCache<IVersementOpsDSN>(CstVersementOpsDSN.InstanceName, s);
            return mainManager.GetAllQuery<IVersementOpsDSN>(CstVersementOpsDSN.InstanceName, s);
        }

        /// <summary>
        /// Same shape as the previous method, with the filter from ScriptBordereauxADeclarer.
        /// </summary>
        public static UbiList<IVersementOpsDSN> GetBordereauxDuesDSNAdeclarer(IDSNMensuelle dsn, IPaieMainManager mainManager, bool pourModification)
        {
            string s = CstVersementOpsDSN.ScriptBordereauxADeclarer(dsn);
            if (pourModification)
                return mainManager.GetAllQueryInstanceCache<IVersementOpsDSN>(CstVersementOpsDSN.InstanceName, s);
            return mainManager.GetAllQuery<IVersementOpsDSN>(CstVersementOpsDSN.InstanceName, s);
        }

        /// <summary>
        /// Builds a subquery that selects the InstanceId of monthly DSN rows matching the
        /// establishment, dateDeclaration.BegOfMonth, the regime and the fraction number. It then
        /// keeps payment operations that have a funding-contribution id or a declaring
        /// establishment, whose IdDsnOrigine equals idDSN, and whose IdDsnOrigine is also in that
        /// subquery.
        /// </summary>
        public static UbiList<IVersementOpsDSN> GetVersementsOpsCotisationsEtablissementGeneresParDSNDeclarante(System.Guid idEtablissement,
            UbiDate dateDeclaration, RegimeDeclarationDSN regime, int numeroFraction, System.Guid idDSN, IPaieMainManager mainManager, bool pourModification)
        {
            // The statement must exist before the query text is built, because each
            // AddParameterSql call registers its value on it and returns the clause fragment. The
            // cast throws InvalidCastException if mainManager is not a SbfBaseMainManager.
            SbfSqlParametrizedStatement parametrizedStatement = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            // Placeholders 2 to 5 are parameter fragments, so with table T the text becomes
            // "SELECT T.<id> FROM T WHERE <etab> AND <date> AND <regime> AND <fraction>". Only the
            // table name and column are formatted in literally.
            string requetePeriode = string.Format(
                "SELECT {0}.{1} " +
                "FROM {0} " +
                "WHERE {0}.{2} " +
                "AND {0}.{3} " +
                "AND {0}.{4} " +
                "AND {0}.{5}",

                mainManager.GetFullTableName(CstDSNMensuelle.TableName), // 0
                CstDSNAncetre.InstanceId,// 1
                AddParameterSql(parametrizedStatement, SqlOperator.Equal, CstDSNMensuelle.EntiteModel.IdEtablissementProperty, idEtablissement),// 2
                AddParameterSql(parametrizedStatement, SqlOperator.Equal, CstDSNMensuelle.EntiteModel.DateProperty, dateDeclaration.BegOfMonth),// 3
                AddParameterSql(parametrizedStatement, SqlOperator.Equal, CstDSNMensuelle.EntiteModel.RegimeProperty, regime),// 4
                AddParameterSql(parametrizedStatement, SqlOperator.Equal, CstDSNMensuelle.EntiteModel.NumeroFractionProperty, numeroFraction)); // 5

            // Format indexes are positional, so {4} is used before {2}. For example, with table V
            // the text reads "((V.IdCotisation… IS NOT NULL OR V.IdEtablissementDeclarant IS NOT
            // NULL) AND <idDSN param> AND (V.IdDsnOrigine IN (subquery)))".
            string requeteVersementsOpsGeneres = string.Format(
                "(({0}.{1} IS NOT NULL OR {0}.{4} IS NOT NULL) " +
                "AND {0}.{5} " +
                "AND ({0}.{2} IN ({3})))",

                mainManager.GetFullTableName(CstVersementOpsDSN.TableName), // 0
                CstVersementOpsDSN.IdCotisationEtablissementDSN,  // 1
                CstVersementOpsDSN.IdDsnOrigine,  // 2
                requetePeriode,  // 3
                CstVersementOpsDSN.IdEtablissementDeclarant, // 4
                AddParameterSql(parametrizedStatement, SqlOperator.Equal, CstVersementOpsDSN.EntiteModel.IdDsnOrigineProperty, idDSN)); // 5

            // Text is assigned only after both strings are built, because all parameters were
            // already added to this statement. The whole statement is then passed as the
            // whereClause.
            parametrizedStatement.Text = requeteVersementsOpsGeneres;
            if (pourModification)
                return mainManager.GetAllQueryInstanceCache<IVersementOpsDSN>(CstVersementOpsDSN.InstanceName, whereClause: parametrizedStatement);
            return mainManager.GetAllQuery<IVersementOpsDSN>(CstVersementOpsDSN.InstanceName, whereClause: parametrizedStatement);
        }

        /// <summary>
        /// Unlike the method above, the subquery has no establishment condition and only matches
        /// date, regime and fraction. The outer clause keeps operations declared by idEtablissement
        /// whose origin establishment differs from the declaring one and whose origin DSN falls in
        /// that period.
        /// </summary>
        public static UbiList<IVersementOpsDSN> GetVersementsOpsCotisationsEtablissementGeneresParDSNOrigine(System.Guid idEtablissement,
           UbiDate dateDeclaration, RegimeDeclarationDSN regime, int numeroFraction, IPaieMainManager mainManager, bool pourModification)
        {
            SbfSqlParametrizedStatement parametrizedStatement = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            // Three parameter fragments fill {2} to {4}, with the same BegOfMonth date as the
            // declaring variant.
            string requetePeriode = string.Format(
                "SELECT {0}.{1} " +
                "FROM {0} " +
                "WHERE {0}.{2} " +
                "AND {0}.{3} " +
                "AND {0}.{4}", // 4
                mainManager.GetFullTableName(CstDSNMensuelle.TableName), // 0
                CstDSNAncetre.InstanceId,// 1
                AddParameterSql(parametrizedStatement, SqlOperator.Equal, CstDSNMensuelle.EntiteModel.DateProperty, dateDeclaration.BegOfMonth),// 2
                AddParameterSql(parametrizedStatement, SqlOperator.Equal, CstDSNMensuelle.EntiteModel.RegimeProperty, regime),// 3
                AddParameterSql(parametrizedStatement, SqlOperator.Equal, CstDSNMensuelle.EntiteModel.NumeroFractionProperty, numeroFraction)); // 4

            // The SQL "<>" comparison is unknown rather than true when either establishment column
            // is NULL, so such rows are not returned. {3} is the declaring-establishment parameter
            // and {5} embeds the subquery text.
            string requeteVersementsOpsGeneres = string.Format(
                "({0}.{1} <> {0}.{2} " +
                "AND {0}.{3} " +
                "AND ({0}.{4} IN ({5})))", // 5

                mainManager.GetFullTableName(CstVersementOpsDSN.TableName), // 0
                CstVersementOpsDSN.IdEtablissementOrigine,  // 1
                CstVersementOpsDSN.IdEtablissementDeclarant,  // 2
                AddParameterSql(parametrizedStatement, SqlOperator.Equal, CstVersementOpsDSN.EntiteModel.IdEtablissementDeclarantProperty, idEtablissement), // 3
                CstVersementOpsDSN.IdDsnOrigine,  // 4
                requetePeriode);                // 5

            // The parameters were registered while both strings were built, so only the final text
            // needs assigning here.
            parametrizedStatement.Text = requeteVersementsOpsGeneres;
            if (pourModification)
                return mainManager.GetAllQueryInstanceCache<IVersementOpsDSN>(CstVersementOpsDSN.InstanceName, whereClause: parametrizedStatement);
            return mainManager.GetAllQuery<IVersementOpsDSN>(CstVersementOpsDSN.InstanceName, whereClause: parametrizedStatement);
        }

        /// <summary>
        /// The filter takes no arguments and comes from ScriptCotisationsEtablissementSalarie. Only
        /// the cache choice varies.
        /// </summary>
        public static UbiList<IVersementOpsDSN> GetAllVersementsOpsCotisationsEtablissementSalarie(IPaieMainManager mainManager, bool pourModification)
        {
            string s = CstVersementOpsDSN.ScriptCotisationsEtablissementSalarie();
            if (pourModification)
                return mainManager.GetAllQueryInstanceCache<IVersementOpsDSN>(CstVersementOpsDSN.InstanceName, s);
            return mainManager.GetAllQuery<IVersementOpsDSN>(CstVersementOpsDSN.InstanceName, s);
        }

        #endregion Declaration.DeclarationDSN.VersementOpsDSN

        #region Etablissements
        /// <summary>
        /// Renvoie toutes les instances Etablissement, triées par code.
        /// </summary>
        /// <returns>les instances Etablissement: Etablissement</returns>
        public static UbiList<IEtablissement> GetAllEtablissements(this IPaieMainManager mainManager)
        {
            return mainManager.GetAllQuery<IEtablissement>(CstEtablissement.InstanceName, orderBy: CstEtablissement.Code);
        }

        /// <summary>
        /// Extension on Guid, so it can be called as id.GetEtablissement(manager). It uses the
        /// literal column name "InstanceId" rather than a Cst constant.
        /// </summary>
        public static IEtablissement GetEtablissement(this System.Guid instanceId, IPaieMainManager mainManager)
        {
            string script = WhereEqualGuid("InstanceId", instanceId);
            return (IEtablissement)mainManager.GetFirstQuery(CstEtablissement.InstanceName, script);
        }

        /// <summary>
        /// Reads etablissement.InstanceId before querying, so a null establishment throws. Only one
        /// DADSU row is returned for the establishment.
        /// </summary>
        public static IEtablissementDADSU GetEtablissementDADSU(IEtablissement etablissement, IPaieMainManager mainManager)
        {
            string script = WhereEqualGuid(CstEtablissementDADSU.IdEtablissement, etablissement.InstanceId);
            return (IEtablissementDADSU)mainManager.GetFirstQuery(CstEtablissementDADSU.InstanceName, script);
        }

        /// <summary>
        /// Same pattern as the DADSU lookup, on the address table keyed by establishment id.
        /// </summary>
        public static IEtablissementAdresse GetEtablissementAdresse(IEtablissement etablissement, IPaieMainManager mainManager)
        {
            string script = WhereEqualGuid(CstEtablissementAdresse.IdEtablissement, etablissement.InstanceId);
            return (IEtablissementAdresse)mainManager.GetFirstQuery(CstEtablissementAdresse.InstanceName, script);
        }

        /// <summary>
        /// The third argument is passed as null, and the ordering string is
        /// "Numero,DateFinValidite". Rubrics therefore come grouped by number, then by
        /// end-of-validity date.
        /// </summary>
        public static UbiList<IEtablissementDADSURubrique> GetEtablissementDADSURubriques(IEtablissementDADSU etablissementDADSU, IPaieMainManager mainManager)
        {
            return mainManager.GetAllQuery<IEtablissementDADSURubrique>(CstEtablissementDADSURubrique.InstanceName,
                WhereEqualGuid(CstEtablissementDADSURubrique.IdEtablissementDADSU, etablissementDADSU.InstanceId),
                null, CstEtablissementDADSURubrique.Numero + "," + CstEtablissementDADSURubrique.DateFinValidite);
        }

        /// <summary>
        /// Both branches build the same script from the DADSU id and the number. They differ only
        /// in GetFirstQueryInstanceCache versus GetFirstQuery, and the "as" cast yields null
        /// instead of throwing on another type.
        /// </summary>
        public static IEtablissementDADSURubrique GetEtablissementDADSURubrique(string numero, IEtablissementDADSU etablissementDADSU, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                string script = CstClasse.ScriptConcatene(
                    WhereEqualGuid(CstEtablissementDADSURubrique.IdEtablissementDADSU, etablissementDADSU.InstanceId),
                    " and ",
                    CstEtablissementDADSURubrique.ScriptEgalNumero(numero)
                );
                return mainManager.GetFirstQueryInstanceCache(CstEtablissementDADSURubrique.InstanceName, script) as IEtablissementDADSURubrique;
            }
            else
            {
                string script = CstClasse.ScriptConcatene(
                WhereEqualGuid(CstEtablissementDADSURubrique.IdEtablissementDADSU, etablissementDADSU.InstanceId),
                " and ",
                CstEtablissementDADSURubrique.ScriptEgalNumero(numero)
            );
                return mainManager.GetFirstQuery(CstEtablissementDADSURubrique.InstanceName, script) as IEtablissementDADSURubrique;
            }            
        }

        /// <summary>
        /// The establishment-id parameter fragment is wrapped by
        /// WhereSQLContratExterneNePasDeclarer together with the declaration type and the optional
        /// DSN version. The resulting text is set on the same statement before the query uses it.
        /// </summary>
        public static UbiList<IEtablissementContratExterne> GetEtablissementContrats(IEtablissement etablissement, TypeDeclarationEnum typeDeclaration, VersionDSN? versionDsn, IPaieMainManager mainManager)
        {
            var sqlStatement = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            sqlStatement.Text = WhereSQLContratExterneNePasDeclarer(sqlStatement,
                AddParameterSql(sqlStatement, SqlOperator.Equal, CstEtablissementContratExterne.EntiteModel.IdEtablissementProperty, etablissement.InstanceId),
                typeDeclaration, versionDsn, mainManager);

            var listeEtablissementContratExterne = mainManager.GetAllQuery<IEtablissementContratExterne>(CstEtablissementContratExterne.InstanceName, whereClause: sqlStatement);
            return listeEtablissementContratExterne;
        }

        /// <summary>
        /// IdAPE is nullable. When it has no value the method returns null without querying,
        /// otherwise it looks up the APE by that id.
        /// </summary>
        public static IApe GetEtablissementAPE(IEtablissement etablissement, IPaieMainManager mainManager)
        {
            if (etablissement.IdAPE != null)
            {
                string script = WhereEqualGuid(CstAPE.InstanceId, etablissement.IdAPE.Value);
                return (IApe)mainManager.GetFirstQuery(CstAPE.InstanceName, script);
            }
            return null;
        }

        /// <summary>
        /// With lectureSeule true the establishment is re-read by id through a query. Otherwise the
        /// link's own Etablissement property is returned, with no query issued here.
        /// </summary>
        public static IEtablissement GetEtablissementContratEtablissement(IEtablissementContratExterne etablissementContrat, IPaieMainManager mainManager, bool lectureSeule)
        {
            if (lectureSeule)
            {
                string script = WhereEqualGuid("InstanceId", etablissementContrat.IdEtablissement);
                return (IEtablissement)mainManager.GetFirstQuery(CstEtablissement.InstanceName, script);
            }
            else
            {
                return etablissementContrat.Etablissement;
            }
        }

        /// <summary>
        /// Id lookup on the rates table, using the literal "InstanceId" column name.
        /// </summary>
        public static IEtablissementTauxAT GetEtablissementTauxAT(System.Guid idEtablissementTauxAT, IPaieMainManager mainManager)
        {
            string script = WhereEqualGuid("InstanceId", idEtablissementTauxAT);
            return (IEtablissementTauxAT)mainManager.GetFirstQuery(CstEtablissementTauxAT.InstanceName, script);
        }
        #endregion Etablissements

        #region Bulletins

        /// <summary>
        /// Four cases: both bounds give ScriptDansPeriode on RechercheDate.DateDemande, only debut
        /// gives ScriptBulletinPosterieur, only fin gives ScriptBulletinInferieur, and neither
        /// gives null. The caller below only calls it when at least one bound is set.
        /// </summary>
        private static string ScriptBulletinDansPeriode(UbiDate debut, UbiDate fin) {
            if (fin != null && debut != null) {
                return CstBulletin.ScriptDansPeriode(RechercheDate.DateDemande, debut, fin);
            } else if (fin == null && debut != null) {
                return CstBulletin.ScriptBulletinPosterieur(debut);
            } else if (fin != null && debut == null) {
                return CstBulletin.ScriptBulletinInferieur(fin);
            }
            return null;
        }

        /// <summary>
        /// The optional salary-post condition is prefixed with " and " so the declaration-date
        /// script can always follow. Results are ordered by IdSalariePoste, and pourModification
        /// selects the cache query.
        /// </summary>
        public static UbiList<IBulletin> GetSalariesBulletinsAvecDateDeclaration(System.Guid? idSalariePoste, UbiDate dateDeclarationDebut, UbiDate dateDeclarationFin, IPaieMainManager mainManager, bool pourModification) {
            System.Text.StringBuilder script = new System.Text.StringBuilder();
            if (idSalariePoste.HasValue) {
                script.Append(WhereEqualGuid(CstBulletin.IdSalariePoste, idSalariePoste.Value));
                script.Append(" and ");
            }
            script.Append(CstBulletin.ScriptDateDeclarationValideEtDansPeriode(dateDeclarationDebut, dateDeclarationFin));
            if (pourModification) {
                return mainManager.GetAllQueryInstanceCache<IBulletin>(CstBulletin.InstanceName, script.ToString(), null, CstBulletin.IdSalariePoste);
            } else {
                return mainManager.GetAllQuery<IBulletin>(CstBulletin.InstanceName, script.ToString(), null, CstBulletin.IdSalariePoste);
            }
        }

        /// <summary>
        /// Always keeps payslips strictly before debutPeriode, optionally narrowed to a post and to
        /// a filter window. This method has no cache variant and always uses GetAllQuery.
        /// </summary>
        public static UbiList<IBulletin> GetSalariesBulletinsAnterieurPeriode(System.Guid? idSalariePoste, UbiDate debutPeriode, UbiDate debutFiltre, UbiDate finFiltre, bool sansDateDeclaration, IPaieMainManager mainManager) {
            System.Text.StringBuilder script = new System.Text.StringBuilder();
            if (idSalariePoste.HasValue) {
                script.Append(WhereEqualGuid(CstBulletin.IdSalariePoste, idSalariePoste.Value));
                script.Append(" and ");
            }
            script.Append(CstBulletin.ScriptBulletinStrictementInferieur(debutPeriode));
            // Guarded so that ScriptBulletinDansPeriode never returns null here. Without the guard
            // the clause would read " and ()".
            if (debutFiltre != null || finFiltre != null) {
                script.Append(" and (" + ScriptBulletinDansPeriode(debutFiltre, finFiltre) + ")");
            }

            UbiList<IBulletin> listBulletin = mainManager.GetAllQuery<IBulletin>(CstBulletin.InstanceName, script.ToString(), null, CstBulletin.IdSalariePoste);
            if (sansDateDeclaration) {
                // Walks backwards so that RemoveAt does not shift entries that have not yet been
                // visited.
                for (int i = listBulletin.Count - 1; i >= 0; i--) {
                    IBulletin bulletin = listBulletin[i];
                    // Flags a payroll declaration date outside DateFin's month. For example,
                    // DateFin in month 3 and DateDeclarationPaie in month 4 of the same year gives
                    // true, while the same month and year gives false.
                    bool dateDeclarationModif = bulletin.DateDeclarationPaie != null && (bulletin.DateDeclarationPaie.Month != bulletin.DateFin.Month || bulletin.DateDeclarationPaie.Year != bulletin.DateFin.Year);
                    // A payslip is dropped when it has any DateDeclaration, or when its payroll
                    // declaration date was moved to another month. Otherwise it stays in the list.
                    if (bulletin.DateDeclaration != null || dateDeclarationModif) {
                        listBulletin.RemoveAt(i);
                    }
                }
            }
            return listBulletin;
        }

        /// <summary>
        /// Uses the same four-way choice of date script as ScriptBulletinDansPeriode, always
        /// prefixed by the post's id. With both bounds null it returns every payslip of the post,
        /// and no ordering is requested.
        /// </summary>
        public static UbiList<IBulletin> GetSalarieBulletins(ISalariePoste salariePoste, UbiDate debut, UbiDate fin, IPaieMainManager mainManager) {
            string script = null;
            if (fin != null && debut != null) {
                script = WhereEqualGuid(CstBulletin.IdSalariePoste, salariePoste.InstanceId) + " and " + CstBulletin.ScriptDansPeriode(RechercheDate.DateDemande, debut, fin);
            } else if (fin == null && debut != null) {
                script = WhereEqualGuid(CstBulletin.IdSalariePoste, salariePoste.InstanceId) + " and " + CstBulletin.ScriptBulletinPosterieur(debut);
            } else if (fin != null && debut == null) {
                script = WhereEqualGuid(CstBulletin.IdSalariePoste, salariePoste.InstanceId) + " and " + CstBulletin.ScriptBulletinInferieur(fin);
            } else {
                script = WhereEqualGuid(CstBulletin.IdSalariePoste, salariePoste.InstanceId);
            }

            return mainManager.GetAllQuery<IBulletin>(CstBulletin.InstanceName, script);
        }

        #endregion Bulletins
    }
}
