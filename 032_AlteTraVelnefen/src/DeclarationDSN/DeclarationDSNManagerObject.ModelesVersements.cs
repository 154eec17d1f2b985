/*
 * Gives the manager typed reads and deletes for DSN declaration records. Each accessor passes a
 * model collection property, a model's primary key or one of its indexes to the inherited
 * GetAllInstances, GetInstanceFromPK, GetInstanceFromIndex or GetInstancesFromIndex, then casts
 * the untyped result to the matching interface or UbiList. Most list reads come as a pair: one
 * overload takes an SbfQueryContext and one does not, and suchThat, distinctOn and sortedBy are
 * forwarded untouched. Each delete asserts a non-null argument, then hands it to the inherited
 * Delete with the caller's error container. GetVersementOpsDSNByDSNMensuelleId is the only method
 * with its own logic: it fetches payments through PaieQueriesHelper and then removes, in memory,
 * those whose monthly DSN fails the PASRAU and payment-type tests.
 */
using AlteTra.Velnefen.Main;
using System;
using System.Linq;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Velnefen.DeclarationDSN
{
    public sealed partial class DeclarationDSNManagerObject : PaieManagerObject, IDeclarationDSNManager, Valdera.Kernel.Meta.UbiManager
    {
        #region SalarieContratTravailDSNHistorique
        /// <summary>
        /// This region offers only the query-context form with filter, distinct and sort strings.
        /// The context comes first, then the collection property, then the three strings in the
        /// same order as the parameters.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNHistorique>
            GetSalarieContratTravailDSNHistoriques(Valdera.Kernel.Meta.SbfQueryContext queryContext,
                string suchThat, string distinctOn, string sortedBy)
        {
            // The explicit cast throws InvalidCastException if the returned object is not this
            // UbiList type. A null result passes through a reference cast as null.
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNHistorique>)(this.GetAllInstances((queryContext), (this.Model.ColSalarieContratTravailDSNHistoriqueProperty), suchThat, distinctOn, sortedBy)));
        }
        #endregion

        #region IdentifiantEnvoi
        /// <summary>
        /// Only the collection property goes to GetAllInstances, with no context and no filter
        /// strings. The next overload is the same call with a query context placed first.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi>
            GetAllIdentifiantEnvois()
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi>)(this.GetAllInstances((this.Model.ColIdentifiantEnvoiProperty))));
        }

        /// <summary>
        /// The caller's query context is forwarded as is, ahead of the collection property, so its
        /// settings govern this read.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi>
            GetAllIdentifiantEnvois(Valdera.Kernel.Meta.SbfQueryContext queryContext)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi>)(this.GetAllInstances((queryContext), (this.Model.ColIdentifiantEnvoiProperty))));
        }
        /// <summary>
        /// Reads one IdentifiantEnvoi by its Guid primary key through IdentifiantEnvoiModel. If the
        /// lookup yields null, the reference cast keeps it null, so callers must check before
        /// dereferencing.
        /// </summary>
        public AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi
            GetIdentifiantEnvoi(System.Guid instanceId)
        {
            return ((AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi)(this.GetInstanceFromPK(Model.IdentifiantEnvoiModel, instanceId)));
        }
        /// <summary>
        /// This is the context-free filtered read. The three strings go to GetAllInstances exactly
        /// as received and in parameter order, with no validation or defaulting here.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi>
            GetIdentifiantEnvois(string suchThat, string distinctOn, 
                string sortedBy)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi>)(this.GetAllInstances((this.Model.ColIdentifiantEnvoiProperty), suchThat, distinctOn, sortedBy)));
        }

        /// <summary>
        /// This is the same filtered read as the overload above, with the query context inserted as
        /// the first argument to GetAllInstances.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi>
            GetIdentifiantEnvois(Valdera.Kernel.Meta.SbfQueryContext queryContext,
                string suchThat, string distinctOn, string sortedBy)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi>)(this.GetAllInstances((queryContext), (this.Model.ColIdentifiantEnvoiProperty), suchThat, distinctOn, sortedBy)));
        }
        /// <summary>
        /// The result is a list because GetInstancesFromIndex is used, so several IdentifiantEnvoi
        /// records can share one ancestor DSN id. The Guid is the only index value supplied.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi>
            GetIdentifiantEnvoiByIdxInstanceIdDSNAncetre(System.Guid instanceIdDSN)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi>)(this.GetInstancesFromIndex((this.Model.IdentifiantEnvoiModel.IdxInstanceIdDSNAncetreIndex), instanceIdDSN)));
        }

        /// <summary>
        /// This is the context form of the ancestor-index read. The index and its key are set on
        /// the caller's context instead of being passed as separate arguments.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi>
            GetIdentifiantEnvoiByIdxInstanceIdDSNAncetre(Valdera.Kernel.Meta.SbfQueryContext queryContext,
                System.Guid instanceIdDSN)
        {
            // SetIndexToQuery names the index and SetValuesForIndex supplies the Guid. The object
            // returned by that chain is what GetInstancesFromIndex receives, so the two calls must
            // stay in this order.
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi>)(this.GetInstancesFromIndex((queryContext).SetIndexToQuery((this.Model.IdentifiantEnvoiModel.IdxInstanceIdDSNAncetreIndex)).SetValuesForIndex(instanceIdDSN))));
        }
        #endregion

        #region SalarieContratTravailDSNPenibilite
        /// <summary>
        /// This region has the penibilite reads: all instances, filtered lists, and single lookups
        /// by primary key or by the three-part secondary key.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNPenibilite>
            GetAllSalarieContratTravailDSNPenibilites()
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNPenibilite>)(this.GetAllInstances((this.Model.ColSalarieContratTravailDSNPenibiliteProperty))));
        }

        /// <summary>
        /// This overload takes a query context and passes it ahead of the collection property.
        /// Otherwise it matches the parameterless overload above.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNPenibilite>
            GetAllSalarieContratTravailDSNPenibilites(Valdera.Kernel.Meta.SbfQueryContext queryContext)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNPenibilite>)(this.GetAllInstances((queryContext), (this.Model.ColSalarieContratTravailDSNPenibiliteProperty))));
        }
        /// <summary>
        /// Reads one penibilite record by its Guid primary key. A null from GetInstanceFromPK stays
        /// null after the cast.
        /// </summary>
        public AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNPenibilite
            GetSalarieContratTravailDSNPenibiliteByPK(System.Guid instanceId)
        {
            return ((AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNPenibilite)(this.GetInstanceFromPK(Model.SalarieContratTravailDSNPenibiliteModel, instanceId)));
        }
        /// <summary>
        /// The filter, distinct and sort strings are forwarded unchanged to GetAllInstances after
        /// the collection property.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNPenibilite>
            GetSalarieContratTravailDSNPenibilites(string suchThat, string distinctOn, string sortedBy)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNPenibilite>)(this.GetAllInstances((this.Model.ColSalarieContratTravailDSNPenibiliteProperty), suchThat, distinctOn, sortedBy)));
        }

        /// <summary>
        /// This is the same filtered read with the caller's query context first.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNPenibilite>
            GetSalarieContratTravailDSNPenibilites(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNPenibilite>)(this.GetAllInstances((queryContext), (this.Model.ColSalarieContratTravailDSNPenibiliteProperty), suchThat, distinctOn, sortedBy)));
        }
        /// <summary>
        /// Reads at most one record for a contract, a year and a penibilite factor, since
        /// GetInstanceFromIndex returns a single object.
        /// </summary>
        public AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNPenibilite
            GetSalarieContratTravailDSNPenibiliteBySK(System.Guid iDContratDSN, Valdera.Kernel.DateTime.UbiDate annee, string facteurPenibilite)
        {
            // The three values are matched to the secondary key by position. Keep the order
            // iDContratDSN, annee, facteurPenibilite to match the key's definition.
            return ((AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNPenibilite)(this.GetInstanceFromIndex((Model.SalarieContratTravailDSNPenibiliteModel.SecondaryKey), iDContratDSN, annee, facteurPenibilite)));
        }
        #endregion

        #region ParametrageVersement
        /// <summary>
        /// This region covers payment settings. It has a primary-key read, full and filtered list
        /// reads, and a delete.
        /// </summary>
        public AlteTra.Model.DeclarationDSN.IParametrageVersement
            GetParametrageVersementByPK(System.Guid instanceId)
        {
            return ((AlteTra.Model.DeclarationDSN.IParametrageVersement)(this.GetInstanceFromPK(Model.ParametrageVersementModel, instanceId)));
        }
        /// <summary>
        /// Only the ParametrageVersement collection property is passed, with no context or filter.
        /// The result is cast to the typed list.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IParametrageVersement>
            GetAllParametrageVersements()
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IParametrageVersement>)(this.GetAllInstances((this.Model.ColParametrageVersementProperty))));
        }

        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IParametrageVersement>
            GetAllParametrageVersements(Valdera.Kernel.Meta.SbfQueryContext queryContext)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IParametrageVersement>)(this.GetAllInstances((queryContext), (this.Model.ColParametrageVersementProperty))));
        }
        /// <summary>
        /// The strings are forwarded unchanged, after the collection property and with no query
        /// context.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IParametrageVersement>
            GetParametrageVersements(string suchThat, string distinctOn, string sortedBy)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IParametrageVersement>)(this.GetAllInstances((this.Model.ColParametrageVersementProperty), suchThat, distinctOn, sortedBy)));
        }

        /// <summary>
        /// This is the context-bearing variant of the filtered read above.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IParametrageVersement>
            GetParametrageVersements(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IParametrageVersement>)(this.GetAllInstances((queryContext), (this.Model.ColParametrageVersementProperty), suchThat, distinctOn, sortedBy)));
        }
        /// <summary>
        /// Returns whatever the inherited Delete reports. Failure details go into the container the
        /// caller supplies, so the caller should read it when false comes back.
        /// </summary>
        public bool DeleteParametrageVersement(AlteTra.Model.DeclarationDSN.IParametrageVersement parametrageVersement, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
        {
            // The assertion states the precondition that a settings object is given. It comes
            // before the cast and the Delete call, which both need the reference.
            Valdera.Kernel.Core.UbiCore.Assert((parametrageVersement) != null);
            // The cast to UbiBaseObject throws InvalidCastException if the runtime object does not
            // derive from that base.
            return this.Delete(((Valdera.Kernel.Meta.UbiBaseObject)(parametrageVersement)), (errorContainer));
        }
        #endregion

        #region CaisseExterneParametrageVersement
        /// <summary>
        /// This region handles payment settings tied to an external fund. The reads and delete
        /// follow the same pattern as ParametrageVersement, plus a secondary-key read.
        /// </summary>
        public AlteTra.Model.DeclarationDSN.ICaisseExterneParametrageVersement
            GetCaisseExterneParametrageVersementByPK(System.Guid instanceId)
        {
            return ((AlteTra.Model.DeclarationDSN.ICaisseExterneParametrageVersement)(this.GetInstanceFromPK(Model.CaisseExterneParametrageVersementModel, instanceId)));
        }
        /// <summary>
        /// Reads the single settings record for one external fund and population code.
        /// </summary>
        public AlteTra.Model.DeclarationDSN.ICaisseExterneParametrageVersement
            GetCaisseExterneParametrageVersementBySK(System.Guid idCaisseExterne, string codePopulation)
        {
            // The fund id and population code are matched to the secondary key by position, so
            // their order here must stay as is.
            return ((AlteTra.Model.DeclarationDSN.ICaisseExterneParametrageVersement)(this.GetInstanceFromIndex((Model.CaisseExterneParametrageVersementModel.SecondaryKey), idCaisseExterne, codePopulation)));
        }
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICaisseExterneParametrageVersement>
            GetAllCaisseExterneParametrageVersements()
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICaisseExterneParametrageVersement>)(this.GetAllInstances((this.Model.ColCaisseExterneParametrageVersementProperty))));
        }

        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICaisseExterneParametrageVersement>
            GetAllCaisseExterneParametrageVersements(Valdera.Kernel.Meta.SbfQueryContext queryContext)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICaisseExterneParametrageVersement>)(this.GetAllInstances((queryContext), (this.Model.ColCaisseExterneParametrageVersementProperty))));
        }
        /// <summary>
        /// The filter, distinct and sort strings are forwarded unchanged.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICaisseExterneParametrageVersement>
            GetCaisseExterneParametrageVersements(string suchThat, string distinctOn, string sortedBy)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICaisseExterneParametrageVersement>)(this.GetAllInstances((this.Model.ColCaisseExterneParametrageVersementProperty), suchThat, distinctOn, sortedBy)));
        }

        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICaisseExterneParametrageVersement>
            GetCaisseExterneParametrageVersements(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICaisseExterneParametrageVersement>)(this.GetAllInstances((queryContext), (this.Model.ColCaisseExterneParametrageVersementProperty), suchThat, distinctOn, sortedBy)));
        }
        /// <summary>
        /// This follows the same null assertion, cast and delegation to Delete as
        /// DeleteParametrageVersement. The boolean and the error container carry the outcome.
        /// </summary>
        public bool DeleteCaisseExterneParametrageVersement(AlteTra.Model.DeclarationDSN.ICaisseExterneParametrageVersement caisseExterneParametrageVersement, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
        {
            Valdera.Kernel.Core.UbiCore.Assert((caisseExterneParametrageVersement) != null);
            return this.Delete(((Valdera.Kernel.Meta.UbiBaseObject)(caisseExterneParametrageVersement)), (errorContainer));
        }
        #endregion

        #region ContratExterneParametrageVersement
        /// <summary>
        /// This region handles payment settings tied to an external contract. It mirrors the
        /// external-fund region, keyed by contract id instead of fund id.
        /// </summary>
        public AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement
            GetContratExterneParametrageVersementByPK(System.Guid instanceId)
        {
            return ((AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement)(this.GetInstanceFromPK(Model.ContratExterneParametrageVersementModel, instanceId)));
        }
        /// <summary>
        /// Reads the single settings record for one external contract and population code.
        /// </summary>
        public AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement
            GetContratExterneParametrageVersementBySK(System.Guid idContratExterne, string codePopulation)
        {
            // The contract id comes first and the population code second, matching the positional
            // order of the secondary key.
            return ((AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement)(this.GetInstanceFromIndex((Model.ContratExterneParametrageVersementModel.SecondaryKey), idContratExterne, codePopulation)));
        }
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement>
            GetAllContratExterneParametrageVersements()
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement>)(this.GetAllInstances((this.Model.ColContratExterneParametrageVersementProperty))));
        }

        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement>
            GetAllContratExterneParametrageVersements(Valdera.Kernel.Meta.SbfQueryContext queryContext)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement>)(this.GetAllInstances((queryContext), (this.Model.ColContratExterneParametrageVersementProperty))));
        }
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement>
            GetContratExterneParametrageVersements(string suchThat, string distinctOn, string sortedBy)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement>)(this.GetAllInstances((this.Model.ColContratExterneParametrageVersementProperty), suchThat, distinctOn, sortedBy)));
        }

        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement>
            GetContratExterneParametrageVersements(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement>)(this.GetAllInstances((queryContext), (this.Model.ColContratExterneParametrageVersementProperty), suchThat, distinctOn, sortedBy)));
        }
        /// <summary>
        /// This delete asserts a non-null argument, casts it to UbiBaseObject and returns the
        /// inherited Delete result, with errors written to the given container.
        /// </summary>
        public bool DeleteContratExterneParametrageVersement(AlteTra.Model.DeclarationDSN.IContratExterneParametrageVersement contratExterneParametrageVersement, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
        {
            Valdera.Kernel.Core.UbiCore.Assert((contratExterneParametrageVersement) != null);
            return this.Delete(((Valdera.Kernel.Meta.UbiBaseObject)(contratExterneParametrageVersement)), (errorContainer));
        }
        #endregion

        #region VersementOpsDSN
        /// <summary>
        /// This region holds the payment reads. Besides the generic accessors, one method filters
        /// payments against their originating monthly DSN.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IVersementOpsDSN>
            GetAllVersementOpsDSNs()
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IVersementOpsDSN>)(this.GetAllInstances((this.Model.ColVersementOpsDSNProperty))));
        }

        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IVersementOpsDSN>
            GetAllVersementOpsDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IVersementOpsDSN>)(this.GetAllInstances((queryContext), (this.Model.ColVersementOpsDSNProperty))));
        }
        /// <summary>
        /// Reads one payment record by its Guid primary key. A null lookup result stays null after
        /// the cast.
        /// </summary>
        public AlteTra.Model.DeclarationDSN.IVersementOpsDSN
            GetVersementOpsDSN(System.Guid instanceId)
        {
            return ((AlteTra.Model.DeclarationDSN.IVersementOpsDSN)(this.GetInstanceFromPK(Model.VersementOpsDSNModel, instanceId)));
        }
        /// <summary>
        /// Payments of the period and checked periodicities whose monthly DSN is (or is not) a PASRAU
        /// one and whose payment type, from organism type and DSN regime, is the one asked.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IVersementOpsDSN>
            GetVersementOpsDSNByDSNMensuelleId(Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, bool dsnPASRAU, string predicatSQLListeEnumCochesSurSelecteurMultiPeriodes, string typeVersement)
        {
            // The helper receives the period bounds, the periodicity predicate string and the main
            // manager. The list it returns is pruned in place and returned, so callers get that
            // same object.
            var versements = PaieQueriesHelper.GetVersementsOpsDSN(dateDebut, dateFin, predicatSQLListeEnumCochesSurSelecteurMultiPeriodes, this.MainManager, false);
            // Iterating a ToList snapshot lets Remove change versements without altering the
            // sequence being walked.
            foreach (var versement in versements.ToList())
            {
                // Each payment costs a separate DSN lookup by its IdDsnOrigine, so N payments mean
                // N calls to the helper.
                IDSNMensuelle dsn = PaieQueriesHelper.GetDSNMensuelle(versement.IdDsnOrigine, this.MainManager, false);
                // The null test comes first so EstPASRAU and Regime are never read on a missing
                // DSN. Example: with dsnPASRAU false, a payment whose DSN has EstPASRAU true is
                // dropped. A payment whose computed type differs from typeVersement under string
                // equality (case-sensitive) is dropped too.
                if (dsn == null || dsn.EstPASRAU != dsnPASRAU || DSNListeHelper.GetTypeVersementPourOrganismeEtRegime(versement.TypeOrganisme, dsn.Regime) != typeVersement)
                    versements.Remove(versement);
            }
            // What remains are payments with a DSN found, a matching PASRAU flag and a matching
            // payment type. If every payment fails, this is an empty list.
            return versements;
        }

        /// <summary>
        /// The strings go unchanged to GetAllInstances, with no context.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IVersementOpsDSN>
            GetVersementOpsDSNs(string suchThat, string distinctOn, string sortedBy)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IVersementOpsDSN>)(this.GetAllInstances((this.Model.ColVersementOpsDSNProperty), suchThat, distinctOn, sortedBy)));
        }

        /// <summary>
        /// This is the same filtered read with the caller's query context passed first.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IVersementOpsDSN>
            GetVersementOpsDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IVersementOpsDSN>)(this.GetAllInstances((queryContext), (this.Model.ColVersementOpsDSNProperty), suchThat, distinctOn, sortedBy)));
        }
        #endregion

        #region CotisationEtablissementDSN
        /// <summary>
        /// This region covers establishment contribution records linked to a DSN. It has only read
        /// accessors, with no delete.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN>
            GetAllCotisationEtablissementDSNs()
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN>)(this.GetAllInstances((this.Model.ColCotisationEtablissementDSNProperty))));
        }

        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN>
            GetAllCotisationEtablissementDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN>)(this.GetAllInstances((queryContext), (this.Model.ColCotisationEtablissementDSNProperty))));
        }
        /// <summary>
        /// Reads one record by its Guid primary key. A null result passes through the cast
        /// unchanged.
        /// </summary>
        public AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN
            GetCotisationEtablissementDSN(System.Guid instanceId)
        {
            return ((AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN)(this.GetInstanceFromPK(Model.CotisationEtablissementDSNModel, instanceId)));
        }
        /// <summary>
        /// The filter, distinct and sort strings are forwarded after the collection property,
        /// without a context.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN>
            GetCotisationEtablissementDSNs(string suchThat, string distinctOn, string sortedBy)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN>)(this.GetAllInstances((this.Model.ColCotisationEtablissementDSNProperty), suchThat, distinctOn, sortedBy)));
        }

        /// <summary>
        /// The query context is passed ahead of the collection property, then the three strings in
        /// order.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN>
            GetCotisationEtablissementDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICotisationEtablissementDSN>)(this.GetAllInstances((queryContext), (this.Model.ColCotisationEtablissementDSNProperty), suchThat, distinctOn, sortedBy)));
        }
        #endregion

        /// <summary>
        /// This property exposes the CVAE DSN settings as a single object, not a list.
        /// </summary>
        public AlteTra.Model.DeclarationDSN.IParametrageDSNCVAE
            ParametrageDSNCVAE
        {
            get
            {
                // The backing field is passed by reference, so GetSingleton can both read and
                // assign it. The generic argument names the concrete ParametrageDSNCVAEObject type
                // it works with.
                return this.GetSingleton<ParametrageDSNCVAEObject>(ref this._parametrageDSNCVAE, this.Model.ColParametrageDSNCVAEProperty);
            }
        }

        #region RapportControleDsn
        /// <summary>
        /// This region covers DSN control reports. Besides the generic reads, it offers a lookup by
        /// the id of the DSN a report belongs to.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IRapportControleDsn>
            GetAllRapportControleDsns()
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IRapportControleDsn>)(this.GetAllInstances((this.Model.ColRapportControleDsnProperty))));
        }

        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IRapportControleDsn>
            GetAllRapportControleDsns(Valdera.Kernel.Meta.SbfQueryContext queryContext)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IRapportControleDsn>)(this.GetAllInstances((queryContext), (this.Model.ColRapportControleDsnProperty))));
        }
        /// <summary>
        /// Reads one control report by its Guid primary key. A null result stays null after the
        /// cast.
        /// </summary>
        public AlteTra.Model.DeclarationDSN.IRapportControleDsn
            GetRapportControleDsn(System.Guid instanceId)
        {
            return ((AlteTra.Model.DeclarationDSN.IRapportControleDsn)(this.GetInstanceFromPK(Model.RapportControleDsnModel, instanceId)));
        }
        /// <summary>
        /// The strings are forwarded unchanged, with no context.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IRapportControleDsn>
            GetRapportControleDsns(string suchThat, string distinctOn, string sortedBy)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IRapportControleDsn>)(this.GetAllInstances((this.Model.ColRapportControleDsnProperty), suchThat, distinctOn, sortedBy)));
        }

        /// <summary>
        /// This is the same filtered read with the query context as first argument.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IRapportControleDsn>
            GetRapportControleDsns(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.IRapportControleDsn>)(this.GetAllInstances((queryContext), (this.Model.ColRapportControleDsnProperty), suchThat, distinctOn, sortedBy)));
        }
        /// <summary>
        /// Returns a single report, since GetInstanceFromIndex yields one object. The DSN id is
        /// nullable and is passed to the index lookup as received.
        /// </summary>
        public AlteTra.Model.DeclarationDSN.IRapportControleDsn
            GetRapportControleByDsn(Nullable<System.Guid> idDsn)
        {
            // Only the IdxIdDsn index is consulted, with the id as its sole value.
            return ((AlteTra.Model.DeclarationDSN.IRapportControleDsn)(this.GetInstanceFromIndex((this.Model.RapportControleDsnModel.IdxIdDsnIndex), idDsn)));
        }
        #endregion

        #region CotisationEtablissement
        /// <summary>
        /// This region covers establishment contributions. It has reads and a delete, but no
        /// secondary-key lookup.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICotisationEtablissement>
            GetAllCotisationEtablissements()
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICotisationEtablissement>)(this.GetAllInstances((this.Model.ColCotisationEtablissementProperty))));
        }

        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICotisationEtablissement>
            GetAllCotisationEtablissements(Valdera.Kernel.Meta.SbfQueryContext queryContext)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICotisationEtablissement>)(this.GetAllInstances((queryContext), (this.Model.ColCotisationEtablissementProperty))));
        }
        /// <summary>
        /// Reads one contribution by its Guid primary key. A null result passes through the
        /// reference cast.
        /// </summary>
        public AlteTra.Model.DeclarationDSN.ICotisationEtablissement
            GetCotisationEtablissement(System.Guid instanceId)
        {
            return ((AlteTra.Model.DeclarationDSN.ICotisationEtablissement)(this.GetInstanceFromPK(Model.CotisationEtablissementModel, instanceId)));
        }
        /// <summary>
        /// The filter, distinct and sort strings are forwarded unchanged.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICotisationEtablissement>
            GetCotisationEtablissements(string suchThat, string distinctOn, string sortedBy)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICotisationEtablissement>)(this.GetAllInstances((this.Model.ColCotisationEtablissementProperty), suchThat, distinctOn, sortedBy)));
        }

        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICotisationEtablissement>
            GetCotisationEtablissements(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ICotisationEtablissement>)(this.GetAllInstances((queryContext), (this.Model.ColCotisationEtablissementProperty), suchThat, distinctOn, sortedBy)));
        }
        /// <summary>
        /// This delete asserts the argument is not null, casts it to UbiBaseObject and returns the
        /// inherited Delete outcome. Details of any failure land in errorContainer.
        /// </summary>
        public bool DeleteCotisationEtablissement(AlteTra.Model.DeclarationDSN.ICotisationEtablissement cotisationEtablissement, Valdera.Kernel.Core.UbiErrorContainer errorContainer)
        {
            Valdera.Kernel.Core.UbiCore.Assert((cotisationEtablissement) != null);
            return this.Delete(((Valdera.Kernel.Meta.UbiBaseObject)(cotisationEtablissement)), (errorContainer));
        }
        #endregion

        #region SalarieActionsDSN
        /// <summary>
        /// This region covers employee share records for the DSN. It offers list reads, filtered
        /// reads and a primary-key read.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieActionsDSN>
            GetAllSalarieActionsDSNs()
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieActionsDSN>)(this.GetAllInstances((this.Model.ColSalarieActionsDSNProperty))));
        }

        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieActionsDSN>
            GetAllSalarieActionsDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieActionsDSN>)(this.GetAllInstances((queryContext), (this.Model.ColSalarieActionsDSNProperty))));
        }
        /// <summary>
        /// Reads one record by its Guid primary key. A null result stays null after the cast.
        /// </summary>
        public AlteTra.Model.DeclarationDSN.ISalarieActionsDSN
            GetSalarieActionsDSN(System.Guid instanceId)
        {
            return ((AlteTra.Model.DeclarationDSN.ISalarieActionsDSN)(this.GetInstanceFromPK(Model.SalarieActionsDSNModel, instanceId)));
        }
        /// <summary>
        /// The strings are forwarded unchanged to GetAllInstances, with no context.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieActionsDSN>
            GetSalarieActionsDSNs(string suchThat, string distinctOn, string sortedBy)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieActionsDSN>)(this.GetAllInstances((this.Model.ColSalarieActionsDSNProperty), suchThat, distinctOn, sortedBy)));
        }

        /// <summary>
        /// This is the same filtered read with the caller's query context first.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieActionsDSN>
            GetSalarieActionsDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieActionsDSN>)(this.GetAllInstances((queryContext), (this.Model.ColSalarieActionsDSNProperty), suchThat, distinctOn, sortedBy)));
        }
        #endregion

        #region SalarieOptionsDSN
        /// <summary>
        /// This region offers fewer accessors than the others: full lists with or without a
        /// context, and a primary-key read, but no filtered overloads.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieOptionsDSN>
            GetAllSalarieOptionsDSNs()
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieOptionsDSN>)(this.GetAllInstances((this.Model.ColSalarieOptionsDSNProperty))));
        }

        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieOptionsDSN>
            GetAllSalarieOptionsDSNs(Valdera.Kernel.Meta.SbfQueryContext queryContext)
        {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.DeclarationDSN.ISalarieOptionsDSN>)(this.GetAllInstances((queryContext), (this.Model.ColSalarieOptionsDSNProperty))));
        }
        /// <summary>
        /// Reads one record by its Guid primary key through SalarieOptionsDSNModel. A null result
        /// passes through the cast unchanged.
        /// </summary>
        public AlteTra.Model.DeclarationDSN.ISalarieOptionsDSN
            GetSalarieOptionsDSN(System.Guid instanceId)
        {
            return ((AlteTra.Model.DeclarationDSN.ISalarieOptionsDSN)(this.GetInstanceFromPK(Model.SalarieOptionsDSNModel, instanceId)));
        }
        #endregion
    }
}
