/*
 * Builds SQL where clauses and passes them to the IPaieMainManager query and delete calls. Clauses
 * are either text from WhereEqualGuid and the Cst script helpers, or parametrized statements. The
 * records read or removed are declaration rubrics, groups and establishments, beneficiaries and
 * their fees, work places, addresses and countries. Methods taking pourModification use the
 * InstanceCache query when it is true and the plain query otherwise, with the same where clause.
 * Statement-building methods cast the manager to SbfBaseMainManager, so any other runtime type
 * makes the cast throw. The helpers keep no state between calls.
 */
namespace AlteTra.Model.Main
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Valdera.Kernel.Sql;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Core;
    using AlteTra.Model.DeclarationDSN;
    using AlteTra.Model.DeclarationDADSU;
    using AlteTra.Model.Dossier;
    using AlteTra.Model.Salaries;
    using AlteTra.Model.Outils;
    using AlteTra.Model.InfosGlobales;

    public static partial class PaieQueriesHelper
    {
        /// <summary>
        /// Returns every rubric whose IdGroupe column equals the given Guid, filtered by a text
        /// clause from WhereEqualGuid.
        /// </summary>
        public static UbiList<IDADSURubrique> GetDADSURubriques(Guid idDADSUGroupe, IPaieMainManager mainManager)
        {
            return mainManager.GetAllQuery<IDADSURubrique>(CstDADSURubrique.InstanceName, WhereEqualGuid(CstDADSURubrique.IdGroupe, idDADSUGroupe));
        }

        /// <summary>
        /// Same filter as the Guid overload, with the id read from the group's InstanceId, so
        /// dadsuGroupe must not be null.
        /// </summary>
        public static UbiList<IDADSURubrique> GetDADSURubriques(IDADSUGroupe dadsuGroupe, IPaieMainManager mainManager)
        {
            return mainManager.GetAllQuery<IDADSURubrique>(CstDADSURubrique.InstanceName, WhereEqualGuid(CstDADSURubrique.IdGroupe, dadsuGroupe.InstanceId));
        }

        /// <summary>
        /// Both rubric identifiers must match: IdDADSU equals idDADSU and the numero clause holds.
        /// Only the first row is returned. pourModification only chooses between the instance-cache
        /// query and the plain one.
        /// </summary>
        public static IDADSURubrique GetDADSURubriqueUnique(Guid idDADSU, string numero, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                return (IDADSURubrique)mainManager.GetFirstQueryInstanceCache(CstDADSURubrique.InstanceName, WhereEqualGuid(CstDADSURubrique.IdDADSU, idDADSU) + " and " + CstDADSURubrique.ScriptEgalNumero(numero));
            }
            else
            {
                return (IDADSURubrique)mainManager.GetFirstQuery(CstDADSURubrique.InstanceName, WhereEqualGuid(CstDADSURubrique.IdDADSU, idDADSU) + " and " + CstDADSURubrique.ScriptEgalNumero(numero));
            }
        }

        /// <summary>
        /// Filters on numero alone, with no declaration or group condition, so the list can mix
        /// rubrics of several declarations.
        /// </summary>
        public static UbiList<IDADSURubrique> GetDADSURubriquesByNumero(string numero, IPaieMainManager mainManager)
        {
            return mainManager.GetAllQuery<IDADSURubrique>(CstDADSURubrique.InstanceName, CstDADSURubrique.ScriptEgalNumero(numero));
        }

        /// <summary>
        /// Removes every rubric of the group by binding the group's InstanceId as a parameter
        /// against the IdGroupe column. The group row itself is not targeted.
        /// </summary>
        public static void DeleteDadsuGroupeRubriques(IDADSUGroupe dadsuGroupe, IPaieMainManager mainManager)
        {
            mainManager.DeleteQuery(CstDADSURubrique.Factory, CreateSqlParametrizedStatement(CstDADSURubrique.EntiteModel.IdGroupeProperty, dadsuGroupe.InstanceId, mainManager));
        }

        /// <summary>
        /// Targets only the group rows whose IdDADSU matches the declaration. Rubrics have their
        /// own delete helpers below.
        /// </summary>
        public static void DeleteDadsuGroupes(IDADSU dadsu, IPaieMainManager mainManager)
        {
            mainManager.DeleteQuery(CstDADSUGroupe.Factory, CreateSqlParametrizedStatement(CstDADSUGroupe.EntiteModel.IdDADSUProperty, dadsu.InstanceId, mainManager));
        }

        /// <summary>
        /// Removes every rubric of the declaration, whatever group it sits in, by matching the
        /// IdDADSU column.
        /// </summary>
        public static void DeleteDadsuRubriques(IDADSU dadsu, IPaieMainManager mainManager)
        {
            mainManager.DeleteQuery(CstDADSURubrique.Factory, CreateSqlParametrizedStatement(CstDADSURubrique.EntiteModel.IdDADSUProperty, dadsu.InstanceId, mainManager));
        }

        /// <summary>
        /// Removes one rubric, matched on its own InstanceId.
        /// </summary>
        public static void DeleteDadsuRubrique(Guid idDADSURubrique, IPaieMainManager mainManager)
        {
            mainManager.DeleteQuery(CstDADSURubrique.Factory, CreateSqlParametrizedStatement(CstDADSURubrique.EntiteModel.InstanceIdProperty, idDADSURubrique, mainManager));
        }

        /// <summary>
        /// Deletes the declaration's groups whose numero and cle both match. The declaration id,
        /// numero and cle are all bound as parameters of one statement.
        /// </summary>
        public static void DeleteDadsuGroupe(IDADSU dadsu, string numero, string cle, IPaieMainManager mainManager)
        {
            // All three placeholders must be added to this same instance, because the text
            // assembled below refers to them and is run with this statement's parameters.
            SbfSqlParametrizedStatement sqlParameterizedQuery = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);
            string sqlText = CstClasse.ScriptConcatene(AddParameterSql(sqlParameterizedQuery, SqlOperator.Equal, CstDADSUGroupe.EntiteModel.IdDADSUProperty, dadsu.InstanceId), " and ", CstDADSUGroupe.ScriptSqlEgalNumeroEtCle(sqlParameterizedQuery.AddParameter<IDADSUGroupe>("Numero", numero), sqlParameterizedQuery.AddParameter<IDADSUGroupe>("Cle", cle)));
            // Text is set only after every AddParameter call, since the SQL string is built from
            // the values those calls return.
            sqlParameterizedQuery.Text = sqlText;
            mainManager.DeleteQuery(CstDADSUGroupe.Factory, sqlParameterizedQuery);
        }

        /// <summary>
        /// Builds a statement whose whole text is one equality between the given column and the
        /// Guid, bound as a parameter. The delete helpers above share it.
        /// </summary>
        private static SbfSqlParametrizedStatement CreateSqlParametrizedStatement(UbiProperty intanceIdProperty, Guid instanceId, IPaieMainManager mainManager)
        {
            SbfSqlParametrizedStatement sqlParameterizedQuery = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);
            sqlParameterizedQuery.Text = AddParameterSql(sqlParameterizedQuery, SqlOperator.Equal, intanceIdProperty, instanceId);
            return sqlParameterizedQuery;
        }

        /// <summary>
        /// Looks up an establishment entry by its own id, naming the InstanceId column literally
        /// rather than through a Cst constant.
        /// </summary>
        public static IDADSUEtablissement GetDADSUEtablissement(Guid instanceId, IPaieMainManager mainManager)
        {
            return (IDADSUEtablissement)mainManager.GetFirstQuery(CstDADSUEtablissement.InstanceName, WhereEqualGuid("InstanceId", instanceId));
        }

        /// <summary>
        /// Finds the declaration's entry for one establishment, so IdDADSU and IdEtablissementDADSU
        /// must both match. Both arguments must be non-null because their InstanceId is read.
        /// </summary>
        public static IDADSUEtablissement GetDADSUEtablissement(IDADSU dadsu, IEtablissementDADSU etablissementDADSU, IPaieMainManager mainManager, bool pourModification)
        {
            string query = CstClasse.ScriptConcatene(WhereEqualGuid(CstDADSUEtablissement.IdDADSU, dadsu.InstanceId), " and ", WhereEqualGuid(CstDADSUEtablissement.IdEtablissementDADSU, etablissementDADSU.InstanceId));
            if (pourModification)
            {
                return (IDADSUEtablissement)mainManager.GetFirstQueryInstanceCache(CstDADSUEtablissement.InstanceName, query);
            }
            else
            {
                return (IDADSUEtablissement)mainManager.GetFirstQuery(CstDADSUEtablissement.InstanceName, query);
            }
        }

        /// <summary>
        /// Returns the declaration's rubrics carrying the fixed numero written in the query, across
        /// all groups of that declaration.
        /// </summary>
        public static UbiList<IDADSURubrique> GetDADSURubriquesNicEtablissements(IDADSU dadsu, IPaieMainManager mainManager)
        {
            string query = CstClasse.ScriptConcatene(WhereEqualGuid(CstDADSURubrique.IdDADSU, dadsu.InstanceId), " and ", CstDADSURubrique.ScriptEgalNumero("S80.G01.00.001.002"));
            return mainManager.GetAllQuery<IDADSURubrique>(CstDADSURubrique.InstanceName, query);
        }

        /// <summary>
        /// Searches the children of one parent (the IdParent column) for the first rubric with the
        /// fixed numero shown.
        /// </summary>
        public static IDADSURubrique GetDADSURubriqueSalariePeriodeNicEtablissement(Guid idGroupePeriodeActivite, IPaieMainManager mainManager)
        {
            string query = CstClasse.ScriptConcatene(WhereEqualGuid(CstDADSURubrique.IdParent, idGroupePeriodeActivite), " and ", CstDADSURubrique.ScriptEgalNumero("S40.G01.00.005"));
            return (IDADSURubrique)mainManager.GetFirstQuery(CstDADSURubrique.InstanceName, query);
        }

        /// <summary>
        /// Returns all rubrics of one declaration linked to one employee through IdObjetPaie.
        /// pourModification selects the instance-cache query.
        /// </summary>
        public static UbiList<IDADSURubrique> GetDADSURubriquesSalarie(IDADSU dadsu, ISalarie salarie, IPaieMainManager mainManager, bool pourModification)
        {
            string query = CstClasse.ScriptConcatene(WhereEqualGuid(CstDADSURubrique.IdDADSU, dadsu.InstanceId), " and ", WhereEqualGuid(CstDADSURubrique.IdObjetPaie, salarie.InstanceId));
            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<IDADSURubrique>(CstDADSURubrique.InstanceName, query);
            }
            else
            {
                return mainManager.GetAllQuery<IDADSURubrique>(CstDADSURubrique.InstanceName, query);
            }
        }

        /// <summary>
        /// Uses the same filter as GetDADSURubriquesSalarie, but asks only for the first row and
        /// reports whether one came back.
        /// </summary>
        public static bool SalarieEstDansDADSU(IDADSU dadsu, ISalarie salarie, IPaieMainManager mainManager)
        {
            string whereSql = CstClasse.ScriptConcatene(WhereEqualGuid(CstDADSURubrique.IdDADSU, dadsu.InstanceId), " and ", WhereEqualGuid(CstDADSURubrique.IdObjetPaie, salarie.InstanceId));
            return (IDADSURubrique)mainManager.GetFirstQuery(CstDADSURubrique.InstanceName, whereSql) != null;
        }

        /// <summary>
        /// Drops the declaration condition, so this is true when a rubric in any declaration
        /// references the employee.
        /// </summary>
        public static bool SalarieEstDansUneDADSU(ISalarie salarie, IPaieMainManager mainManager)
        {
            string whereSql = WhereEqualGuid(CstDADSURubrique.IdObjetPaie, salarie.InstanceId);
            return (IDADSURubrique)mainManager.GetFirstQuery(CstDADSURubrique.InstanceName, whereSql) != null;
        }

        /// <summary>
        /// Returns the beneficiaries that have at least one fee in the period, using a correlated
        /// exists subquery. Either bound may be null to leave that side open. With both null, no
        /// date condition is added and every beneficiary with any fee at all matches.
        /// </summary>
        public static UbiList<IBeneficiaireDADSU> GetBeneficiairesAvecHonoraires(UbiDate periodeDebut, UbiDate periodeFin, IPaieMainManager mainManager, bool pourModification)
        {
            // The subquery picks fee rows whose IdBeneficiaireDADSU equals the InstanceId of the
            // outer beneficiary table. Both tables are written with their full names so the
            // correlation resolves against the outer query.
            string subRequestEvalSQL = string.Format("select {1} from {0} where {0}.{2}={3}.{4}", mainManager.GetFullTableName(CstHonoraireDADSU.TableName), "InstanceId", CstHonoraireDADSU.IdBeneficiaireDADSU, mainManager.GetFullTableName(CstBeneficiaireDADSU.TableName), "InstanceId");

            // The date bounds are bound as parameters on this statement, whose Text is assigned
            // only once the subquery text is complete.
            SbfSqlParametrizedStatement sqlParameterizedQuery = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);
            // The three ifs cover the three combinations with at least one bound, and at most one
            // of them runs. For example, a null periodeDebut with periodeFin set adds only Date <=
            // periodeFin.
            if (periodeDebut == null && periodeFin != null)
            {
                subRequestEvalSQL += " AND " + AddParameterSql(sqlParameterizedQuery, SqlOperator.LowerOrEqual, CstHonoraireDADSU.EntiteModel.DateProperty, periodeFin);
            }

            if (periodeDebut != null && periodeFin == null)
            {
                subRequestEvalSQL += " AND " + AddParameterSql(sqlParameterizedQuery, SqlOperator.GreaterOrEqual, CstHonoraireDADSU.EntiteModel.DateProperty, periodeDebut);
            }

            if (periodeDebut != null && periodeFin != null)
            {
                // With both bounds the condition is Date >= periodeDebut and Date <= periodeFin.
                // Both ends are inclusive, so a fee dated on the first or last day is counted.
                subRequestEvalSQL += " AND " + AddParameterSql(sqlParameterizedQuery, SqlOperator.GreaterOrEqual, CstHonoraireDADSU.EntiteModel.DateProperty, periodeDebut) + " AND " + AddParameterSql(sqlParameterizedQuery, SqlOperator.LowerOrEqual, CstHonoraireDADSU.EntiteModel.DateProperty, periodeFin);
            }

            sqlParameterizedQuery.Text = "exists (" + subRequestEvalSQL + ")";

            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<IBeneficiaireDADSU>(CstBeneficiaireDADSU.InstanceName, whereClause: sqlParameterizedQuery);
            }
            else
            {
                return mainManager.GetAllQuery<IBeneficiaireDADSU>(CstBeneficiaireDADSU.InstanceName, whereClause: sqlParameterizedQuery);
            }
        }

        /// <summary>
        /// Fees filtered on their date by the ScriptPeriodeDate helper. pourModification selects
        /// the instance-cache query.
        /// </summary>
        public static UbiList<IHonoraireDADSU> GetHonoraires(UbiDate periodeDebut, UbiDate periodeFin, IPaieMainManager mainManager, bool pourModification)
        {
            string query = CstHonoraireDADSU.ScriptPeriodeDate(periodeDebut, periodeFin);
            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<IHonoraireDADSU>(CstHonoraireDADSU.InstanceName, query);
            }
            else
            {
                return mainManager.GetAllQuery<IHonoraireDADSU>(CstHonoraireDADSU.InstanceName, query);
            }
        }

        /// <summary>
        /// Fees of one establishment within the period, joining the establishment id and the
        /// ScriptPeriodeDate clause with and.
        /// </summary>
        public static UbiList<IHonoraireDADSU> GetEtablissementDADSUHonorairesPeriode(IEtablissementDADSU etablissementDADSU, UbiDate dateDebut, UbiDate dateFin, IPaieMainManager mainManager)
        {
            string query = CstClasse.ScriptConcatene(WhereEqualGuid(CstHonoraireDADSU.IdEtablissementDADSU, etablissementDADSU.InstanceId), " and ", CstHonoraireDADSU.ScriptPeriodeDate(dateDebut, dateFin));
            return mainManager.GetAllQuery<IHonoraireDADSU>(CstHonoraireDADSU.InstanceName, query);
        }

        /// <summary>
        /// Fetches an establishment's fees from SQL, then keeps only those passing an in-memory
        /// test on DateDeclaration. When enRetardUniquement is true, the SQL is limited to the
        /// ScriptDateDeclarationHonorairesAnneeAnterieure condition. When false, fees in the
        /// dateDebut to dateFin period are accepted as well.
        /// </summary>
        public static UbiList<IHonoraireDADSU> GetEtablissementDADSUHonorairesPeriodeAvecHonorairesRetard(IEtablissementDADSU etablissementDADSU, UbiDate dateDebut, UbiDate dateFin, UbiDate dateDSN, bool enRetardUniquement, IPaieMainManager mainManager)
        {
            UbiList<IHonoraireDADSU> honorairesEnRetardDetailles = new UbiList<IHonoraireDADSU>();

            string query = null;
            if (enRetardUniquement)
            {
                query = CstClasse.ScriptConcatene(WhereEqualGuid(CstHonoraireDADSU.IdEtablissementDADSU, etablissementDADSU.InstanceId), " and ", "(", CstHonoraireDADSU.ScriptDateDeclarationHonorairesAnneeAnterieure(dateDSN), ")");
            }
            else
            {
                // The outer parentheses keep the establishment filter applied to both sides of the
                // or. Without them, "id and period or late" would also return matching fees of
                // other establishments.
                query = CstClasse.ScriptConcatene(WhereEqualGuid(CstHonoraireDADSU.IdEtablissementDADSU, etablissementDADSU.InstanceId), " and ", "((", CstHonoraireDADSU.ScriptPeriodeDate(dateDebut, dateFin), ")", " or ", CstHonoraireDADSU.ScriptDateDeclarationHonorairesAnneeAnterieure(dateDSN), ")");
            }

            foreach (IHonoraireDADSU honoraire in mainManager.GetAllQuery<IHonoraireDADSU>(CstHonoraireDADSU.InstanceName, query))
            {
                // A fetched fee is kept when DateDeclaration is null, when DateDeclaration ==
                // Date, or when DateDeclaration and dateDSN have the same BegOfMonth. A fee
                // reaching the third test needs a non-null dateDSN, because BegOfMonth is read on
                // it. For example, a fee declared in a different month from dateDSN, with a
                // declaration date differing from its Date, is dropped even though the SQL
                // returned it.
                if (honoraire.DateDeclaration == null || honoraire.DateDeclaration == honoraire.Date ||
                    honoraire.DateDeclaration.BegOfMonth == dateDSN.BegOfMonth)
                {
                    honorairesEnRetardDetailles.Add(honoraire);
                }
            }

            return honorairesEnRetardDetailles;
        }

        /// <summary>
        /// Lists the beneficiaries that have at least one fee from the given establishment, with
        /// the establishment id bound as a parameter.
        /// </summary>
        public static UbiList<IBeneficiaireDADSU> GetEtablissementDADSUBeneficiaires(IEtablissementDADSU etablissementDADSU, IPaieMainManager mainManager)
        {
            SbfSqlParametrizedStatement subQuery = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            // The "exists" condition is correlated to the beneficiary table, so a beneficiary
            // matches only when it has at least one fee from this establishment.
            subQuery.Text = "exists(select * from " + mainManager.GetFullTableName(CstHonoraireDADSU.TableName) + " where " + CstHonoraireDADSU.EntiteModel.IdEtablissementDADSUProperty.ColumnName + " = " + subQuery.AddParameter(PaieModel.Instance.DefaultDialect, CstHonoraireDADSU.EntiteModel.IdEtablissementDADSUProperty, etablissementDADSU.InstanceId)
                + " and " + mainManager.GetFullTableName(CstHonoraireDADSU.TableName) + "." + CstHonoraireDADSU.IdBeneficiaireDADSU + " = " + mainManager.GetFullTableName(CstBeneficiaireDADSU.TableName) + ".InstanceId" + ")";

            // Results are ordered by the beneficiary Code column.
            return mainManager.GetAllQuery<IBeneficiaireDADSU>(CstBeneficiaireDADSU.InstanceName, whereClause: subQuery, orderBy: CstBeneficiaireDADSU.Code);
        }

        /// <summary>
        /// Extension method that finds the address row whose IdTiers equals the beneficiary's
        /// InstanceId. Only the first match is returned when several exist.
        /// </summary>
        public static ITiersAdresse GetBeneficiaireDADSUAdresse(this IBeneficiaireDADSU beneficiaireDADSU, IPaieMainManager mainManager)
        {
            return (ITiersAdresse)mainManager.GetFirstQuery(CstTiersAdresse.InstanceName, WhereEqualGuid(CstTiersAdresse.IdTiers, beneficiaireDADSU.InstanceId));
        }

        public static UbiList<IBeneficiaireDADSU> GetAllBeneficiairesDADSU(IPaieMainManager mainManager)
        {
            return mainManager.GetAllQuery<IBeneficiaireDADSU>(CstBeneficiaireDADSU.InstanceName);
        }

        /// <summary>
        /// Loads the full beneficiary objects and copies each InstanceId into a new list, keeping
        /// query order. An empty table gives an empty list.
        /// </summary>
        public static List<Guid> GetAllIdBeneficiairesDADSU(IPaieMainManager mainManager)
        {
            List<Guid> idBeneficiaires = new List<Guid>();

            foreach (IBeneficiaireDADSU beneficiaire in GetAllBeneficiairesDADSU(mainManager))
            {
                idBeneficiaires.Add(beneficiaire.InstanceId);
            }

            return idBeneficiaires;
        }

        public static UbiList<IHonoraireDADSU> GetAllHonorairesDADSU(IPaieMainManager mainManager)
        {
            return mainManager.GetAllQuery<IHonoraireDADSU>(CstHonoraireDADSU.InstanceName);
        }

        /// <summary>
        /// Same pattern as GetAllIdBeneficiairesDADSU, applied to fees.
        /// </summary>
        public static List<Guid> GetAllIdHonorairesDADSU(IPaieMainManager mainManager)
        {
            List<Guid> idHonoraires = new List<Guid>();

            foreach (IHonoraireDADSU honoraire in GetAllHonorairesDADSU(mainManager))
            {
                idHonoraires.Add(honoraire.InstanceId);
            }

            return idHonoraires;
        }

        /// <summary>
        /// Returns a fee with the earliest Date. A row qualifies when no other row (alias A) has a
        /// smaller Date. When several fees share that earliest date, all of them qualify and
        /// GetFirstQuery returns one of them.
        /// </summary>
        public static IHonoraireDADSU GetHonorairePlusAncien(IPaieMainManager mainManager)
        {
            SbfSqlParametrizedStatement subQuery = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            subQuery.Text = string.Format("not exists (select * from {0} A where A.{1} < {0}.{1})", mainManager.GetFullTableName(CstHonoraireDADSU.TableName), CstHonoraireDADSU.Date);

            return (IHonoraireDADSU)mainManager.GetFirstQuery(CstHonoraireDADSU.InstanceName, whereClause: subQuery);
        }

        /// <summary>
        /// Mirror of GetHonorairePlusAncien with &gt; instead of &lt;, so the qualifying rows are
        /// those with the latest Date.
        /// </summary>
        public static IHonoraireDADSU GetHonorairePlusRecent(IPaieMainManager mainManager)
        {
            SbfSqlParametrizedStatement subQuery = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            subQuery.Text = string.Format("not exists (select * from {0} A where A.{1} > {0}.{1})", mainManager.GetFullTableName(CstHonoraireDADSU.TableName), CstHonoraireDADSU.Date);

            return (IHonoraireDADSU)mainManager.GetFirstQuery(CstHonoraireDADSU.InstanceName, whereClause: subQuery);
        }

        /// <summary>
        /// Extension on Guid that fetches the work place whose InstanceId equals this value.
        /// </summary>
        public static ILieuTravail GetLieuTravail(this Guid idLieuTravail, IPaieMainManager mainManager)
        {
            return (ILieuTravail)mainManager.GetFirstQuery(CstLieuTravail.InstanceName, WhereEqualGuid(CstLieuTravail.InstanceId, idLieuTravail));
        }

        /// <summary>
        /// Returns every work place matching CstLieuTravail.WhereEgalCode(codeSalarie), so one code
        /// can yield several rows.
        /// </summary>
        public static UbiList<ILieuTravail> GetLieuxTravail(string codeSalarie, IPaieMainManager mainManager)
        {
            string query = CstLieuTravail.WhereEgalCode(codeSalarie);
            return mainManager.GetAllQuery<ILieuTravail>(CstLieuTravail.InstanceName, query);
        }

        /// <summary>
        /// Returns the first contract work-place link whose code matches, through the
        /// ScriptEgalCode clause.
        /// </summary>
        public static ISalarieContratTravailDSNLieuTravail GetSalarieContratTravailDSNLieuTravailByCode(string code, IPaieMainManager mainManager)
        {
            return (ISalarieContratTravailDSNLieuTravail)mainManager.GetFirstQuery(CstLieuTravailSalarieContratTravailDSN.InstanceName, CstLieuTravailSalarieContratTravailDSN.ScriptEgalCode(code));
        }

        /// <summary>
        /// Matches idLieuTravail against the InstanceId column of the contract work-place link
        /// table.
        /// </summary>
        public static ISalarieContratTravailDSNLieuTravail GetLieuTravailSalarieContratTravailDSN(Guid idLieuTravail, IPaieMainManager mainManager)
        {
            return (ISalarieContratTravailDSNLieuTravail)mainManager.GetFirstQuery(CstLieuTravailSalarieContratTravailDSN.InstanceName, WhereEqualGuid(CstLieuTravailSalarieContratTravailDSN.InstanceId, idLieuTravail));
        }

        /// <summary>
        /// Same IdTiers lookup as GetBeneficiaireDADSUAdresse, keyed here by the work place's
        /// InstanceId.
        /// </summary>
        public static ITiersAdresse GetLieuTravailAdresse(ILieuTravail lieuTravail, IPaieMainManager mainManager)
        {
            return (ITiersAdresse)mainManager.GetFirstQuery(CstTiersAdresse.InstanceName, WhereEqualGuid(CstTiersAdresse.IdTiers, lieuTravail.InstanceId));
        }

        public static IPays GetAdressePays(Guid idPays, IPaieMainManager mainManager)
        {
            return (IPays)mainManager.GetFirstQuery(CstPays.InstanceName, WhereEqualGuid(CstPays.InstanceId, idPays));
        }

        /// <summary>
        /// When the address has no IdPays, returns null without querying. Otherwise it runs the
        /// same lookup as the Guid overload.
        /// </summary>
        public static IPays GetAdressePays(IAdresse adresse, IPaieMainManager mainManager)
        {
            if (adresse.IdPays.HasValue)
            {
                return (IPays)mainManager.GetFirstQuery(CstPays.InstanceName, WhereEqualGuid(CstPays.InstanceId, adresse.IdPays.Value));
            }

            return null;
        }
    }
}
