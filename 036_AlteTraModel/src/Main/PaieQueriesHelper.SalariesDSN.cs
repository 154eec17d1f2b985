using AlteTra.Model.DeclarationDSN;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using AlteTra.Model.DeclarationDADSU;

namespace AlteTra.Model.Main
{
    public static partial class PaieQueriesHelper
    {
        #region Amorçage des données

        /// <summary>
        /// Retourne l'amorçage des données
        /// </summary>
        /// <param name="idAmorcageDonnees">L'identifiant de l'amorçage des données</param>
        /// <param name="mainManager">Le manager métier</param>
        /// <param name="pourModification">Flag indiquant si on veut obtenir l'instance au sein du cache pour modification</param>
        /// <returns>Retourne l'amorçage des données null si non trouve</returns>
        public static IDSNAmorcageDonneesVariables GetDSNAmorcageDonneesVariables(System.Guid idAmorcageDonnees, IPaieMainManager mainManager, bool pourModification)
        {
            // pourModification picks the source. When true, the instance comes from the editable
            // cache, so changes can be made on it; when false, a read-only query result is
            // returned. Every helper in this class follows this same pattern.
            if (pourModification)
            {
                // The lookup is by IdSalarieEvenementDSN from the shared ancestor constants, not
                // by InstanceId. So idAmorcageDonnees must be the event identifier carried by the
                // record.
                return (IDSNAmorcageDonneesVariables)mainManager.GetFirstQueryInstanceCache(CstDSNAmorcageDonneesVariables.InstanceName, WhereEqualGuid(CstDSNSignalementAncetre.IdSalarieEvenementDSN, idAmorcageDonnees), null);
            }
            else
            {
                return (IDSNAmorcageDonneesVariables)mainManager.GetFirstQuery(CstDSNAmorcageDonneesVariables.InstanceName, WhereEqualGuid(CstDSNSignalementAncetre.IdSalarieEvenementDSN, idAmorcageDonnees), null);
            }
        }

        #endregion

        #region Chômage sans rupture

        /// <summary>
        /// Retourne les chômages sans rupture 
        /// </summary>
        /// <param name="filtre">Type de filtre mensuel/evvénementiel ou aucun</param>
        /// <param name="dateDebut">Date de début.</param>
        /// <param name="dateFin">Date de fin</param>
        /// <param name="mainManager">Le manager métier</param>
        /// <param name="pourModification">Flag indiquant si on veut obtenir l'instance au sein du cache pour modification</param>
        /// <returns>Retourne toutes les chômages sans rupture de DSN. </returns>
        public static UbiList<IDSNChomageSansRupture> GetDSNChomagesSansRupture(Model.Declarations.DeclarationsHelper.FiltreEnum filtre, UbiDate dateDebut, UbiDate dateFin, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                // The "-" prefix sorts by Date in descending order, so the most recent
                // unemployment comes first.
                return mainManager.GetAllQueryInstanceCache<IDSNChomageSansRupture>(CstDSNChomageSansRupture.InstanceName, CstDSNAncetre.ScriptEgalFiltreSuivi(filtre, dateDebut, dateFin), null, "-" + CstDSNAncetre.Date);
            }
            else
            {
                return mainManager.GetAllQuery<IDSNChomageSansRupture>(CstDSNChomageSansRupture.InstanceName, CstDSNAncetre.ScriptEgalFiltreSuivi(filtre, dateDebut, dateFin), null, "-" + CstDSNAncetre.Date);
            }
        }

