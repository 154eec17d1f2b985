using System;
using System.Linq;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using AlteTra.Model.Salaries;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model;
using System.Linq.Expressions;
using AlteTra.Model.DeclarationDADSU;
using System.Data.Common;
using Valdera.Kernel;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Main
{
    #region PaieQueriesHelper

    public static partial class PaieQueriesHelper
    {

        /// <summary>
        /// Indique si le salarié a un groupe de salarié sur lequel il est référencé via le <see cref="IDSNGroupeSalarie.IdSalarieDADSU"/>.
        /// </summary>
        /// <param name="salarie">Salarié.</param>
        /// <param name="mainManager">Le manager principal.</param>
        /// <returns>Vrai s'il est dans une DSN et faux si non.</returns>
        public static bool SalarieEstDansUneDSN(Model.Salaries.ISalarie salarie, IPaieMainManager mainManager)
        {
            // The flag stays false when the employee has no group at all or when none of the
            // groups has a linked contract line.
            var result = false;
            UbiList<IDSNGroupeSalarie> groupesSalarie = GetDSNGroupesSalaries(salarie.SalarieDADSU, mainManager);
            foreach (IDSNGroupeSalarie groupeSalarie in groupesSalarie)
            {
                // A group only counts when it holds at least one employment-contract line. Having
                // a group row alone is not enough to say the employee is in a DSN.
                if (groupeSalarie.DSNGroupesSalarieContratTravail.Count > 0)
                {
                    result = true;
                    // The first group with a contract line settles the answer, so the remaining
                    // groups are not examined.
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Renvoi le groupe salarié de la déclaration sociale nominative de l'utilisateur.
        /// </summary>
        /// <param name="dsn">DSN</param>
        /// <param name="salarieDadsu">Salarié DADSU</param>
        /// <param name="mainManager">Le main manager.</param>
        /// <returns>Le groupe salarié DSN attendu</returns>
        public static UbiList<IDSNGroupeSalarie> GetDSNGroupesSalaries(IDSNAncetre dsn, ISalarieDADSU salarieDadsu, IPaieMainManager mainManager)
        {
            // Both conditions must hold: the group has to belong to this declaration and to this
            // DADSU employee.
            string filtredsn = WhereEqualGuid(CstDSNGroupeSalarie.IdDSN, dsn.InstanceId);
            string filterSalarieDADSU = WhereEqualGuid(CstDSNGroupeSalarie.IdSalarieDADSU, salarieDadsu.InstanceId);
            // Each Guid condition is built separately and then joined with " and ", so both are
            // applied together.
            string queryFilter = CstClasse.ScriptConcatene(filtredsn, " and ", filterSalarieDADSU);
            return mainManager.GetAllQuery<IDSNGroupeSalarie>(CstDSNGroupeSalarie.InstanceName, queryFilter, null, null);
        }

        /// <summary>
        /// Renvoi le groupe salarié de la déclaration sociale nominative de l'utilisateur.
        /// </summary>
        /// <param name="groupeDeclaration">Groupes des salariés d'une déclaration</param>
        /// <param name="mainManager">Le main manager.</param>
        /// <returns>Le groupe salarié DSN attendu</returns>
        public static UbiList<IDSNGroupeSalarie> GetDSNGroupesSalaries(IDSNGroupeDeclaration groupeDeclaration, IPaieMainManager mainManager)
        {
            SbfSqlParametrizedStatement requeteParametrée = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);
            // This builds the subquery that selects the employee-group ids linked to the
            // declaration group through the association table. The declaration group id is bound
            // as a parameter, not placed in the text.
            string requeteIdGroupeSalarie = String.Format("select {1} from {0} where {0}.{2}", mainManager.GetFullTableName(CstAssociationDSNGroupeDeclarationDSNGroupeSalarie.TableName), CstAssociationDSNGroupeDeclarationDSNGroupeSalarie.IdDSNGroupeSalarie, AddParameterSql(requeteParametrée, PaieQueriesHelper.SqlOperator.Equal, CstAssociationDSNGroupeDeclarationDSNGroupeSalarie.EntiteModel.IdDSNGroupeDeclarationProperty, groupeDeclaration.InstanceId));
            // The outer condition keeps only the employee groups whose InstanceId appears in that
            // subquery. A declaration group with no associations therefore gives an empty list.
            requeteParametrée.Text = mainManager.GetFullTableName(CstDSNGroupeSalarie.TableName) + ".InstanceId in (" + requeteIdGroupeSalarie + ")";
            // The filter text is null here because the whole condition is carried by the
            // parameterised statement.
            UbiList<IDSNGroupeSalarie> groupesSalarie = mainManager.GetAllQuery<IDSNGroupeSalarie>(CstDSNGroupeSalarie.InstanceName, null, requeteParametrée, CstDSNGroupeSalarie.Cle);
            // The list is sorted again by employee code, so callers get the groups in employee
            // order rather than in key order.
            groupesSalarie = groupesSalarie.SortedBy(CstDSNGroupeSalarie.CodeSalarie);
            return groupesSalarie;
        }

        /// <summary>
        /// Renvoi le groupe salarié de la déclaration sociale nominative en fonction de son identifiant.
        /// </summary>
        /// <param name="instanceId">Identifiant de l'instance.</param>
        /// <param name="mainManager">main manager.</param>
        /// <param name="pourModification">False s'il n'est pas certain de modifier l'entité retournée.</param>
        /// <returns>Un groupe salarié DSN.</returns>
        public static IDSNGroupeSalarie GetDSNGroupeSalarie(Guid instanceId, IPaieMainManager mainManager, bool pourModification)
        {
            // Using the cache when the entity may be modified means the caller works on the
            // tracked instance. Read-only callers take a plain query instead. The same choice is
            // made in every lookup below that takes pourModification.
            if (pourModification)
            {
                // Only the first match is returned. Since the filter is on InstanceId, there is at
                // most one.
                return (IDSNGroupeSalarie)mainManager.GetFirstQueryInstanceCache(CstDSNGroupeSalarie.InstanceName, WhereEqualGuid("InstanceId", instanceId), null, null);
            }
            return (IDSNGroupeSalarie)mainManager.GetFirstQuery(CstDSNGroupeSalarie.InstanceName, WhereEqualGuid("InstanceId", instanceId), null, null);
        }

        /// <summary>
        /// Renvoi la ligne liée du groupe salarié de la déclaration sociale nominative (contrat de travail) en fonction de son identifiant.
        /// </summary>
        /// <param name="instanceId">Identifiant de l'instance.</param>
        /// <param name="mainManager">main manager.</param>
        /// <param name="pourModification">False s'il n'est pas certain de modifier l'entité retournée.</param>
        /// <returns>Un groupe salarié DSN de contrat de travail.</returns>
        public static IDSNGroupeSalarieContratTravail GetDSNGroupeSalarieContratTravail(Guid instanceId, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                return (IDSNGroupeSalarieContratTravail)mainManager.GetFirstQueryInstanceCache(CstDSNGroupeSalarieContratTravail.InstanceName, WhereEqualGuid("InstanceId", instanceId), null, null);
            }
            return (IDSNGroupeSalarieContratTravail)mainManager.GetFirstQuery(CstDSNGroupeSalarieContratTravail.InstanceName, WhereEqualGuid("InstanceId", instanceId), null, null);
        }

        /// <summary>
        /// Renvoi les groupes salariés de contrats de travail correspondant à un groupe salarié.
        /// </summary>
        /// <param name="idGroupeSalarie">Identifiant du groupe salarié.</param>
        /// <param name="mainManager">main manager.</param>
        /// <returns>Liste des groupes salariés de contrats de travail.</returns>
        public static UbiList<IDSNGroupeSalarieContratTravail> GetDSNGroupesSalarieContratsTravail(Guid idGroupeSalarie, IPaieMainManager mainManager)
        {
            // The rows come back ordered by their key field.
            var result = mainManager.GetAllQuery<IDSNGroupeSalarieContratTravail>(CstDSNGroupeSalarieContratTravail.InstanceName, WhereEqualGuid(CstDSNGroupeSalarieContratTravail.IdDSNGroupeSalarie, idGroupeSalarie), null, CstDSNGroupeSalarieContratTravail.Cle);
            return result;
        }

        /// <summary>
        /// Renvoi la ligne liée du groupe salarié de la déclaration sociale nominative (absence) en fonction de son identifiant.
        /// </summary>
        /// <param name="instanceId">Identifiant de l'instance.</param>
        /// <param name="mainManager">main manager.</param>
        /// <param name="pourModification">False s'il n'est pas certain de modifier l'entité retournée.</param>
        /// <returns>Un groupe salarié DSN d'absence.</returns>
        public static IDSNGroupeSalarieAbsence GetDSNGroupeSalarieAbsence(Guid instanceId, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                return (IDSNGroupeSalarieAbsence)mainManager.GetFirstQueryInstanceCache(CstDSNGroupeSalarieAbsence.InstanceName, WhereEqualGuid("InstanceId", instanceId), null, null);
            }
            return (IDSNGroupeSalarieAbsence)mainManager.GetFirstQuery(CstDSNGroupeSalarieAbsence.InstanceName, WhereEqualGuid("InstanceId", instanceId), null, null);
        }

        /// <summary>
        /// Renvoi les groupes salariés d'absences correspondant à un groupe salarié de contrat de travail.
        /// </summary>
        /// <param name="groupeContratTravail">Identifiant du groupe salarié de contrat de travail.</param>
        /// <param name="mainManager">main manager.</param>
        /// <returns>Liste des groupes salariés d'absences.</returns>
        public static UbiList<IDSNGroupeSalarieAbsence> GetDSNGroupesSalarieAbsence(IDSNGroupeSalarieContratTravail groupeContratTravail, IPaieMainManager mainManager)
        {
            // The absence lines are those of the given contract line only, ordered by key. The
            // contract line must not be null, because its InstanceId is read directly.
            return mainManager.GetAllQuery<IDSNGroupeSalarieAbsence>(CstDSNGroupeSalarieAbsence.InstanceName, WhereEqualGuid(CstDSNGroupeSalarieAbsence.IdDSNGroupeSalarieContratTravail, groupeContratTravail.InstanceId), null, CstDSNGroupeSalarieAbsence.Cle);
        }

        /// <summary>
        /// Renvoi les groupes salariés de contrats de travail en fonction d'un identifiant DSNSalarieContratTravail.
        /// </summary>
        /// <param name="idDSNSalarieContratTravail">L'identifiant DSNSalarieContratTravail.</param>
        /// <param name="mainManager">Le main manager.</param>
        /// <returns>Liste des groupes salariés de contrats de travail.</returns>
        public static UbiList<IDSNGroupeSalarieContratTravail> GetDSNGroupesSalarieContratTravail(Guid idDSNSalarieContratTravail, IPaieMainManager mainManager)
        {
            // The query runs on the generic contract-group instance name and filters on the
            // pay-object id, not on the employee-group id.
            return mainManager.GetAllQuery<IDSNGroupeSalarieContratTravail>(CstDSNGroupeSalarieContrat.InstanceName, WhereEqualGuid(CstDSNGroupeSalarieContrat.IdObjetPaie, idDSNSalarieContratTravail), null, null);
        }

        /// <summary>
        /// Renvoi la ligne de rubrique de la déclaration sociale nominative en fonction de son groupe et de son numéro.
        /// </summary>
        /// <param name="idDsnGroupeParent">identifiant du groupe parent.</param>
        /// <param name="numero">Numéro de la rubrique</param>
        /// <param name="mainManager">main manager.</param>
        /// <param name="pourModification">False s'il n'est pas certain de modifier l'entité retournée.</param>
        /// <returns>Une rubrique DSN.</returns>
        public static IDSNRubrique GetDSNRubrique(Guid idDsnGroupeParent, string numero, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                // The heading is found from both its parent group and its number. If several rows
                // share them, only the first is returned.
                return (IDSNRubrique)mainManager.GetFirstQueryInstanceCache(CstDSNRubrique.InstanceName, WhereEqualGuid(CstDSNRubrique.IdGroupeParent, idDsnGroupeParent) + " and " + CstDSNRubrique.ScriptEgalNumero(numero), null, null);
            }
            return (IDSNRubrique)mainManager.GetFirstQuery(CstDSNRubrique.InstanceName, WhereEqualGuid(CstDSNRubrique.IdGroupeParent, idDsnGroupeParent) + " and " + CstDSNRubrique.ScriptEgalNumero(numero), null, null);
        }

        /// <summary>
        /// Renvoi les lignes de rubrique d'un groupe DSN.
        /// </summary>
        /// <param name="idDsnGroupeParent">identifiant du groupe parent.</param>
        /// <param name="mainManager">main manager.</param>
        /// <returns>Liste des rubriques d'un groupe DSN.</returns>
        public static UbiList<IDSNRubrique> GetDSNRubriques(Guid idDsnGroupeParent, IPaieMainManager mainManager)
        {
            // The result is not sorted, so the order of the headings is not guaranteed.
            return mainManager.GetAllQuery<IDSNRubrique>(CstDSNRubrique.InstanceName, WhereEqualGuid(CstDSNRubrique.IdGroupeParent, idDsnGroupeParent), null, null);
        }

        /// <summary>
        /// Renvoi la structure de base de la déclaration sociale nominative en fonction de son identifiant.
        /// </summary>
        /// <param name="id">Identifiant de l'entité</param>
        /// <param name="mainManager">main manager.</param>
        /// <param name="pourModification">True pour les objet en pourModification.</param>
        /// <returns>Une DSN.</returns>
        public static IDSNAncetre GetDSNAncetre(Guid id, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                // The lookup is made on the base DSN entity, so any nature of declaration can be
                // returned.
                return (IDSNAncetre)mainManager.GetFirstQueryInstanceCache(CstDSNAncetre.InstanceName, WhereEqualGuid(CstDSNAncetre.InstanceId, id), null, null);
            }

            return (IDSNAncetre)mainManager.GetFirstQuery(CstDSNAncetre.InstanceName, WhereEqualGuid(CstDSNAncetre.InstanceId, id), null, null);
        }

        /// <summary>
        /// Renvoi la structure de base de la déclaration sociale nominative en fonction de son ordre.
        /// </summary>
        /// <param name="numeroOrdre">Ordre de la DSN.</param>
        /// <param name="mainManager">main manager.</param>
        /// <param name="pourModification">False s'il n'est pas certain de modifier l'entité retournée.</param>
        /// <returns>Une DSN.</returns>
        public static IDSNAncetre GetDSNAncetre(long numeroOrdre, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                // The order number is not combined with any other criterion, so the first
                // declaration carrying that number is returned.
                return (IDSNAncetre)mainManager.GetFirstQueryInstanceCache(CstDSNAncetre.InstanceName, CstDSNAncetre.ScriptEgalNumeroOrdre(numeroOrdre), null, null);
            }

            return (IDSNAncetre)mainManager.GetFirstQuery(CstDSNAncetre.InstanceName, CstDSNAncetre.ScriptEgalNumeroOrdre(numeroOrdre), null, null);
        }

        /// <summary>
        /// Renvoi les DSN mensuelles. 
        /// </summary>
        /// <param name="filtre">Filtre.</param>
        /// <param name="dateDebut">Date de début de l'écran de suivi.</param>
        /// <param name="dateFin">Date de fin de l'écran de suivi.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="pourModification">True pour les objet en pourModification.</param>
        /// <returns>Liste des DSN mensuelles.</returns>
        public static UbiList<IDSNMensuelle> GetDSNMensuelles(DeclarationsHelper.FiltreEnum filtre, UbiDate dateDebut, UbiDate dateFin, IPaieMainManager mainManager, bool pourModification = false)
        {
            if (pourModification)
            {
                // The follow-up screen filter and the date range are turned into one condition.
                // Results are ordered with the most recent declaration date first.
                return mainManager.GetAllQueryInstanceCache<IDSNMensuelle>(CstDSNMensuelle.InstanceName, CstDSNAncetre.ScriptEgalFiltreSuivi(filtre, dateDebut, dateFin), null, "-" + CstDSNAncetre.Date);
            }

            return mainManager.GetAllQuery<IDSNMensuelle>(CstDSNMensuelle.InstanceName, CstDSNAncetre.ScriptEgalFiltreSuivi(filtre, dateDebut, dateFin), null, "-" + CstDSNAncetre.Date);
        }

        private static bool FiltrageSurDateEcheancePaiement(UbiDate dateDebut, UbiDate dateFin, SbfSqlParametrizedStatement requeteParammetree)
        {
            var filtrageDate = false;
            // Il faut être sûr que dateDebut et DateFin ont été renseignés, pour que le double "AND" se fasse bien.
            var requeteDate = string.Empty;
            // The date filter is added only when the start date renders to a non-empty string, so
            // a missing start leaves the range open at the bottom instead of comparing against an
            // empty value.
            if (!string.IsNullOrEmpty(dateDebut?.ToString()))
            {
                // The start bound is inclusive: an instalment whose due date equals dateDebut is
                // kept. The value goes through a SQL parameter on the statement, not into the
                // text.
                requeteDate = AddParameterSql(requeteParammetree, SqlOperator.GreaterOrEqual, CstVersementOpsDSN.EntiteModel.DateEcheancePaiementProperty, dateDebut);
                requeteParammetree.Text += requeteDate;
                filtrageDate = true;
            }

            // The end bound is handled on its own, so either date may be absent. With both absent,
            // nothing is written and the method returns false.
            if (!string.IsNullOrEmpty(dateFin?.ToString()))
            {
                // " AND " is written only when the start condition was already written. This keeps
                // the text valid whether one bound, both bounds, or neither is present.
                if (filtrageDate)
                {
                    requeteParammetree.Text += " AND ";
                }

                // The end bound is inclusive as well: with dateDebut and dateFin both set to the
                // same day, the instalments due on that day are kept.
                requeteDate = AddParameterSql(requeteParammetree, SqlOperator.LowerOrEqual, CstVersementOpsDSN.EntiteModel.DateEcheancePaiementProperty, dateFin);
                requeteParammetree.Text += requeteDate;
                filtrageDate = true;
            }

            // The return value tells the caller whether the statement text already holds a
            // condition, so the next predicate knows whether it must start with " AND ".
            return filtrageDate;
        }

        private static void FiltrageSurPeriodicite(string predicatSQLEnumCochesSurSelecteurMultiPeriodes, bool filtragePredicat, SbfSqlParametrizedStatement requeteParammetree)
        {
            // The joining " AND " depends only on whether a date condition was written before. The
            // periodicity clause always follows, so the connector never dangles at the end.
            if (filtragePredicat)
            {
                requeteParammetree.Text += " AND ";
            }

            // The predicate is pasted into the SQL text as it is, not passed as a parameter. It
            // must therefore already be a complete parenthesised list that can follow IN.
            if (predicatSQLEnumCochesSurSelecteurMultiPeriodes != string.Empty)
            {
                // The periodicity condition is the only clause here; the leading and trailing
                // spaces keep it from running into the text around it.
                requeteParammetree.Text += $" {CstVersementOpsDSN.Periodicite} IN {predicatSQLEnumCochesSurSelecteurMultiPeriodes} ";
            }
            else
                requeteParammetree.Text += " 0 = 1 ";
        }


        #region GetVersementsOpsDSN(...)
        /// <summary>
        /// Récupère les versements OPS de DSN en fonction des filtres.
        /// </summary>
        /// <param name="dateDebut">Date de début de l'écran de suivi</param>
        /// <param name="dateFin">Date de fin de l'écran de suivi.</param>
        /// <param name="predicatSQLEnumCochesSurSelecteurMultiPeriodes">String du predicat SQL existant en fonction de l'enum sélectionné</param>
        /// <param name="mainManager">MainManager</param>
        /// <param name="pourModification">True s'il y a pourModification, False sinon.</param>
        /// <returns>Les versements OPS de DSN en fonction du filtre sélectionnés.</returns>
        public static UbiList<IVersementOpsDSN> GetVersementsOpsDSN(UbiDate dateDebut, UbiDate dateFin, string predicatSQLEnumCochesSurSelecteurMultiPeriodes, IPaieMainManager mainManager, bool pourModification)
        {
            // The statement starts with empty text, and each filter helper appends to it in turn.
            // Because the helpers append, the date filter has to run before the periodicity
            // filter.
            var requeteParammetree = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);

            // The returned flag is passed to the periodicity filter below and decides whether "
            // AND " goes between the two conditions.
            var filtrageDate = FiltrageSurDateEcheancePaiement(dateDebut, dateFin, requeteParammetree);

            // This is always called, even with no dates, so the WHERE text is never empty. At the
            // very least it holds the periodicity condition or the always-false one.
            FiltrageSurPeriodicite(predicatSQLEnumCochesSurSelecteurMultiPeriodes, filtrageDate, requeteParammetree);

            if (pourModification)
            {
                // Results are sorted by payment due date, latest first (the "-" prefix). The
                // cached variant is used when the caller may modify the returned instances.
                return mainManager.GetAllQueryInstanceCache<IVersementOpsDSN>(CstVersementOpsDSN.InstanceName, null, requeteParammetree, "-" + CstVersementOpsDSN.DateEcheancePaiement);
            }

            return mainManager.GetAllQuery<IVersementOpsDSN>(CstVersementOpsDSN.InstanceName, null, requeteParammetree, "-" + CstVersementOpsDSN.DateEcheancePaiement);
        }

        #endregion

        /// <summary>
        /// Renvoi les DSN mensuelles à reprendre historiquement.
        /// </summary>
        /// <param name="idDsnReference">id de la DSN de référence.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="pourModification">True s'il y a pourModification, False sinon.</param>
        /// <returns>Liste des DSN mensuelles.</returns>
        public static UbiList<IDSNMensuelle> GetDSNMensuellesRepriseHistorique(Guid idDsnReference, IPaieMainManager mainManager, bool pourModification)
        {
            // This keeps only the monthly declarations flagged as historical takeovers that point
            // to the given reference declaration.
            var filtre = CstClasse.ScriptConcatene(CstDSNMensuelle.RepriseHistorique + "=true", " and ", WhereEqualGuid(CstDSNMensuelle.IdDSNReferenceReprise, idDsnReference));
            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<IDSNMensuelle>(CstDSNMensuelle.InstanceName, filtre, null, "-" + CstDSNAncetre.Date);
            }

            return mainManager.GetAllQuery<IDSNMensuelle>(CstDSNMensuelle.InstanceName, filtre, null, "-" + CstDSNAncetre.Date);
        }

        /// <summary>
        /// Renvoi les DSN mensuelles en fonction de ses critères.
        /// </summary>
        /// <param name="idEtablissement">id del'établissement.</param>
        /// <param name="periode">Période de la DSN.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="pourModification">True s'il y a pourModification, False sinon.</param>
        /// <returns>Liste des DSN mensuelles.</returns>
        public static UbiList<IDSNMensuelle> GetDSNMensuelles(Guid idEtablissement, UbiDate periode, IPaieMainManager mainManager, bool pourModification)
        {
            // Both the period date and the establishment must match. Several declarations can be
            // returned, for example when there are several orders or fractions.
            var filtre = CstClasse.ScriptConcatene(CstDSNMensuelle.ScriptEgalDate(periode), " and ", WhereEqualGuid(CstDSNMensuelle.IdEtablissement, idEtablissement));
            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<IDSNMensuelle>(CstDSNMensuelle.InstanceName, filtre, null, "-" + CstDSNAncetre.Date);
            }

            return mainManager.GetAllQuery<IDSNMensuelle>(CstDSNMensuelle.InstanceName, filtre, null, "-" + CstDSNAncetre.Date);
        }

        /// <summary>
        /// Renvoi la DSN mensuelle la plus récente pour un établissement donné et une régularisation PAS RAU ou non.
        /// </summary>
        /// <param name="idEtablissement">Id de l'établissement.</param>
        /// <param name="dsnPASRAU">Indique si c'est une régularisation PAS RAU ou non.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="pourModification">True s'il y a pourModification, False sinon.</param>
        /// <returns>Une IDSNMensuelle ou null</returns>
        public static IDSNMensuelle GetDSNMensuelleEtablissementPlusRecente(Guid idEtablissement, bool dsnPASRAU, IPaieMainManager mainManager, bool pourModification)
        {
            // The latest declaration is chosen by sorting on date in descending order and taking
            // the first element. The result is null when no declaration of monthly nature matches
            // the establishment and the PAS RAU flag.
            var filtre = CstClasse.ScriptConcatene(CstDSNAncetre.ScriptEgalNature(NatureDSN.DSNMensuelle), " and ", WhereEqualGuid(CstDSNMensuelle.IdEtablissement, idEtablissement), " and ", CstDSNMensuelle.ScriptEgalEstPASRAU(dsnPASRAU));
            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<IDSNMensuelle>(CstDSNMensuelle.InstanceName, filtre, null, "-" + CstDSNAncetre.Date).FirstElement;
            }

            return mainManager.GetAllQuery<IDSNMensuelle>(CstDSNMensuelle.InstanceName, filtre, null, "-" + CstDSNAncetre.Date).FirstElement;
        }

        /// <summary>
        /// Renvoi la DSN mensuelle en fonction de son identifiant.
        /// </summary>
        /// <param name="id">Identifiant de l'entité</param>
        /// <param name="mainManager">main manager.</param>
        /// <param name="pourModification">True s'il y a pourModification, False sinon.</param>
        /// <returns>Une DSN mensuelle.</returns>
        public static IDSNMensuelle GetDSNMensuelle(Guid id, IPaieMainManager mainManager, bool pourModification = false)
        {
            if (pourModification)
            {
                return (IDSNMensuelle)mainManager.GetFirstQueryInstanceCache(CstDSNMensuelle.InstanceName, WhereEqualGuid(CstDSNAncetre.InstanceId, id), null, null);
            }

            return (IDSNMensuelle)mainManager.GetFirstQuery(CstDSNMensuelle.InstanceName, WhereEqualGuid(CstDSNAncetre.InstanceId, id), null, null);
        }

        /// <summary>
        /// Renvoi la déclaration sociale nominative selon les critères fournis.
        /// </summary>
        /// <param name="natureDsn">La nature de la DSN AEM.</param>
        /// <param name="date">La date de la DSN AEM.</param>
        /// <param name="champDeclarationDsn">Le champ de déclaration de la DSNAEM.</param>
        /// <param name="idEtablissement">L'établissement concerné.</param>
        /// <param name="typeDeclaration">La déclaration associée au DSNAEM.</param>
        /// <param name="numeroOrdre">Le numéro d'ordre de la DSNAEM.</param>
        /// <param name="numeroFraction">Le numéro de fraction de la DSNAEM.</param>
        /// <param name="nombreFractions">Le nombre de fractions de la DSNAEM.</param>
        /// <param name="mainManager">Le main manager.</param>
        /// <param name="pourModification">True s'il y a pourModification, False sinon.</param>
        /// <returns>La DSN demandée.</returns>
        public static IDSNMensuelle GetDSNMensuelle(NatureDSN natureDsn, UbiDate date, ChampDeclarationDSN champDeclarationDsn, Guid idEtablissement, TypeDeclarationDSN typeDeclaration, long numeroOrdre, int numeroFraction, int nombreFractions, IPaieMainManager mainManager, bool pourModification)
        {
            // All eight criteria are required together. If more than one declaration still
            // matches, only the first is returned.
            var requeteString = CstClasse.ScriptConcatene(
                CstDSNAncetre.ScriptEgalNature(natureDsn), " and ",
                CstDSNMensuelle.ScriptEgalDate(date), " and ",
                WhereEqualGuid(CstDSNMensuelle.IdEtablissement, idEtablissement), " and ",
                CstDSNMensuelle.ScriptEgalTypeDeclaration(typeDeclaration), " and ",
                CstDSNMensuelle.ScriptEgalChampDeclaration(champDeclarationDsn), " and ",
                CstDSNAncetre.ScriptEgalNumeroOrdre(numeroOrdre), " and ",
                CstDSNMensuelle.ScriptEgalNumeroFraction(numeroFraction), " and ",
                CstDSNMensuelle.ScriptEgalNombreFraction(nombreFractions));

            if (pourModification)
            {
                return (IDSNMensuelle)mainManager.GetFirstQueryInstanceCache(CstDSNMensuelle.InstanceName, requeteString, null, null);
            }

            return (IDSNMensuelle)mainManager.GetFirstQuery(CstDSNMensuelle.InstanceName, requeteString, null, null);
        }
        /// <summary>
        /// Renvoi les arrêts de travail.
        /// </summary>
        /// <param name="filtre">Populatlion de salariés.</param>
        /// <param name="dateDebut">Date de début de l'écran de suivi.</param>
        /// <param name="dateFin">Date de fin de l'écran de suivi.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="pourModification">True s'il y a pourModification, False sinon.</param>
        /// <returns>Liste des arrêts de travail.</returns>
        public static UbiList<IDSNArretTravail> GetDSNArretsTravail(DeclarationsHelper.FiltreEnum filtre, UbiDate dateDebut, UbiDate dateFin, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<IDSNArretTravail>(CstDSNArretTravail.InstanceName, CstDSNAncetre.ScriptEgalFiltreSuivi(filtre, dateDebut, dateFin), null, "-" + CstDSNAncetre.Date);
            }

            return mainManager.GetAllQuery<IDSNArretTravail>(CstDSNArretTravail.InstanceName, CstDSNAncetre.ScriptEgalFiltreSuivi(filtre, dateDebut, dateFin), null, "-" + CstDSNAncetre.Date);
        }

        /// <summary>
        /// Renvoi l'arrêt de travail selon les critères fournis.
        /// </summary>
        /// <param name="nature">La nature de l'événement.</param>
        /// <param name="idArretTravail">L'id de l'arrêt de travail.</param>
        /// <param name="mainManager">Le main manager.</param>
        /// <param name="pourModification">True s'il y a pourModification, False sinon.</param>
        /// <returns>L'arrêt de travail demandé.</returns>
        public static IDSNArretTravail GetDSNArretTravail(NatureDSN nature, Guid idArretTravail, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                // The stoppage is matched on the employee event id that produced it, not on its
                // own InstanceId, and also on the nature.
                return (IDSNArretTravail)mainManager.GetFirstQueryInstanceCache(CstDSNArretTravail.InstanceName, CstClasse.ScriptConcatene(WhereEqualGuid(CstDSNSignalementAncetre.IdSalarieEvenementDSN, idArretTravail), " and ", CstDSNAncetre.ScriptEgalNature(nature)), null, null);
            }

            return (IDSNArretTravail)mainManager.GetFirstQuery(CstDSNArretTravail.InstanceName, CstClasse.ScriptConcatene(WhereEqualGuid(CstDSNSignalementAncetre.IdSalarieEvenementDSN, idArretTravail), " and ", CstDSNAncetre.ScriptEgalNature(nature)), null, null);
        }

        /// <summary>
        /// Renvoi les fins de contrat.
        /// </summary>
        /// <param name="filtre">Populatlion de salariés.</param>
        /// <param name="dateDebut">Date de début de l'écran de suivi.</param>
        /// <param name="dateFin">Date de fin de l'écran de suivi.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="pourModification">True s'il y a pourModification, False sinon.</param>
        /// <returns>Liste des fins de contrat.</returns>
        public static UbiList<IDSNFinContrat> GetDSNFinsContrat(DeclarationsHelper.FiltreEnum filtre, UbiDate dateDebut, UbiDate dateFin, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<IDSNFinContrat>(CstDSNFinContrat.InstanceName, CstDSNAncetre.ScriptEgalFiltreSuivi(filtre, dateDebut, dateFin), null, "-" + CstDSNAncetre.Date);
            }

            return mainManager.GetAllQuery<IDSNFinContrat>(CstDSNFinContrat.InstanceName, CstDSNAncetre.ScriptEgalFiltreSuivi(filtre, dateDebut, dateFin), null, "-" + CstDSNAncetre.Date);
        }

        /// <summary>
        /// Renvoi les amorçages des données variables.
        /// </summary>
        /// <param name="filtre">Populatlion de salariés.</param>
        /// <param name="dateDebut">Date de début de l'écran de suivi.</param>
        /// <param name="dateFin">Date de fin de l'écran de suivi.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="pourModification">True s'il y a pourModification, False sinon.</param>
        /// <returns>Liste des amorçages des données variables.</returns>
        public static UbiList<IDSNAmorcageDonneesVariables> GetDSNAmorcageDonneesVariables(DeclarationsHelper.FiltreEnum filtre, UbiDate dateDebut, UbiDate dateFin, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<IDSNAmorcageDonneesVariables>(CstDSNAmorcageDonneesVariables.InstanceName, CstDSNAncetre.ScriptEgalFiltreSuivi(filtre, dateDebut, dateFin), null, "-" + CstDSNAncetre.Date);
            }

            return mainManager.GetAllQuery<IDSNAmorcageDonneesVariables>(CstDSNAmorcageDonneesVariables.InstanceName, CstDSNAncetre.ScriptEgalFiltreSuivi(filtre, dateDebut, dateFin), null, "-" + CstDSNAncetre.Date);
        }

        /// <summary>
        /// Renvoi l'amorçage des données variables selon les critères fournis.
        /// </summary>
        /// <param name="nature">La nature de l'événement.</param>
        /// <param name="idAmorcage">L'id de l'amorçage des données variales.</param>
        /// <param name="mainManager">Le main manager.</param>
        /// <param name="pourModification">True s'il y a pourModification, False sinon.</param>
        /// <returns>L'amorçage des données variales demandé.</returns>
        public static IDSNAmorcageDonneesVariables GetDSNAmorcageDonneeVariable(NatureDSN nature, Guid idAmorcage, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                // As with work stoppages, the lookup uses the source employee event id together
                // with the nature of the declaration.
                return (IDSNAmorcageDonneesVariables)mainManager.GetFirstQueryInstanceCache(CstDSNAmorcageDonneesVariables.InstanceName, CstClasse.ScriptConcatene(WhereEqualGuid(CstDSNSignalementAncetre.IdSalarieEvenementDSN, idAmorcage), " and ", CstDSNAncetre.ScriptEgalNature(nature)), null, null);
            }

            return (IDSNAmorcageDonneesVariables)mainManager.GetFirstQuery(CstDSNAmorcageDonneesVariables.InstanceName, CstClasse.ScriptConcatene(WhereEqualGuid(CstDSNSignalementAncetre.IdSalarieEvenementDSN, idAmorcage), " and ", CstDSNAncetre.ScriptEgalNature(nature)), null, null);
        }
        /// <summary>
        /// Renvoi la fin de contrat selon les critères fournis.
        /// </summary>
        /// <param name="idFinContrat">L'id de la fin de contrat.</param>
        /// <param name="mainManager">Le main manager.</param>
        /// <param name="pourModification">True s'il y a pourModification, False sinon.</param>
        /// <returns>La fin de contrat demandée.</returns>
        public static IDSNFinContrat GetDSNFinContrat(Guid idFinContrat, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                // Only the source employee event id is used here, with no condition on nature.
                return (IDSNFinContrat)mainManager.GetFirstQueryInstanceCache(CstDSNFinContrat.InstanceName, WhereEqualGuid(CstDSNSignalementAncetre.IdSalarieEvenementDSN, idFinContrat), null, null);
            }

            return (IDSNFinContrat)mainManager.GetFirstQuery(CstDSNFinContrat.InstanceName, WhereEqualGuid(CstDSNSignalementAncetre.IdSalarieEvenementDSN, idFinContrat), null, null);
        }
    }

    #endregion PaieQueriesHelper

}
