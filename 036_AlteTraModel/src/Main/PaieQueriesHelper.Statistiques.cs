/*
 * Builds filtered queries and row counts for the paie data layer through an IPaieMainManager that
 * is passed in or extended. Single-record lookups turn a Guid into a where string and fetch the
 * first match. List lookups build an SbfSqlParametrizedStatement whose Text holds a date filter.
 * Each lookup taking pourModification uses the manager's InstanceCache variant when it is true and
 * the plain query otherwise, so callers choose the path on each call. The counts hand an entity
 * model to GetRowCount, and the log lookup returns its entries newest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Main
{
    public static partial class PaieQueriesHelper
    {
        #region DADSU

        /// <summary>
        /// Fetches the first absence whose InstanceId equals id; WhereEqualGuid takes no statement,
        /// so no SbfSqlParametrizedStatement is built for these single-record lookups.
        /// </summary>
        public static ISalarieAbsenceDADSU GetSalarieAbsenceDADSU(Guid id, IPaieMainManager mainManager,
            bool pourModification)
        {
            if (pourModification)
            {
                return (ISalarieAbsenceDADSU) mainManager.GetFirstQueryInstanceCache(CstSalarieAbsenceDADSU.InstanceName,
                    WhereEqualGuid(CstSalarieAbsenceDADSU.InstanceId, id));
            }
            return (ISalarieAbsenceDADSU) mainManager.GetFirstQuery(CstSalarieAbsenceDADSU.InstanceName,
                WhereEqualGuid(CstSalarieAbsenceDADSU.InstanceId, id));
        }

        /// <summary>
        /// La requête renvoie la liste des absences de salariés qui ont au moins un jour avant la date indiquée.
        /// </summary>
        public static UbiList<ISalarieAbsenceDADSU> GetSalariesAbsencesDADSUAnterieures(UbiDate date,
            IPaieMainManager mainManager, bool pourModification)
        {
            // The manager is cast to SbfBaseMainManager to create the statement, so a manager of
            // any other type makes this explicit cast throw InvalidCastException.
            SbfSqlParametrizedStatement sqlParametrizedStatement =
                SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            // The statement, the validity-date property, the DateFin column and date all go to
            // WhereDatePurgeSwitch, and its returned text becomes the whole filter, so nothing
            // else narrows the list.
            sqlParametrizedStatement.Text = WhereDatePurgeSwitch(sqlParametrizedStatement,
                CstSalarieAbsenceDADSU.EntiteModel.DateValiditeProperty, CstSalarieAbsenceDADSU.DateFin, date);

            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<ISalarieAbsenceDADSU>
                    (CstSalarieAbsenceDADSU.InstanceName, null, sqlParametrizedStatement, null);
            }
            return mainManager.GetAllQuery<ISalarieAbsenceDADSU>(CstSalarieAbsenceDADSU.InstanceName, null,
                sqlParametrizedStatement, null);
        }

        /// <summary>
        /// La requête renvoie la liste des absences de salariés qui ont au moins un jour avant la date indiquée et
        /// qui ont au moins un jour après la date de début indiquée.
        /// </summary>
        public static UbiList<ISalarieAbsenceDADSU> GetSalariesAbsencesDADSUBetween(UbiDate dateBefore, UbiDate dateAfter,
            IPaieMainManager mainManager, bool pourModification)
        {
            SbfSqlParametrizedStatement sqlParametrizedStatement =
                SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            // dateAfter feeds the same filter that GetSalariesAbsencesDADSUAnterieures builds from
            // its date, so it plays the role that method's date plays.
            sqlParametrizedStatement.Text = WhereDatePurgeSwitch(sqlParametrizedStatement,
                CstSalarieAbsenceDADSU.EntiteModel.DateValiditeProperty, CstSalarieAbsenceDADSU.DateFin, dateAfter);

            // dateBefore is optional: when it is null the result is the same as
            // GetSalariesAbsencesDADSUAnterieures for dateAfter; otherwise a
            // WhereDatePurgeSwitchAfter condition, built on the same statement object, is appended
            // with AND.
            if (dateBefore != null)
            {
                sqlParametrizedStatement.Text += " AND " + WhereDatePurgeSwitchAfter(sqlParametrizedStatement,
                                                     CstSalarieAbsenceDADSU.EntiteModel.DateValiditeProperty, CstSalarieAbsenceDADSU.DateFin,
                                                     dateBefore);
            }

            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<ISalarieAbsenceDADSU>
                    (CstSalarieAbsenceDADSU.InstanceName, null, sqlParametrizedStatement, null);
            }
            return mainManager.GetAllQuery<ISalarieAbsenceDADSU>(CstSalarieAbsenceDADSU.InstanceName, null,
                sqlParametrizedStatement, null);
        }
        #endregion

        #region DSN

        /// <summary>
        /// Looks up one DSN salary action by its IdSalarieActionDSN column; the option and
        /// subscription lookups below follow the same pattern with their own key columns and casts.
        /// </summary>
        public static ISalarieActionsDSN GetSalarieActionByPK(Guid idSalarieAction, IPaieMainManager mainManager,
            bool pourModification)
        {
            if (pourModification)
            {
                return (ISalarieActionsDSN) mainManager.GetFirstQueryInstanceCache(CstSalarieActionDSN.InstanceName,
                    WhereEqualGuid(CstSalarieActionDSN.IdSalarieActionDSN, idSalarieAction));
            }
            return (ISalarieActionsDSN) mainManager.GetFirstQuery(CstSalarieActionDSN.InstanceName,
                WhereEqualGuid(CstSalarieActionDSN.IdSalarieActionDSN, idSalarieAction));
        }

        public static ISalarieOptionsDSN GetSalarieOptionByPK(Guid idSalarieOption, IPaieMainManager mainManager,
            bool pourModification)
        {
            if (pourModification)
            {
                return (ISalarieOptionsDSN) mainManager.GetFirstQueryInstanceCache(CstSalarieOptionDSN.InstanceName,
                    WhereEqualGuid(CstSalarieOptionDSN.IdSalarieOptionDSN, idSalarieOption));
            }
            return (ISalarieOptionsDSN) mainManager.GetFirstQuery(CstSalarieOptionDSN.InstanceName,
                WhereEqualGuid(CstSalarieOptionDSN.IdSalarieOptionDSN, idSalarieOption));
        }

        /// <summary>
        /// A null result passes through the interface cast as null; any other object that is not an
        /// ISalarieBonsSouscriptionDSN makes the cast throw.
        /// </summary>
        public static ISalarieBonsSouscriptionDSN GetSalarieBonSouscriptionByPK(Guid idSalarieBonSouscription,
            IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                return
                    (ISalarieBonsSouscriptionDSN) mainManager.GetFirstQueryInstanceCache(
                        CstSalarieBonSouscriptionDSN.InstanceName,
                        WhereEqualGuid(CstSalarieBonSouscriptionDSN.IdSalarieBonSouscriptionDSN,
                            idSalarieBonSouscription));
            }
            return
                (ISalarieBonsSouscriptionDSN) mainManager.GetFirstQuery(CstSalarieBonSouscriptionDSN.InstanceName,
                    WhereEqualGuid(CstSalarieBonSouscriptionDSN.IdSalarieBonSouscriptionDSN, idSalarieBonSouscription));
        }

        #endregion

        #region Honoraire DADS-U

        /// <summary>
        /// La requête renvoie la liste des honoraires de rétrocession antérieur à la date spécifiée.
        /// </summary>
        public static UbiList<IHonoraireDADSU> GetHonorairesDADSUAnterieurs(UbiDate date,
            IPaieMainManager mainManager, bool pourModification)
        {
            var sqlParametrizedStatement =
                SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            // Unlike the absence queries, this uses WhereDatePurge on a single date property, with
            // no separate end-date column.
            sqlParametrizedStatement.Text = WhereDatePurge(sqlParametrizedStatement, CstHonoraireDADSU.EntiteModel.DateProperty, date);

            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<IHonoraireDADSU>
                    (CstHonoraireDADSU.InstanceName, null, sqlParametrizedStatement, null);
            }
            return mainManager.GetAllQuery<IHonoraireDADSU>(CstHonoraireDADSU.InstanceName, null,
                sqlParametrizedStatement, null);
        }

        /// <summary>
        /// La requête renvoie la liste des honoraires de rétrocession antérieur à la date indiquée.
        /// </summary>
        public static UbiList<IHonoraireDADSU> GetHonorairesDADSUBetween(UbiDate dateBefore, UbiDate dateAfter,
            IPaieMainManager mainManager, bool pourModification)
        {
            var sqlParametrizedStatement =
                SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            sqlParametrizedStatement.Text = WhereDatePurge(sqlParametrizedStatement, CstHonoraireDADSU.EntiteModel.DateProperty, dateAfter);

            // As with the absences, dateAfter drives the first condition and a non-null dateBefore
            // appends a WhereDatePurgeAfter condition with AND; a null dateBefore gives the same
            // list as GetHonorairesDADSUAnterieurs for dateAfter.
            if (dateBefore != null)
            {
                sqlParametrizedStatement.Text += " AND " + WhereDatePurgeAfter(sqlParametrizedStatement, CstHonoraireDADSU.EntiteModel.DateProperty,
                                                     dateBefore);
            }

            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<IHonoraireDADSU>
                    (CstHonoraireDADSU.InstanceName, null, sqlParametrizedStatement, null);
            }
            return mainManager.GetAllQuery<IHonoraireDADSU>(CstHonoraireDADSU.InstanceName, null,
                sqlParametrizedStatement, null);
        }

        #endregion

        #region Statistiques

        /// <summary>
        /// Declared as an extension on IPaieMainManager, like GetEtablissementsCount, so it can be
        /// called as mainManager.GetSalariesCount(); the two counts after it are plain static
        /// methods called through the class.
        /// </summary>
        public static int GetSalariesCount(this IPaieMainManager mainManager)
        {
            return mainManager.GetRowCount(PaieModel.Instance.SalariesModel.SalarieModel);
        }

        public static int GetEtablissementsCount(this IPaieMainManager mainManager)
        {
            return mainManager.GetRowCount(PaieModel.Instance.DossierModel.EtablissementModel);
        }

        public static int GetDADSURubriquesCount(IPaieMainManager mainManager)
        {
            return mainManager.GetRowCount(PaieModel.Instance.DeclarationDADSUModel.DADSURubriqueModel);
        }

        public static int GetSalariesContratsTravailCount(IPaieMainManager mainManager)
        {
            // Counts rows of the DSN employment-contract model, not of the salarié model counted
            // by GetSalariesCount.
            return mainManager.GetRowCount(PaieModel.Instance.DeclarationDSNModel.SalarieContratTravailDSNModel);
        }

        public static IEnumerable<ILogTracking> GetLogsTrackingByScreenNameAndContext(IPaieMainManager mainManager, string screenName,
            string objet, Guid idObjet)
        {
            // Three Equal conditions are joined with lowercase and, each built by AddParameterSql
            // on this same statement, so a log entry must match the screen name, the root-object
            // id and the root-object name at once.
            var sqlParametrizedStatement = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);
            var sqlText = AddParameterSql(sqlParametrizedStatement, SqlOperator.Equal, PaieModel.Instance.OutilsModel.LogTrackingModel.NomEcranProperty, screenName);
            sqlText += " and " + AddParameterSql(sqlParametrizedStatement, SqlOperator.Equal, PaieModel.Instance.OutilsModel.LogTrackingModel.IdRootObjetProperty, idObjet);
            sqlText += " and " + AddParameterSql(sqlParametrizedStatement, SqlOperator.Equal, PaieModel.Instance.OutilsModel.LogTrackingModel.RootObjetProperty, objet);
            sqlParametrizedStatement.Text = sqlText;

            // The Horodatage property name is passed to GetAllQuery, then OrderByDescending puts
            // the newest entry first; that LINQ sort is deferred and runs only when the caller
            // enumerates the result.
            return mainManager.GetAllQuery<ILogTracking>(PaieModel.Instance.OutilsModel.LogTrackingModel.Name, null, sqlParametrizedStatement, PaieModel.Instance.OutilsModel.LogTrackingModel.HorodatageProperty.Name).OrderByDescending(x => x.Horodatage);
        }

        /// <summary>
        /// Operator choice taken by this partial class's AddParameterSql; only Equal is used by the
        /// code shown here.
        /// </summary>
        public enum SqlOperator
        {
            Equal,
            Like,
            LowerThan,
            LowerOrEqual,
            GreaterThan,
            GreaterOrEqual
        }

        #endregion
    }
}
