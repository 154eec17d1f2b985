/*
 * Forwards payroll operations from the client to a remote service that implements
 * IPaieRemoteService. Every remote method follows one pattern: it builds a fresh remoting context,
 * allocates a typed service proxy, forwards its arguments unchanged, and frees the proxy in a
 * finally block. The context carries the company code, login and password hash, which only the
 * six-argument SetConnectionInfo stores, so that call must come before any remote call or contexts
 * carry nulls for them. Out results, such as payslip lists, DADSU/DSN groups and rubriques, come
 * straight from the matching service call. GetContextForAsync is the only place that keeps a
 * thread id across calls, through its ref state argument.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Remoting;
using AlteTra.Model.Main;
using Valdera.Proxy.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Paiements;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Xml;
using System.Security.Cryptography.X509Certificates;
using Valdera.Kernel.Security;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Velnefen.Main 
{
	public partial class PaieRelay : SbfRelay 
	{
		#region fields
		/// <summary>
		/// Credential fields written only by the six-argument SetConnectionInfo and read by
		/// GetContext and GetContextForAsync each time a context is built; all three stay null
		/// until that call.
		/// </summary>
		private string _companyCode = null;
		private string _login = null;
		private string _passwordHash = null;
		#endregion fields

		#region Constructeurs
		/// <summary>
		/// The base constructor receives the shared PaieWorld instance and the name "AlteTra". The
		/// main manager is then created from the world's main manager model with this relay as
		/// first argument; the cast throws InvalidCastException if the model yields something that
		/// is not an IPaieMainManager.
		/// </summary>
		public PaieRelay()
			: base(PaieWorld.Instance, "AlteTra")
		{
			UbiMainManager = (IPaieMainManager)PaieWorld.Instance.MainManagerModel.NewInstance(this, null);
		#endregion Constructeurs
			// The #endregion above sits inside the constructor body, which the compiler accepts
			// because regions are preprocessor directives; this call still runs once per instance,
			// after the manager is assigned.
			EnablePolymorphicDomainsSupport();
		}

		#region methods
		#region Tables&Majdondées,Template,PlanPaie
		/// <summary>
		/// Sends one payslip and its input structures in a single remote call and returns the
		/// server's output array as is.
		/// </summary>
		public ServerCalculationOutStruct[] ServerCalculation(IBulletin bulletin, ServerCalculationInStruct[] inStructs)
		{
			// The context is built before the proxy is allocated and outside the try, so a failure
			// here leaves nothing to free.
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				return service.ServerCalculation(ctxt, bulletin, inStructs);
			}
			finally
			{
				// Freeing in finally returns the proxy even when the remote call throws; without
				// it, each failed call would keep an allocated service.
				FreeService(service);
			}
		}
		/// <summary>
		/// Runs a remote delete for the type the factory stands for, filtered by the parameterized
		/// where clause; nothing is returned, and any server error surfaces as an exception after
		/// the proxy is freed.
		/// </summary>
		public void DeleteQuery(UbiBaseObject.Factory factory, SbfSqlParametrizedStatement whereClause)
		{
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				service.DeleteQuery(ctxt, factory, whereClause);
			}
			finally
			{
				FreeService(service);
			}
		}

		/// <summary>
		/// Same as GetAllQuery except for the remote method called. The raw remote result goes
		/// through the base GetCollection before the cast to UbiList&lt;T&gt;; if GetCollection
		/// returns another collection type, the cast throws InvalidCastException, still inside the
		/// try so the proxy is freed.
		/// </summary>
		public UbiList<T> GetAllQueryInstanceCache<T>(string table, string whereExpression, SbfSqlParametrizedStatement whereClause, string orderBy) where T : IPaieTransactable
		{
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				return (UbiList<T>)GetCollection(service.GetAllQueryInstanceCache<T>(ctxt, table, whereExpression, whereClause, orderBy));
			}
			finally
			{
				FreeService(service);
			}
		}

		/// <summary>
		/// T must implement IPaieTransactable; table, whereExpression, whereClause and orderBy are
		/// forwarded unchanged to build the server query.
		/// </summary>
		public UbiList<T> GetAllQuery<T>(string table, string whereExpression, SbfSqlParametrizedStatement whereClause, string orderBy) where T : IPaieTransactable
		{
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				return (UbiList<T>)GetCollection(service.GetAllQuery<T>(ctxt, table, whereExpression, whereClause, orderBy));
			}
			finally
			{
				FreeService(service);
			}
		}
		/// <summary>
		/// use this method delicately => return an IPaieInstance, not a RemoteKey
		/// </summary>
		public object GetFirstQueryInstanceCache(string table, string whereExpression, SbfSqlParametrizedStatement whereClause, string orderBy)
		{
			// Cache-backed twin of GetFirstQuery; the two differ only in the remote method they
			// call.
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				// The result is returned as object with no cast or check, so callers must cast it
				// themselves, and whatever the server returns when nothing matches passes through
				// unchanged.
				return service.GetFirstQueryInstanceCache(ctxt, table, whereExpression, whereClause, orderBy);
			}
			finally
			{
				FreeService(service);
			}
		}
		/// <summary>
		/// use this method delicately => return an IPaieInstance, not a RemoteKey
		/// </summary>
		public object GetFirstQuery(string table, string whereExpression, SbfSqlParametrizedStatement whereClause, string orderBy)
		{
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				// Unlike GetAllQuery, the result is not passed through GetCollection, since a
				// single object rather than a collection comes back.
				return service.GetFirstQuery(ctxt, table, whereExpression, whereClause, orderBy);
			}
			finally
			{
				FreeService(service);
			}
		}
		/// <summary>
		/// Maps one Guid to another through the server; the relay adds no lookup or caching of its
		/// own.
		/// </summary>
		public Guid GetSqlIdForQuery(Guid id)
		{
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				return service.GetSqlIdForQuery(ctxt, id);
			}
			finally
			{
				FreeService(service);
			}
		}
		#endregion Tables&Majdondées,Template,PlanPaie

		#region DsnHelper
		/// <summary>
		/// Collects, for one employee position and date range, the payslip keys with their
		/// rubriques, variables, fund ids and contract ids for a DSN event report; idEtablissement
		/// may be null and is forwarded as is.
		/// </summary>
		public void GetDonneesBulletinPourDSNSignalement(ISalariePoste salariePoste
			, Guid? idEtablissement
			, UbiDate debut
			, UbiDate fin
			, AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie
			, out List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins
			, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques
			, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables
			, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses
			, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats)
		{
			// The outs are set to null first; the service call then overwrites each of them
			// through its own out arguments.
			listeBulletins = null;
			listeBulletinsRubriques = null;
			listeBulletinsVariables = null;
			listeCaisses = null;
			listeContrats = null;
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				service.GetDonneesBulletinPourDSNSignalement(ctxt, salariePoste, idEtablissement, debut, fin, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats);
			}
			finally
			{
				FreeService(service);
			}
		}
        /// <summary>
        /// Variant with an extra out list of rubriques without the employee contract filter. That
        /// list is not preset to null, yet it is definitely assigned because it is passed as an out
        /// argument to the service call.
        /// </summary>
        public void GetDonneesBulletinPourDSNSignalement(ISalariePoste salariePoste
		    , Guid? idEtablissement
		    , UbiDate debut
		    , UbiDate fin
		    , AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie
		    , out List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins
		    , out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques
		    , out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables
		    , out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses
		    , out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats
            , out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries)
        {
            listeBulletins = null;
            listeBulletinsRubriques = null;
            listeBulletinsVariables = null;
            listeCaisses = null;
            listeContrats = null;
            UbiRemotingContext ctxt = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                service.GetDonneesBulletinPourDSNSignalement(ctxt, salariePoste, idEtablissement, debut, fin, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, out listeBulletinsRubriquesSansFiltrageContratsSalaries);
            }
            finally
            {
                FreeService(service);
            }
        }
		/// <summary>
		/// Monthly DSN variant; decalagePASRAU and isDSNPhaseTroisOuPlus are plain inputs forwarded
		/// unchanged, the latter placed after the out lists both here and in the service call.
		/// </summary>
		public void GetDonneesBulletinPourDSNMensuelle(ISalariePoste salariePoste
			, Guid? idEtablissement
			, UbiDate debut
			, UbiDate fin
			, bool decalagePASRAU
			, AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie
			, out List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins
			, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques
			, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables
			, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses
			, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats
			, bool isDSNPhaseTroisOuPlus)
		{
			listeBulletins = null;
			listeBulletinsRubriques = null;
			listeBulletinsVariables = null;
			listeCaisses = null;
			listeContrats = null;
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				service.GetDonneesBulletinPourDSNMensuelle(ctxt, salariePoste, idEtablissement, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus);
			}
			finally
			{
				FreeService(service);
			}
		}
        /// <summary>
        /// Monthly variant that also returns the rubriques list without the employee contract
        /// filter.
        /// </summary>
        public void GetDonneesBulletinPourDSNMensuelle(ISalariePoste salariePoste
		    , Guid? idEtablissement
		    , UbiDate debut
		    , UbiDate fin
		    , bool decalagePASRAU
		    , AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie
		    , out List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins
		    , out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques
		    , out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables
		    , out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses
		    , out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats
		    , bool isDSNPhaseTroisOuPlus
            , out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries)
        {
            listeBulletins = null;
            listeBulletinsRubriques = null;
            listeBulletinsVariables = null;
            listeCaisses = null;
            listeContrats = null;
            UbiRemotingContext ctxt = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                service.GetDonneesBulletinPourDSNMensuelle(ctxt, salariePoste, idEtablissement, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus, out listeBulletinsRubriquesSansFiltrageContratsSalaries);
            }
            finally
            {
                FreeService(service);
            }
        }
		/// <summary>
		/// Adds a nullable DSN regime, forwarded between idEtablissement and debut; a null regime
		/// reaches the server as null.
		/// </summary>
		public void GetDonneesBulletinPourDSNMensuelle(ISalariePoste salariePoste
			, Guid? idEtablissement
			, AlteTra.Model.DeclarationDSN.RegimeDeclarationDSN? regime
			, UbiDate debut
			, UbiDate fin
			, bool decalagePASRAU
			, AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie
			, out List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins
			, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques
			, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables
			, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses
			, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats
			, bool isDSNPhaseTroisOuPlus)
		{
			listeBulletins = null;
			listeBulletinsRubriques = null;
			listeBulletinsVariables = null;
			listeCaisses = null;
			listeContrats = null;
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				service.GetDonneesBulletinPourDSNMensuelle(ctxt, salariePoste, idEtablissement, regime, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus);
			}
			finally
			{
				FreeService(service);
			}
		}
        /// <summary>
        /// Regime-aware monthly variant that also returns the unfiltered rubriques list.
        /// </summary>
        public void GetDonneesBulletinPourDSNMensuelle(ISalariePoste salariePoste
		    , Guid? idEtablissement
		    , AlteTra.Model.DeclarationDSN.RegimeDeclarationDSN? regime
		    , UbiDate debut
		    , UbiDate fin
		    , bool decalagePASRAU
		    , AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie
		    , out List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins
		    , out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques
		    , out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables
		    , out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses
		    , out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats
		    , bool isDSNPhaseTroisOuPlus
            , out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries)
        {
            listeBulletins = null;
            listeBulletinsRubriques = null;
            listeBulletinsVariables = null;
            listeCaisses = null;
            listeContrats = null;
            UbiRemotingContext ctxt = GetContext();
            IPaieRemoteService service = AllocService();
            try
            {
                service.GetDonneesBulletinPourDSNMensuelle(ctxt, salariePoste, idEtablissement, regime, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus, out listeBulletinsRubriquesSansFiltrageContratsSalaries);
            }
            finally
            {
                FreeService(service);
            }
        }
		/// <summary>
		/// Gathers payslip data for one employee position over a date range; the nullable
		/// pourFiltreRegularisation lets callers pass true, false or no choice at all.
		/// </summary>
		public void GetDonneesBulletin(ISalariePoste salariePoste
			, UbiDate debut
			, UbiDate fin
			, bool? pourFiltreRegularisation
			, out List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins
			, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques
			, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables
			, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses
			, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats)
		{
			listeBulletins = null;
			listeBulletinsRubriques = null;
			listeBulletinsVariables = null;
			listeCaisses = null;
			listeContrats = null;
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				service.GetDonneesBulletin(ctxt, salariePoste, debut, fin, pourFiltreRegularisation, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats);
			}
			finally
			{
				FreeService(service);
			}
		}
		/// <summary>
		/// Lighter overload returning only payslip keys, rubriques and variables, with no fund or
		/// contract lists.
		/// </summary>
		public void GetDonneesBulletin(ISalariePoste salariePoste
			, UbiDate debut
			, UbiDate fin
			, bool? pourFiltreRegularisation
			, out List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins
			, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques
			, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables)
		{
			listeBulletins = null;
			listeBulletinsRubriques = null;
			listeBulletinsVariables = null;
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				service.GetDonneesBulletin(ctxt, salariePoste, debut, fin, pourFiltreRegularisation, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables);
			}
			finally
			{
				FreeService(service);
			}
		}
		/// <summary>
		/// Works from one payslip instead of a position and date range, returning only its
		/// rubriques and variables.
		/// </summary>
		public void GetDonneesBulletin(IBulletin bulletin, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables)
		{
			listeBulletinsRubriques = null;
			listeBulletinsVariables = null;
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				service.GetDonneesBulletin(ctxt, bulletin, out listeBulletinsRubriques, out listeBulletinsVariables);
			}
			finally
			{
				FreeService(service);
			}
		}
		/// <summary>
		/// The regularisation periods argument is an input that follows the out parameters; it is
		/// forwarded unchanged to the server.
		/// </summary>
		public void GetDonneesBulletinSansRegularisation(IBulletin bulletin, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, AlteTra.Model.Declarations.RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
		{
			listeBulletinsRubriques = null;
			listeBulletinsVariables = null;
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				service.GetDonneesBulletinSansRegularisation(ctxt, bulletin, out listeBulletinsRubriques, out listeBulletinsVariables, rubriquesPeriodesRegularisation);
			}
			finally
			{
				FreeService(service);
			}
		}
		/// <summary>
		/// Like the method above, but also passes an attachment date range that the server uses
		/// together with the regularisation periods.
		/// </summary>
		public void GetDonneesBulletinAvecRegularisation(IBulletin bulletin, UbiDate dateDebutRattachement, UbiDate dateFinRattachement, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, AlteTra.Model.Declarations.RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
		{
			listeBulletinsRubriques = null;
			listeBulletinsVariables = null;
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
                // Argument order mirrors the signature exactly; reordering the dates here would
                // silently swap the start and end of the range on the server.
                service.GetDonneesBulletinAvecRegularisation(ctxt, bulletin, dateDebutRattachement, dateFinRattachement, out listeBulletinsRubriques, out listeBulletinsVariables, rubriquesPeriodesRegularisation);
			}
			finally
			{
				FreeService(service);
			}
		}
		#endregion DsnHelper

		#region LoadLienCalculsDADSUXX
		/// <summary>
		/// Loads the cached DADSU rubriques for one cached group; requeteSQL is forwarded as a flag
		/// and not read here.
		/// </summary>
		public void LoadDADSURubriques(DADSUGroupeCached groupeCached, out ListDADSURubriquesCached rubriquesCached, bool requeteSQL)
		{
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				service.LoadDADSURubriques(ctxt, groupeCached, out rubriquesCached, requeteSQL);
			}
			finally
			{
				FreeService(service);
			}
		}
		/// <summary>
		/// Loads groups and rubriques together for one DADSU declaration; withSalaries and
		/// requeteSQL are forwarded unchanged.
		/// </summary>
		public void LoadDADSUComplete(AlteTra.Model.DeclarationDADSU.IDADSU dadsu, out ListDADSUGroupesCached groupesCached, out ListDADSURubriquesCached rubriquesCached, bool withSalaries, bool requeteSQL)
		{
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				service.LoadDADSUComplete(ctxt, dadsu, out groupesCached, out rubriquesCached, withSalaries, requeteSQL);
			}
			finally
			{
				FreeService(service);
			}
		}
		/// <summary>
		/// Groups-only DADSU load, with no rubriques and no SQL flag.
		/// </summary>
		public void LoadDADSUGroupes(AlteTra.Model.DeclarationDADSU.IDADSU dadsu, out ListDADSUGroupesCached groupesCached)
		{
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				service.LoadDADSUGroupes(ctxt, dadsu, out groupesCached);
			}
			finally
			{
				FreeService(service);
			}
		}
		#endregion LoadLienCalculsDADSUXX

		#region LoadLienCalculsDSNXX
		/// <summary>
		/// DSN counterpart of LoadDADSUComplete, taking a declaration typed as IDSNAncetre.
		/// </summary>
		public void LoadDSNComplete(AlteTra.Model.DeclarationDSN.IDSNAncetre dsn, out ListDSNGroupesCached groupesCached, out ListDSNRubriquesCached rubriquesCached, bool withSalaries, bool requeteSQL)
		{
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				service.LoadDSNComplete(ctxt, dsn, out groupesCached, out rubriquesCached, withSalaries, requeteSQL);
			}
			finally
			{
				FreeService(service);
			}
		}
		/// <summary>
		/// Loads only the top-level DSN groups; no rubriques list is returned.
		/// </summary>
		public void LoadDSNGroupesPrincipaux(AlteTra.Model.DeclarationDSN.IDSNAncetre dsn, out ListDSNGroupesCached groupesCached, bool requeteSQL)
		{
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				service.LoadDSNGroupesPrincipaux(ctxt, dsn, out groupesCached, requeteSQL);
			}
			finally
			{
				FreeService(service);
			}
		}
		/// <summary>
		/// Expands one cached DSN group into its child groups and rubriques.
		/// </summary>
		public void LoadDSNGroupesRubriques(DSNGroupeCached groupeCached, out ListDSNGroupesCached groupesCached, out ListDSNRubriquesCached rubriquesCached, bool requeteSQL)
		{
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				service.LoadDSNGroupesRubriques(ctxt, groupeCached, out groupesCached, out rubriquesCached, requeteSQL);
			}
			finally
			{
				FreeService(service);
			}
		}
		/// <summary>
		/// Same shape as LoadDSNGroupesRubriques but calls the employee-group remote method on the
		/// server.
		/// </summary>
		public void LoadDSNGroupeSalarieGroupesRubriques(DSNGroupeCached groupeCached, out ListDSNGroupesCached groupesCached, out ListDSNRubriquesCached rubriquesCached, bool requeteSQL)
		{
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				service.LoadDSNGroupeSalarieGroupesRubriques(ctxt, groupeCached, out groupesCached, out rubriquesCached, requeteSQL);
			}
			finally
			{
				FreeService(service);
			}
		}
		#endregion LoadLienCalculsDSNXX

		/// <summary>
		/// Provide the 3 parameters as part of context
		/// </summary>
		public void SetConnectionInfo(string host, int port, string serviceName, string companyCode, string login, string passwordHash)
		{
			// The credentials are stored before the base call, so they are already updated if that
			// call throws; contexts built afterwards carry them. This calls the base
			// three-argument overload directly, so the one-argument override below is not
			// involved.
			_companyCode = companyCode;
			_login = login;
			_passwordHash = passwordHash;
			base.SetConnectionInfo(host, port, serviceName);
		}
		/// <summary>
		/// Uses the registered default port and service name; the stored credentials are left as
		/// they were, neither set nor cleared.
		/// </summary>
		public override void SetConnectionInfo(string host)
		{
			base.SetConnectionInfo(host, PaieRemoteServiceRegistration.DefaultPort, PaieRemoteServiceRegistration.ServiceName);
		}
		/// <summary>
		/// Read-only view of the stored company code; null until the six-argument SetConnectionInfo
		/// has run.
		/// </summary>
		public string CompanyCode
		{
			get
			{
				return _companyCode;
			}
		}
		/// <summary>
		/// A new context object is built on every call from ClientId and the current credentials,
		/// so a later SetConnectionInfo takes effect on the next call; no thread id is passed here.
		/// </summary>
		protected override UbiRemotingContext GetContext()
		{
			return new PaieRemotingContext(ClientId, _companyCode, _login, _passwordHash);
		}
		/// <summary>
		///Rem : Attention a ne pas mettre en private car utilise dans le velnefen remote
		/// </summary>
		protected internal virtual UbiRemotingContext GetContextForAsync(ref object asyncState)
		{
			// Reuses the thread id held in asyncState when it is a boxed long; otherwise a new id
			// is allocated and written back. Example: first call with null allocates an id, say 5,
			// and stores 5 in asyncState, so a second call with that state reuses 5. A boxed int
			// such as 5 is not a long, so it gets a new id and the caller's object is replaced.
			long threadId = -1;
			if (asyncState != null && asyncState is long)
			{
				threadId = (long)asyncState;
			}
			else
			{
				threadId = UbiCurrentThread.AllocThreadId();
				asyncState = threadId;
			}
			return new PaieRemotingContext(ClientId, _companyCode, _login, _passwordHash, threadId);
		}
		/// <summary>
		/// Asks the server for the full name of a table; the relay does not build the name locally.
		/// </summary>
		public string GetFullTableName(string tableName)
		{
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				return service.GetFullTableName(ctxt, tableName);
			}
			finally
			{
				FreeService(service);
			}
		}
		#endregion methods

		#region properties
		/// <summary>
		/// Typed view of the manager assigned in the constructor; the cast re-checks the type on
		/// each access.
		/// </summary>
		public IPaieMainManager MainManager
		{
			get
			{
				return (IPaieMainManager)base.UbiMainManager;
			}
		}

		/// <summary>
		/// Reports the remote contract type, matching the cast in AllocService.
		/// </summary>
		public override Type RemoteInterface
		{
			get
			{
				return typeof(IPaieRemoteService);
			}
		}
		/// <summary>
		/// Declared with new, not override, so it hides the base method: calls through a base-typed
		/// reference get the untyped base version, while every method here gets the typed proxy.
		/// The cast throws if the base returns a proxy that does not implement IPaieRemoteService.
		/// </summary>
		public new IPaieRemoteService AllocService()
		{
			return (IPaieRemoteService)base.AllocService();
		}
		#region Paie
		/// <summary>
		/// Reads a named property of a payroll object as of a given date. Only the object's
		/// RemoteKey is sent, so paieInstance must derive from UbiBaseObject; otherwise the cast
		/// throws InvalidCastException, and null throws NullReferenceException, both inside the
		/// try, so the proxy is still freed.
		/// </summary>
		public object PaieGetValeurAtDate(IPaieTransactable paieInstance, string nomPropriete, UbiDate dateDemandee)
		{
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				return service.PaieGetValeurAtDate(ctxt, ((UbiBaseObject)paieInstance).RemoteKey, nomPropriete, dateDemandee);
			}
			finally
			{
				FreeService(service);
			}
		}
		/// <summary>
		/// Same lookup, with a caller-supplied sequence of history records forwarded as is to the
		/// server.
		/// </summary>
		public object PaieGetValeurAtDate(IPaieTransactable paieInstance, string nomPropriete, UbiDate dateDemandee, IEnumerable historiques)
		{
			UbiRemotingContext ctxt = GetContext();
			IPaieRemoteService service = AllocService();
			try
			{
				return service.PaieGetValeurAtDate(ctxt, ((UbiBaseObject)paieInstance).RemoteKey, nomPropriete, dateDemandee, historiques);
			}
			finally
			{
				FreeService(service);
			}
		}
		#endregion Paie
		#endregion properties

	}
}