        /// <summary>
        /// Retourne le chômage sans rupture par son identifiant.
        /// </summary>
        /// <param name="idChomage">Identifiant.</param>
        /// <param name="mainManager">Manager métier.</param>
        /// <param name="pourModification">Flag indiquant si on veut obtenir l'instance au sein du cache pour modification</param>
        /// <returns>Retourne le chômage sans rupture trouvé sinon null.</returns>
        public static IDSNChomageSansRupture GetDSNChomageSansRupture(System.Guid idChomage, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                // This is the same lookup key as for the seeding record above: the event
                // identifier inherited from the ancestor signalement, not the instance Guid.
                return (IDSNChomageSansRupture)mainManager.GetFirstQueryInstanceCache(CstDSNChomageSansRupture.InstanceName, WhereEqualGuid(CstDSNSignalementAncetre.IdSalarieEvenementDSN, idChomage), null);
            }
            else
            {
                return (IDSNChomageSansRupture)mainManager.GetFirstQuery(CstDSNChomageSansRupture.InstanceName, WhereEqualGuid(CstDSNSignalementAncetre.IdSalarieEvenementDSN, idChomage), null);
            }
        }

        #endregion

        #region Contrat de travail

        /// <summary>
        /// Looks up a single contract by its business contract identifier (a string), as opposed to
        /// the Guid overload below, which matches the InstanceId. The first match is returned, or
        /// null when nothing matches.
        /// </summary>
        public static ISalarieContratTravailDSN GetSalarieContratTravailDSN(string idContratTravail, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                return (ISalarieContratTravailDSN)mainManager.GetFirstQueryInstanceCache(CstSalarieContratTravailDSN.InstanceName, CstSalarieContratTravailDSN.ScriptEgalIDContratTravail(idContratTravail), null);
            }
            else
            {
                return (ISalarieContratTravailDSN)mainManager.GetFirstQuery(CstSalarieContratTravailDSN.InstanceName, CstSalarieContratTravailDSN.ScriptEgalIDContratTravail(idContratTravail), null);
            }
        }

        /// <summary>
        /// Retourne le contrat de travail du salarié DADS Unifié DSN Par Id.
        /// </summary>
        public static ISalarieContratTravailDSN GetSalarieContratTravailDSN(System.Guid id, IPaieMainManager mainManager, bool pourModification = false)
        {
            if (pourModification)
            {
                return (ISalarieContratTravailDSN)mainManager.GetFirstQueryInstanceCache(CstSalarieContratTravailDSN.InstanceName, WhereEqualGuid("InstanceId", id), null);
            }
            else
            {
                return (ISalarieContratTravailDSN)mainManager.GetFirstQuery(CstSalarieContratTravailDSN.InstanceName, WhereEqualGuid("InstanceId", id), null);
            }
        }

        /// <summary>
        /// salarieDadsu must not be null, since its InstanceId is read directly. No sort order is
        /// passed, so the order of the returned contracts is not fixed here.
        /// </summary>
        public static UbiList<ISalarieContratTravailDSN> GetSalarieContratsTravailDSN(ISalarieDADSU salarieDadsu, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<ISalarieContratTravailDSN>(CstSalarieContratTravailDSN.InstanceName, WhereEqualGuid(CstSalarieContratTravailDSN.IdSalarieDADSU, salarieDadsu.InstanceId), null);
            }
            else
            {
                return mainManager.GetAllQuery<ISalarieContratTravailDSN>(CstSalarieContratTravailDSN.InstanceName, WhereEqualGuid(CstSalarieContratTravailDSN.IdSalarieDADSU, salarieDadsu.InstanceId), null);
            }
        }

        /// <summary>
        /// Retourne les contrats de travail d'un salarié, d'une certaine date de rupture. 
        /// En premier les contrats ayant la date de rupture, si rien trouvé on cherche des contrats présents à la date de rupture.
        /// </summary>
        public static UbiList<ISalarieContratTravailDSN> GetSalarieContratsTravailDSNContenantDateRupture(ISalarieDADSU salarieDadsu, UbiDate dateRupture, IPaieMainManager mainManager, bool pourModification)
        {
            // Two-step lookup: contracts whose rupture date equals dateRupture come first; only
            // when none match does the method fall back to contracts whose date range contains
            // dateRupture. Both steps filter on the same employee and sort by DateDebut, so
            // callers get the same ordering whichever step answers.
            SbfSqlParametrizedStatement query = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);
            // Values go in as query parameters through AddParameterSql, not concatenated into the
            // text. This lets the date and Guid be compared with their own types and not depend on
            // string formatting.
            string clause = AddParameterSql(query, SqlOperator.Equal, CstSalarieContratTravailDSN.EntiteModel.IdSalarieDADSUProperty, salarieDadsu.InstanceId);
            query.Text = clause + " and " + AddParameterSql(query, SqlOperator.Equal, CstSalarieContratTravailDSN.EntiteModel.DateRuptureProperty, dateRupture);

            UbiList<ISalarieContratTravailDSN> lst;
            if (pourModification)
            {
                lst = mainManager.GetAllQueryInstanceCache<ISalarieContratTravailDSN>(CstSalarieContratTravailDSN.InstanceName, null, query, CstSalarieContratTravailDSN.DateDebut);
            }
            else
            {
                lst = mainManager.GetAllQuery<ISalarieContratTravailDSN>(CstSalarieContratTravailDSN.InstanceName, null, query, CstSalarieContratTravailDSN.DateDebut);
            }

            // An empty first result is the only trigger for the fallback. If any contract carries
            // the exact rupture date, contracts merely covering that date are never returned, even
            // when they exist.
            if (lst.Count > 0)
            {
                return lst;
            }

            // A new statement is created instead of reusing the first one, so the second query
            // starts with no parameters left over from the first.
            query = SbfSqlParametrizedStatement.Create((SbfBaseMainManager)mainManager);
            // Range test: start date <= dateRupture <= planned end date, both bounds inclusive.
            // IsNullSql is given dateRupture as the replacement value, so a missing start or
            // planned end date passes its side of the test. For example, a contract from
            // 2020-01-01 with no planned end matches a rupture on 2023-06-30. The same dateRupture
            // parameter ({1}) is used on both sides of the range.
            query.Text = AddParameterSql(query, SqlOperator.Equal, CstSalarieContratTravailDSN.EntiteModel.IdSalarieDADSUProperty, salarieDadsu.InstanceId)
                      + string.Format(" and {0} <= {1} and {2} >= {1}", IsNullSql(query, CstSalarieContratTravailDSN.EntiteModel.DateDebutProperty, dateRupture), query.AddParameter(CstSalarieContratTravailDSN.EntiteModel.DateDebutProperty, dateRupture), IsNullSql(query, CstSalarieContratTravailDSN.EntiteModel.DateFinPrevisionnelleProperty, dateRupture));
            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<ISalarieContratTravailDSN>(CstSalarieContratTravailDSN.InstanceName, null, query, CstSalarieContratTravailDSN.DateDebut);
            }
            else
            {
                return mainManager.GetAllQuery<ISalarieContratTravailDSN>(CstSalarieContratTravailDSN.InstanceName, null, query, CstSalarieContratTravailDSN.DateDebut);
            }
        }

        /// <summary>
        /// Retourne les contrats de travail des salairés à une date en particulier.
        /// </summary>
        public static UbiList<ISalarieContratTravailDSN> GetSalarieContratsTravailDSNPresentAtDate(UbiDate datePresence, IPaieMainManager mainManager)
        {
            // The result is sorted by employee identifier, so the contracts of one employee sit
            // next to each other. This is the read-only version only; there is no cache variant.
            return mainManager.GetAllQuery<ISalarieContratTravailDSN>(CstSalarieContratTravailDSN.InstanceName, CstSalarieContratTravailDSN.ScriptDatePresence(datePresence), null, CstSalarieContratTravailDSN.IdSalarieDADSU);
        }

        /// <summary>
        /// Retourne les contrats de travail d'un salarié à une date en particulier.
        /// </summary>
        public static UbiList<ISalarieContratTravailDSN> GetSalarieContratsTravailDSNPresentAtDate(ISalarieDADSU salarieDadsu, UbiDate datePresence, IPaieMainManager mainManager)
        {
            string whereEqualGuid = WhereEqualGuid(CstSalarieContratTravailDSN.IdSalarieDADSU, salarieDadsu.InstanceId);
            string script = CstSalarieContratTravailDSN.ScriptDatePresence(datePresence);
            // The employee filter and the presence-date filter are joined with "and", so both must
            // hold.
            string filtre = CstClasse.ScriptConcatene(whereEqualGuid, " and ", script);
            return mainManager.GetAllQuery<ISalarieContratTravailDSN>(CstSalarieContratTravailDSN.InstanceName, filtre, null, CstSalarieContratTravailDSN.IdSalarieDADSU);
        }

        /// <summary>
        /// Retourne les historiques de paramètre de période pour le contrat de travail DSN.
        /// </summary>
        /// <param name="salarieContratTravailDSN">Contrat de travail DSN.</param>
        /// <param name="mainManager">Manager métier.</param>
        /// <returns>Retourne les historiques de paramètre de période pour le contrat de travail DSN.</returns>
        public static UbiList<ISalarieContratTravailDSNHistorique> GetSalarieContratTravailDSNHistoriques(ISalarieContratTravailDSN salarieContratTravailDSN, IPaieMainManager mainManager)
        {
            // History entries are joined through IdObjetPaie and sorted by DateFinValidite
            // ascending.
            return mainManager.GetAllQuery<ISalarieContratTravailDSNHistorique>(CstSalarieContratTravailHistorique.InstanceName, WhereEqualGuid(CstSalarieContratTravailHistorique.IdObjetPaie, salarieContratTravailDSN.InstanceId), null, CstSalarieContratTravailHistorique.DateFinValidite);
        }

        /// <summary>
        /// Retourne l'entité pénibilité pour le contrat de travail DSN.
        /// </summary>
        /// <param name="salarieContratTravailDSN">Contrat de travail DSN.</param>
        /// <param name="mainManager">Manager métier.</param>
        /// <returns>Retourne les pénibilités du contrat de travail DSN.</returns>
        public static UbiList<ISalarieContratTravailDSNPenibilite> GetSalarieContratTravailDSNPenibilites(ISalarieContratTravailDSN salarieContratTravailDSN, IPaieMainManager mainManager)
        {
            return mainManager.GetAllQuery<ISalarieContratTravailDSNPenibilite>(CstSalarieContratTravailPenibilite.InstanceName, WhereEqualGuid(CstSalarieContratTravailPenibilite.IdContratDSN, salarieContratTravailDSN.InstanceId), null);
        }

        #endregion

        #region Arrêt de travail

        /// <summary>
        /// Retourne l'arret de travail DSN Par Id
        /// </summary>
        public static ISalarieArretTravailDSN GetSalarieArretTravailDSN(System.Guid id, IPaieMainManager mainManager, bool pourModification = false)
        {
            if (pourModification)
            {
                return (ISalarieArretTravailDSN)mainManager.GetFirstQueryInstanceCache(CstSalarieArretTravailDSN.InstanceName, WhereEqualGuid("InstanceId", id), null);
            }
            else
            {
                return (ISalarieArretTravailDSN)mainManager.GetFirstQuery(CstSalarieArretTravailDSN.InstanceName, WhereEqualGuid("InstanceId", id), null);
            }
        }

        /// <summary>
        /// Retourne l'arret de travail DSN par identifiant d'arrêt de travail
        /// </summary>
        public static ISalarieArretTravailDSN GetSalarieArretTravailDSN(string idArretTravail, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                return (ISalarieArretTravailDSN)mainManager.GetFirstQueryInstanceCache(CstSalarieArretTravailDSN.InstanceName, CstSalarieArretTravailDSN.ScriptEgalIDArretTravail(idArretTravail), null);
            }
            else
            {
                return (ISalarieArretTravailDSN)mainManager.GetFirstQuery(CstSalarieArretTravailDSN.InstanceName, CstSalarieArretTravailDSN.ScriptEgalIDArretTravail(idArretTravail), null);
            }
        }

        /// <summary>
        /// Retourne l'arret de travail DSN par son identifiant unique arrêt
        /// </summary>
        /// <param name="pourModification">Flag indiquant si on veut obtenir l'instance au sein du cache pour modification</param>
        public static ISalarieArretTravailDSN GetSalarieArretTravailDSNIdUnique(System.Guid idUniqueArretTravail, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                return (ISalarieArretTravailDSN)mainManager.GetFirstQueryInstanceCache(CstSalarieArretTravailDSN.InstanceName, CstSalarieArretTravailDSN.ScriptEgalIdUniqueArretTravail(idUniqueArretTravail), null);
            }
            else
            {
                return (ISalarieArretTravailDSN)mainManager.GetFirstQuery(CstSalarieArretTravailDSN.InstanceName, CstSalarieArretTravailDSN.ScriptEgalIdUniqueArretTravail(idUniqueArretTravail), null);
            }
        }

        /// <summary>
        /// Retourne l'arret de travail DSN prolongé par id de l'arrêt.
        /// </summary>
        /// <param name="id">Guid de l'arrêt.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="pourModification">Flag indiquant si on veut obtenir l'instance au sein du cache pour modification</param>
        /// <returns>Retourne l'arret de travail DSN prolongé par id de l'arrêt.</returns>
        public static ISalarieArretTravailDSN GetSalarieArretTravailDSNProlongation(System.Guid id, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                // Finds the stoppage whose predecessor link points at id, meaning the extension of
                // that stoppage. If several records share the same predecessor, only the first one
                // found is returned.
                return (ISalarieArretTravailDSN)mainManager.GetFirstQueryInstanceCache(CstSalarieArretTravailDSN.InstanceName, WhereEqualGuid(CstSalarieArretTravailDSN.IdSalarieArretTravailDSNPrecedent, id), null);
            }
            else
            {
                return (ISalarieArretTravailDSN)mainManager.GetFirstQuery(CstSalarieArretTravailDSN.InstanceName, WhereEqualGuid(CstSalarieArretTravailDSN.IdSalarieArretTravailDSNPrecedent, id), null);
            }
        }

        /// <summary>
        /// Retourne les arrêts de travail des salariés pour une période
        /// </summary>
        /// <param name="pourModification">Flag indiquant si on veut obtenir l'instance au sein du cache pour modification</param>
        public static UbiList<ISalarieArretTravailDSN> GetSalariesArretsTravailDSN(UbiDate periodeDebut, UbiDate periodeFin, IPaieMainManager mainManager, bool pourModification)
        {
            // The period filter works on the planned end date. The results are sorted by that date
            // in descending order, latest first.
            string filtreScript = CstSalarieArretTravailDSN.ScriptPeriodeDateFinPrevisionnelle(periodeDebut, periodeFin);
            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<ISalarieArretTravailDSN>(CstSalarieArretTravailDSN.InstanceName, filtreScript, null, "-" + CstSalarieArretTravailDSN.DateFinPrevisionnelle);
            }
            else
            {
                return mainManager.GetAllQuery<ISalarieArretTravailDSN>(CstSalarieArretTravailDSN.InstanceName, filtreScript, null, "-" + CstSalarieArretTravailDSN.DateFinPrevisionnelle);
            }
        }

        /// <summary>
        /// Retourne les arrêts de travail DSN pour un salarié DADS-U
        /// </summary>
        /// <param name="idSalarieDadsu">Id salarié DADS-U</param>
        /// <param name="mainManager">Main Manager</param>
        /// <param name="pourModification">Flag indiquant si on veut obtenir l'instance au sein du cache pour modification</param>
        public static UbiList<ISalarieArretTravailDSN> GetSalarieArretsTravailDSN(System.Guid idSalarieDadsu, IPaieMainManager mainManager, bool pourModification)
        {
            string filtreScript = WhereEqualGuid(CstSalarieArretTravailDSN.IdSalarieDADSU, idSalarieDadsu);
            if (pourModification)
            {
                // No sort order is passed, so the order of the stoppages is not fixed here.
                return mainManager.GetAllQueryInstanceCache<ISalarieArretTravailDSN>(CstSalarieArretTravailDSN.InstanceName, filtreScript, null, null);
            }
            else
            {
                return mainManager.GetAllQuery<ISalarieArretTravailDSN>(CstSalarieArretTravailDSN.InstanceName, filtreScript, null, null);
            }
        }

        /// <summary>
        /// Retourne tous les arrêts de travail DSN
        /// </summary>
        /// <param name="pourModification">Flag indiquant si on veut obtenir l'instance au sein du cache pour modification</param>
        public static UbiList<ISalarieArretTravailDSN> GetAllSalariesArretsTravailDSN(IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                // No filter at all: every stoppage record is loaded. On the cache path, all of
                // them end up in the editable cache.
                return mainManager.GetAllQueryInstanceCache<ISalarieArretTravailDSN>(CstSalarieArretTravailDSN.InstanceName, null, null, null);
            }
            else
            {
                return mainManager.GetAllQuery<ISalarieArretTravailDSN>(CstSalarieArretTravailDSN.InstanceName, null, null, null);
            }
        }

        #endregion

        #region Fin de contrat

        /// <summary>
        /// Retourne les fins de contrat DSN
        /// </summary>
        /// <param name="idSalarieDadsu">Id de Salarie DADS-U.</param>
        /// <param name="mainManager">Main Manager.</param>
        /// <param name="pourModification">Flag indiquant si on veut obtenir l'instance au sein du cache pour modification.</param>
        public static UbiList<ISalarieFinContratDSN> GetSalarieFinContratDSNList(System.Guid idSalarieDadsu, IPaieMainManager mainManager, bool pourModification)
        {
            // The column name is written as a literal here, unlike the other helpers, which use
            // constants. It has to stay in line with the entity's property name.
            string filtreScript = WhereEqualGuid("IdSalarieDadsu", idSalarieDadsu);
            if (pourModification)
            {
                return mainManager.GetAllQueryInstanceCache<ISalarieFinContratDSN>(CstSalarieFinContratDSN.InstanceName, filtreScript, null, null);
            }
            else
            {
                return mainManager.GetAllQuery<ISalarieFinContratDSN>(CstSalarieFinContratDSN.InstanceName, filtreScript, null, null);
            }
        }

        /// <summary>
        /// Retourne l'entité fin de contrat DSN par id.
        /// </summary>
        /// <param name="id">Id fin de contrat.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="pourModification">Flag indiquant si on veut obtenir l'instance au sein du cache pour modification</param>
        public static ISalarieFinContratDSN GetSalarieFinContratDSN(System.Guid id, IPaieMainManager mainManager, bool pourModification = false)
        {
            if (pourModification)
            {
                return (ISalarieFinContratDSN)mainManager.GetFirstQueryInstanceCache(CstSalarieFinContratDSN.InstanceName, WhereEqualGuid("InstanceId", id), null);
            }
            else
            {
                return (ISalarieFinContratDSN)mainManager.GetFirstQuery(CstSalarieFinContratDSN.InstanceName, WhereEqualGuid("InstanceId", id), null);
            }
        }

        /// <summary>
        /// Retourne l'entité fin de contrat DSN par contrat de travail.
        /// </summary>
        /// <param name="idSalarieContratTravailDSN">Id contrat de travail.</param>
        /// <param name="mainManager">Main manager.</param>
        /// <param name="pourModification">Flag indiquant si on veut obtenir l'instance au sein du cache pour modification</param>
        public static ISalarieFinContratDSN GetSalarieFinContratDSNByContratTravail(System.Guid idSalarieContratTravailDSN, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                // One end-of-contract record is expected per contract; if there are several, only
                // the first one found is returned.
                return (ISalarieFinContratDSN)mainManager.GetFirstQueryInstanceCache(CstSalarieFinContratDSN.InstanceName, WhereEqualGuid(CstSalarieFinContratDSN.IdSalarieContratTravailDSN, idSalarieContratTravailDSN), null);
            }
            else
            {
                return (ISalarieFinContratDSN)mainManager.GetFirstQuery(CstSalarieFinContratDSN.InstanceName, WhereEqualGuid(CstSalarieFinContratDSN.IdSalarieContratTravailDSN, idSalarieContratTravailDSN), null);
            }
        }

        #endregion

        #region Amorçage des données

        /// <summary>
        /// Retourne l'entité amorçage de données DSN par id.
        /// </summary>
        /// <param name="id">Identifiant de l'amorçage.</param>
        /// <param name="mainManager">Le manager métier.</param>
        /// <param name="pourModification">Flag indiquant si on veut obtenir l'instance au sein du cache pour modification.</param>
        public static ISalarieAmorcageDonneesVariablesDSN GetSalarieAmorcageDonneesDSN(System.Guid id, IPaieMainManager mainManager, bool pourModification = false)
        {
            if (pourModification)
            {
                return (ISalarieAmorcageDonneesVariablesDSN)mainManager.GetFirstQueryInstanceCache(CstSalarieAmorcageDonneesDSN.InstanceName, WhereEqualGuid("InstanceId", id), null);
            }
            else
            {
                return (ISalarieAmorcageDonneesVariablesDSN)mainManager.GetFirstQuery(CstSalarieAmorcageDonneesDSN.InstanceName, WhereEqualGuid("InstanceId", id), null);
            }
        }

        /// <summary>
        /// Retourne l'entité amorçage de données DSN par salarié.
        /// </summary>
        /// <param name="idSalarieDadsu">Id salarié.</param>
        /// <param name="mainManager">Le manager métier.</param>
        /// <param name="pourModification">Flag indiquant si on veut obtenir l'instance au sein du cache pour modification.</param>
        public static ISalarieAmorcageDonneesVariablesDSN GetSalarieAmorcageDonneesDSNBySalarie(System.Guid idSalarieDadsu, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                // This returns the first seeding record for the employee, whatever its date or
                // nature. Use the date-and-nature overload below to target a specific one.
                return (ISalarieAmorcageDonneesVariablesDSN)mainManager.GetFirstQueryInstanceCache(CstSalarieAmorcageDonneesDSN.InstanceName, WhereEqualGuid(CstSalarieAmorcageDonneesDSN.IdSalarieDadsuAmorcageDSN, idSalarieDadsu), null);
            }
            else
            {
                return (ISalarieAmorcageDonneesVariablesDSN)mainManager.GetFirstQuery(CstSalarieAmorcageDonneesDSN.InstanceName, WhereEqualGuid(CstSalarieAmorcageDonneesDSN.IdSalarieDadsuAmorcageDSN, idSalarieDadsu), null);
            }
        }

        /// <summary>
        /// Retourne l'entité amorçage de données DSN par salarié.
        /// </summary>
        /// <param name="idSalarieDadsu">Id salarié.</param>
        /// <param name="dateEvenement">La date d'événement.</param>
        /// <param name="nature">La nature de l'amorçage de données</param>
        /// <param name="mainManager">Le manager métier.</param>
        /// <param name="pourModification">Flag indiquant si on veut obtenir l'instance au sein du cache pour modification.</param>
        public static ISalarieAmorcageDonneesVariablesDSN GetSalarieAmorcageDonneesDSNBySalarieDate(System.Guid idSalarieDadsu, UbiDate dateEvenement, NatureAmorcageDonneesDSN nature, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                return (ISalarieAmorcageDonneesVariablesDSN)mainManager.GetFirstQueryInstanceCache(CstSalarieAmorcageDonneesDSN.InstanceName, CstSalarieAmorcageDonneesDSN.ScriptIdSalarieDateNature(idSalarieDadsu, dateEvenement, nature), null);
            }
            else
            {
                return (ISalarieAmorcageDonneesVariablesDSN)mainManager.GetFirstQuery(CstSalarieAmorcageDonneesDSN.InstanceName, CstSalarieAmorcageDonneesDSN.ScriptIdSalarieDateNature(idSalarieDadsu, dateEvenement, nature), null);
            }
        }

        #endregion

        #region Chomage Sans Rupture

        /// <summary>
        /// Retourne l'entité chômage sans rupture DSN par id de chômage.
        /// </summary>
        /// <param name="idChomage">Id du chômage sans rupture</param>
        /// <param name="mainManager">Le manager métier</param>
        /// <param name="pourModification">Flag indiquant si on veut obtenir l'instance au sein du cache pour modification</param>
        public static ISalarieChomageSansRuptureDSN GetSalarieChomageSansRuptureDSN(string idChomage, IPaieMainManager mainManager, bool pourModification)
        {
            if (pourModification)
            {
                return (ISalarieChomageSansRuptureDSN)mainManager.GetFirstQueryInstanceCache(CstSalarieChomageSansRuptureDSN.InstanceName, CstSalarieChomageSansRuptureDSN.ScriptEgalIDChomage(idChomage), null);
            }
            else
            {
                return (ISalarieChomageSansRuptureDSN)mainManager.GetFirstQuery(CstSalarieChomageSansRuptureDSN.InstanceName, CstSalarieChomageSansRuptureDSN.ScriptEgalIDChomage(idChomage), null);
            }
        }

        /// <summary>
        /// Retourne l'entité chômage sans rupture DSN par id.
        /// </summary>
        /// <param name="id">Identifiant.</param>
        /// <param name="mainManager">Le manager métier.</param>
        /// <param name="pourModification">Flag indiquant si on veut obtenir l'instance au sein du cache pour modification.</param>
        public static ISalarieChomageSansRuptureDSN GetSalarieChomageSansRuptureDSN(System.Guid id, IPaieMainManager mainManager, bool pourModification = false)
        {
            if (pourModification)
            {
                return (ISalarieChomageSansRuptureDSN)mainManager.GetFirstQueryInstanceCache(CstSalarieChomageSansRuptureDSN.InstanceName, WhereEqualGuid("InstanceId", id), null);
            }
            else
            {
                return (ISalarieChomageSansRuptureDSN)mainManager.GetFirstQuery(CstSalarieChomageSansRuptureDSN.InstanceName, WhereEqualGuid("InstanceId", id), null);
            }
        }

        /// <summary>
        /// Retourne les chômages sans rupture  des salariés pour une période.
        /// </summary>
        /// <param name="periodeDebut">Date de début de la période</param>
        /// <param name="periodeFin">Date de fin de la période</param>
        /// <param name="mainManager">Le manager métier</param>
        /// <param name="pourModification">Flag indiquant si on veut obtenir l'instance au sein du cache pour modification</param>
        public static UbiList<ISalarieChomageSansRuptureDSN> GetSalarieChomageSansRuptureDSN(UbiDate periodeDebut, UbiDate periodeFin, IPaieMainManager mainManager, bool pourModification)
        {
            // When either bound is null, no filter is applied, and every partial-unemployment
            // record is returned.
            string filtreScript = null;
            if (periodeDebut != null && periodeFin != null)
            {
                filtreScript = CstSalarieChomageSansRuptureDSN.ScriptPeriodeDate(periodeDebut, periodeFin);
            }

            if (pourModification)
            {
                // This call uses the overload without a sort argument, so the order of the results
                // is not fixed here.
                return mainManager.GetAllQueryInstanceCache<ISalarieChomageSansRuptureDSN>(CstSalarieChomageSansRuptureDSN.InstanceName, filtreScript, null);
            }
            else
            {
                return mainManager.GetAllQuery<ISalarieChomageSansRuptureDSN>(CstSalarieChomageSansRuptureDSN.InstanceName, filtreScript, null);
            }

        }

        #endregion
    }
}
