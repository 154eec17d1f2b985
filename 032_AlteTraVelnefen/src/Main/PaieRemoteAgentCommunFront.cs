/*
 * Exposes the payroll main manager to remote callers: each public instance method takes a remoting
 * context, selects the calling company's PaieMainManagerObject through SetContext, then forwards
 * its arguments to the matching manager method and hands back its result or out values unchanged.
 * SetContext reads the static orchestra manager, so OrchestraMainManager must be assigned before
 * the first remote call arrives, while Initialize registers the agent type with the remoting layer
 * at most once per process. SQL statements sent by clients are bound to the selected manager
 * before use. Failures come back as a plain Exception carrying the full inner message, except in
 * PaieGetValeurAtDate, which reports through RemoteCall and RemotingException.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Globalization;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Xml = System.Xml;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Salaries;
using AlteTra.Model.Bulletins;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Declarations;
using AlteTra.GenerationCOPLAT;

namespace AlteTra.Velnefen.Main
{
    /// <summary>
    /// Classe serveur d'appels distants paie
    /// </summary>
    public sealed partial class PaieRemoteAgent : SbfRemoteAgent, IPaieRemoteService
    {
        #region Static Members

        // Mémorise si l'initialisation de l'agent a déjà eu lieu, vu que c'est désormais l'Orchestra MM qui gère la communication au dispatcher,
        // il s'agit d'ajouter une condition un peu moins généraliste mais spécifique à nos besoins de restreindre à un seul appel d'initialisation
        private static bool _initialized;
        /// <summary>
        /// Shared by every agent instance: SetContext asks it, on each call, for the main manager
        /// of the caller's company code, so it stays null until OrchestraMainManager is assigned
        /// and any call made before then fails inside SetContext.
        /// </summary>
        private static IPaieOrchestraMainManager _orchestraMainManager;
        #endregion

        #region Members
        private bool _mainManagerSetByConstructor;

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves MainManager unset; the manager is then chosen per call from the company code
        /// carried by the remoting context.
        /// </summary>
        public PaieRemoteAgent() { }

        /// <summary>
        /// Binds the agent to a manager supplied by the caller instead of one looked up by company
        /// code, and records that the manager came from here.
        /// </summary>
        public PaieRemoteAgent(PaieMainManagerObject mainManager)
            : this()
        {
            MainManager = mainManager;
            _mainManagerSetByConstructor = true;
        }

        #endregion // Constructors

        #region Methods interface IPaieRemoteService Members

        /// <summary>
        /// Calcule en une seule fois le bulletin passé en paramètre
        /// </summary>
        /// <param name="context">Le context distant a utilisé</param>
        /// <param name="bulletin">Le bulletin à calculer</param>
        /// <param name="inStructs">Un tableau de structures d'entrée</param>
        /// <returns>Le résultat du calcul dans un structure</returns>
        public ServerCalculationOutStruct[] ServerCalculation(UbiRemotingContext context, IBulletin bulletin, ServerCalculationInStruct[] inStructs)
        {
            // The calculation goes to the plan manager owned by the selected company's main
            // manager rather than to the main manager itself; the input structure array is passed
            // through as is and the output array is returned unchanged.
            try
            {
                // Must run before anything reads MainManagerObject, because the manager used by
                // the next line is the one selected here from the caller's company code.
                SetContext(context);
                return MainManagerObject.PlanPaieManager.ServerCalculation(bulletin, inStructs);
            }
            catch (Exception ex)
            {
                // Every failure, whatever its type, becomes a plain Exception, so the remote
                // caller can only tell errors apart by text; the message is the fixed prefix
                // "Server error [", then the full message chain that UbiException.GetFullMessage
                // builds from the caught exception, then "]".
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Delete query
        /// </summary>
        public void DeleteQuery(UbiRemotingContext context, UbiBaseObject.Factory factory, SbfSqlParametrizedStatement whereClause)
        {
            try
            {
                SetContext(context);
                // A null where clause is allowed and passed on as null; a non-null one arrives
                // from the client without a manager, so it is bound to the company manager
                // selected above before the delete runs, which is why this step must follow
                // SetContext.
                if (whereClause != null)
                    whereClause.DefaultMainManager = MainManagerObject;
                // The factory picks which kind of object is deleted and the where clause limits
                // which rows; both are forwarded untouched.
                MainManagerObject.DeleteQuery(factory, whereClause);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Same context, binding and error flow as the other query entry points; T, restricted to
        /// IPaieTransactable, is passed on to the manager's cached query, and the table name, raw
        /// where expression, parametrized clause and order-by text are forwarded unchanged.
        /// </summary>
        public UbiRemoteCollection GetAllQueryInstanceCache<T>(UbiRemotingContext context, string table, string whereExpression, SbfSqlParametrizedStatement whereClause, string orderBy)
           where T : IPaieTransactable
        {
            try
            {
                SetContext(context);
                if (whereClause != null)
                    whereClause.DefaultMainManager = MainManagerObject;
                // The manager's result is converted with ToRemoteCollection so that a collection
                // type meant for the remoting layer is what travels back to the caller.
                return MainManagerObject.GetAllQueryInstanceCache<T>(table, whereExpression, whereClause, orderBy).ToRemoteCollection();
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Mirrors GetAllQueryInstanceCache step for step, the only difference being that it calls
        /// the manager's GetAllQuery instead of GetAllQueryInstanceCache.
        /// </summary>
        public UbiRemoteCollection GetAllQuery<T>(UbiRemotingContext context, string table, string whereExpression, SbfSqlParametrizedStatement whereClause, string orderBy)
            where T : IPaieTransactable
        {
            try
            {
                SetContext(context);
                if (whereClause != null)
                    whereClause.DefaultMainManager = MainManagerObject;
                return MainManagerObject.GetAllQuery<T>(table, whereExpression, whereClause, orderBy).ToRemoteCollection();
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Returns the manager's single result as an untyped object, so the caller must cast it;
        /// the where clause is bound to the selected manager first, as in the list queries.
        /// </summary>
        public object GetFirstQueryInstanceCache(UbiRemotingContext context, string table, string whereExpression, SbfSqlParametrizedStatement whereClause, string orderBy)
        {
            try
            {
                SetContext(context);
                if (whereClause != null)
                    whereClause.DefaultMainManager = MainManagerObject;
                return MainManagerObject.GetFirstQueryInstanceCache(table, whereExpression, whereClause, orderBy);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Same flow as GetFirstQueryInstanceCache, calling the manager's GetFirstQuery instead.
        /// </summary>
        public object GetFirstQuery(UbiRemotingContext context, string table, string whereExpression, SbfSqlParametrizedStatement whereClause, string orderBy)
        {
            try
            {
                SetContext(context);
                if (whereClause != null)
                    whereClause.DefaultMainManager = MainManagerObject;
                return MainManagerObject.GetFirstQuery(table, whereExpression, whereClause, orderBy);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Forwards the identifier to the selected company's manager and returns the Guid that
        /// manager maps it to.
        /// </summary>
        public Guid GetSqlIdForQuery(UbiRemotingContext context, Guid id)
        {
            try
            {
                SetContext(context);
                return MainManagerObject.GetSqlIdForQuery(id);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Collects, for one employee post and an optional establishment over the period from debut
        /// to fin, the payslip keys and the headings, variables, fund ids and contract ids that the
        /// manager gathers for this kind of DSN; all five results come back through out parameters.
        /// </summary>
        public void GetDonneesBulletinPourDSNSignalement(UbiRemotingContext context, ISalariePoste salariePoste, Guid? idEtablissement, UbiDate debut, UbiDate fin, ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie,
            out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, out ListeBulletinsIdCaisses listeCaisses, out ListeBulletinsIdContrats listeContrats)
        {
            // Outputs start as null; the delegated call assigns every one of them before a normal
            // return, and on failure the method throws instead of returning.
            listeBulletins = null;
            listeBulletinsRubriques = null;
            listeBulletinsVariables = null;
            listeCaisses = null;
            listeContrats = null;
            try
            {
                SetContext(context);
                MainManagerObject.GetDonneesBulletinPourDSNSignalement(salariePoste, idEtablissement, debut, fin, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Same as the five-output overload, plus a sixth list of headings that the manager fills
        /// without the contract filtering applied to listeBulletinsRubriques.
        /// </summary>
        public void GetDonneesBulletinPourDSNSignalement(UbiRemotingContext context, ISalariePoste salariePoste, Guid? idEtablissement, UbiDate debut, UbiDate fin, ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie,
            out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, out ListeBulletinsIdCaisses listeCaisses, out ListeBulletinsIdContrats listeContrats, out ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries)
        {
            listeBulletins = null;
            listeBulletinsRubriques = null;
            listeBulletinsVariables = null;
            listeCaisses = null;
            listeContrats = null;
            try
            {
                SetContext(context);
                MainManagerObject.GetDonneesBulletinPourDSNSignalement(salariePoste, idEtablissement, debut, fin, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, out listeBulletinsRubriquesSansFiltrageContratsSalaries);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Monthly counterpart of the signalement extraction; the PASRAU offset flag and the phase
        /// flag are forwarded as given, and the manager alone decides how they change the
        /// selection.
        /// </summary>
        public void GetDonneesBulletinPourDSNMensuelle(UbiRemotingContext context, ISalariePoste salariePoste, Guid? idEtablissement, UbiDate debut, UbiDate fin, bool decalagePASRAU, ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie,
            out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, out ListeBulletinsIdCaisses listeCaisses, out ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus)
        {
            listeBulletins = null;
            listeBulletinsRubriques = null;
            listeBulletinsVariables = null;
            listeCaisses = null;
            listeContrats = null;
            try
            {
                SetContext(context);
                MainManagerObject.GetDonneesBulletinPourDSNMensuelle(salariePoste, idEtablissement, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Adds the unfiltered heading list to the previous overload; the five shared outputs are
        /// first cleared to null, the extra one is assigned by the delegated call.
        /// </summary>
        public void GetDonneesBulletinPourDSNMensuelle(UbiRemotingContext context, ISalariePoste salariePoste, Guid? idEtablissement, UbiDate debut, UbiDate fin, bool decalagePASRAU, ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie,
           out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, out ListeBulletinsIdCaisses listeCaisses, out ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus, out ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries)
        {
            listeBulletins = null;
            listeBulletinsRubriques = null;
            listeBulletinsVariables = null;
            listeCaisses = null;
            listeContrats = null;
            try
            {
                SetContext(context);
                MainManagerObject.GetDonneesBulletinPourDSNMensuelle(salariePoste, idEtablissement, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus, out listeBulletinsRubriquesSansFiltrageContratsSalaries);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Variant taking an optional DSN regime, which may be null and is forwarded as given; the
        /// other inputs and the five outputs match the regime-less overload.
        /// </summary>
        public void GetDonneesBulletinPourDSNMensuelle(UbiRemotingContext context, ISalariePoste salariePoste, Guid? idEtablissement, AlteTra.Model.DeclarationDSN.RegimeDeclarationDSN? regime, UbiDate debut, UbiDate fin, bool decalagePASRAU, ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie,
            out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, out ListeBulletinsIdCaisses listeCaisses, out ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus)
        {
            listeBulletins = null;
            listeBulletinsRubriques = null;
            listeBulletinsVariables = null;
            listeCaisses = null;
            listeContrats = null;
            try
            {
                SetContext(context);
                MainManagerObject.GetDonneesBulletinPourDSNMensuelle(salariePoste, idEtablissement, regime, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Regime-aware variant that also returns the headings without contract filtering,
        /// combining the two previous extensions.
        /// </summary>
        public void GetDonneesBulletinPourDSNMensuelle(UbiRemotingContext context, ISalariePoste salariePoste, Guid? idEtablissement, AlteTra.Model.DeclarationDSN.RegimeDeclarationDSN? regime, UbiDate debut, UbiDate fin, bool decalagePASRAU, ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie,
           out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, out ListeBulletinsIdCaisses listeCaisses, out ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus, out ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries)
        {
            listeBulletins = null;
            listeBulletinsRubriques = null;
            listeBulletinsVariables = null;
            listeCaisses = null;
            listeContrats = null;
            try
            {
                SetContext(context);
                MainManagerObject.GetDonneesBulletinPourDSNMensuelle(salariePoste, idEtablissement, regime, debut, fin, decalagePASRAU, elementsCalculsDsnPourRegularisationSalarie, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats, isDSNPhaseTroisOuPlus, out listeBulletinsRubriquesSansFiltrageContratsSalaries);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Extracts payslip data for one employee post between debut and fin; the nullable
        /// regularisation filter flag is forwarded as is, so null, true and false reach the manager
        /// unchanged.
        /// </summary>
        public void GetDonneesBulletin(UbiRemotingContext context, ISalariePoste salariePoste, UbiDate debut, UbiDate fin, bool? pourFiltreRegularisation,
            out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, out ListeBulletinsIdCaisses listeCaisses, out ListeBulletinsIdContrats listeContrats)
        {
            listeBulletins = null;
            listeBulletinsRubriques = null;
            listeBulletinsVariables = null;
            listeCaisses = null;
            listeContrats = null;
            try
            {
                SetContext(context);
                MainManagerObject.GetDonneesBulletin(salariePoste, debut, fin, pourFiltreRegularisation, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables, out listeCaisses, out listeContrats);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Lighter overload returning only payslip keys, headings and variables; fund and contract
        /// lists are not requested.
        /// </summary>
        public void GetDonneesBulletin(UbiRemotingContext context, ISalariePoste salariePoste, UbiDate debut, UbiDate fin, bool? pourFiltreRegularisation,
            out List<KeyBulletin> listeBulletins, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables)
        {
            listeBulletins = null;
            listeBulletinsRubriques = null;
            listeBulletinsVariables = null;
            try
            {
                SetContext(context);
                MainManagerObject.GetDonneesBulletin(salariePoste, debut, fin, pourFiltreRegularisation, out listeBulletins, out listeBulletinsRubriques, out listeBulletinsVariables);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Loads headings and variables for one given payslip rather than for a period.
        /// </summary>
        public void GetDonneesBulletin(UbiRemotingContext context, IBulletin bulletin, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables)
        {
            listeBulletinsRubriques = null;
            listeBulletinsVariables = null;
            try
            {
                SetContext(context);
                MainManagerObject.GetDonneesBulletin(bulletin, out listeBulletinsRubriques, out listeBulletinsVariables);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Forwards the payslip together with the entered regularisation periods; the manager fills
        /// the heading and variable lists for the variant without regularisation.
        /// </summary>
        public void GetDonneesBulletinSansRegularisation(UbiRemotingContext context, IBulletin bulletin, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
        {
            listeBulletinsRubriques = null;
            listeBulletinsVariables = null;
            try
            {
                SetContext(context);
                MainManagerObject.GetDonneesBulletinSansRegularisation(bulletin, out listeBulletinsRubriques, out listeBulletinsVariables, rubriquesPeriodesRegularisation);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Same outputs as the variant without regularisation, with the attachment period bounds
        /// passed on to the manager's regularisation-aware extraction.
        /// </summary>
        public void GetDonneesBulletinAvecRegularisation(UbiRemotingContext context, IBulletin bulletin, UbiDate dateDebutRattachement, UbiDate dateFinRattachement, out ListeBulletinsRubriques listeBulletinsRubriques, out ListeBulletinsVariables listeBulletinsVariables, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
        {
            listeBulletinsRubriques = null;
            listeBulletinsVariables = null;

            try
            {
                SetContext(context);
                MainManagerObject.GetDonneesBulletinAvecRegularisation(bulletin, dateDebutRattachement, dateFinRattachement, out listeBulletinsRubriques, out listeBulletinsVariables, rubriquesPeriodesRegularisation);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }
        #endregion

        #region Static interface Members

        /// <summary>
        /// Interface  Orchestra MaindManager 
        /// </summary>
        public static IPaieOrchestraMainManager OrchestraMainManager
        {
            // Static, so one assignment serves every agent instance and every later call;
            // SetContext dereferences it without a null check.
            get { return _orchestraMainManager; }
            set { _orchestraMainManager = value; }
        }

        /// <summary>
        /// Enregistre le service auprès du dispatch master.
        /// </summary>
        public static void Initialize()
        {
            // Returns in design mode without setting the flag, so a later call outside design mode
            // still registers the service.
            if (UbiCore.IsDesignMode)
                return;

            // Guards against registering the agent type twice when Initialize is called again.
            if (_initialized)
                return;

            UbiLog.Info("PAIE_PROXY", "PROXY SERVER STARTED");
            // The flag is set before registering, so once this point is reached later calls return
            // early even if the registration below throws.
            _initialized = true;
            // Registers the agent type itself, not an instance, under the default port and service
            // name held by PaieRemoteServiceRegistration.
            Register(typeof(PaieRemoteAgent), PaieRemoteServiceRegistration.DefaultPort,
                PaieRemoteServiceRegistration.ServiceName);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Positionne le contexte d'exécution distant et le main manager de la société appelante.
        /// </summary>
        /// <param name="context">Contexte d'exécution.</param>
        protected override void SetContext(UbiRemotingContext context)
        {
            // The thread locale is forced on every call, before the manager is chosen, so each
            // remote call runs under the same locale whichever thread the remoting layer uses.
            UbiCurrentThread.Locale = _frLocale;
            // The base overload receives a delegate rather than a manager; when invoked it casts
            // the context to PaieRemotingContext and asks the orchestra manager for the manager of
            // that company code, so a context of another type raises InvalidCastException and an
            // unset orchestra manager raises NullReferenceException.
            SetContext(context, delegate { return (PaieMainManagerObject)_orchestraMainManager.GetPaieMainManager(((PaieRemotingContext)context).CompanyCode); });
        }

        #endregion // Methods


        #region Load paramètres DADSU

        /// <summary>
        /// Loads the cached DADSU groups for the given declaration through the selected company's
        /// manager and returns them as an out value.
        /// </summary>
        public void LoadDADSUGroupes(UbiRemotingContext context, AlteTra.Model.DeclarationDADSU.IDADSU dadsu, out AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.ListDADSUGroupesCached groupesCached)
        {
            try
            {
                SetContext(context);
                MainManagerObject.LoadDADSUGroupes(dadsu, out groupesCached);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Loads the cached headings of one DADSU group; requeteSQL is forwarded untouched and its
        /// effect is decided by the manager.
        /// </summary>
        public void LoadDADSURubriques(UbiRemotingContext context, AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSUGroupeCached groupeCached,
             out AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.ListDADSURubriquesCached rubriquesCached, bool requeteSQL)
        {
            try
            {
                SetContext(context);
                MainManagerObject.LoadDADSURubriques(groupeCached, out rubriquesCached, requeteSQL);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Loads groups and headings of a DADSU declaration in one remote round trip; both flags,
        /// withSalaries and requeteSQL, are forwarded as given.
        /// </summary>
        public void LoadDADSUComplete(UbiRemotingContext context, AlteTra.Model.DeclarationDADSU.IDADSU dadsu, out AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.ListDADSUGroupesCached groupesCached, out AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.ListDADSURubriquesCached rubriquesCached,
            bool withSalaries, bool requeteSQL)
        {
            try
            {
                SetContext(context);
                MainManagerObject.LoadDADSUComplete(dadsu, out groupesCached, out rubriquesCached, withSalaries, requeteSQL);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        #endregion // Load paramètres DADSU

        #region Load paramètres DSN

        /// <summary>
        /// Loads the main cached groups of a DSN declaration; the declaration is typed by its
        /// ancestor interface, so any derived DSN kind can be passed.
        /// </summary>
        public void LoadDSNGroupesPrincipaux(UbiRemotingContext context, AlteTra.Model.DeclarationDSN.IDSNAncetre dsn, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNGroupesCached groupesCached, bool requeteSQL)
        {
            try
            {
                SetContext(context);
                MainManagerObject.LoadDSNGroupesPrincipaux(dsn, out groupesCached, requeteSQL);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }
        /// <summary>
        /// Starting from one cached group, returns both the groups and the headings the manager
        /// finds under it.
        /// </summary>
        public void LoadDSNGroupesRubriques(UbiRemotingContext context, AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNGroupeCached groupeCached, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNGroupesCached groupesCached,
             out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNRubriquesCached rubriquesCached, bool requeteSQL)
        {
            try
            {
                SetContext(context);
                MainManagerObject.LoadDSNGroupesRubriques(groupeCached, out groupesCached, out rubriquesCached, requeteSQL);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// Same shape as LoadDSNGroupesRubriques, delegating to the manager's employee group
        /// variant.
        /// </summary>
        public void LoadDSNGroupeSalarieGroupesRubriques(UbiRemotingContext context, AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNGroupeCached groupeCached, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNGroupesCached groupesCached,
            out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNRubriquesCached rubriquesCached, bool requeteSQL)
        {
            try
            {
                SetContext(context);
                MainManagerObject.LoadDSNGroupeSalarieGroupesRubriques(groupeCached, out groupesCached, out rubriquesCached, requeteSQL);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        /// <summary>
        /// DSN counterpart of LoadDADSUComplete: groups and headings in one remote round trip, with
        /// both flags forwarded.
        /// </summary>
        public void LoadDSNComplete(UbiRemotingContext context, AlteTra.Model.DeclarationDSN.IDSNAncetre dsn, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNGroupesCached groupesCached, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNRubriquesCached rubriquesCached,
             bool withSalaries, bool requeteSQL)
        {
            try
            {
                SetContext(context);
                MainManagerObject.LoadDSNComplete(dsn, out groupesCached, out rubriquesCached, withSalaries, requeteSQL);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }
        #endregion  // Load paramètres DSN
        /// <summary>
        /// Returns the table name as completed by the selected company's manager, so callers do not
        /// build qualified names themselves.
        /// </summary>
        public string GetFullTableName(UbiRemotingContext context, string tableName)
        {
            try
            {
                SetContext(context);
                return MainManagerObject.GetFullTableName(tableName);
            }
            catch (Exception ex)
            {
                throw new Exception("Server error [" + UbiException.GetFullMessage(ex) + "]");
            }
        }

        public void PlanPaieJobPayslipModelUpdaterExecute(UbiRemotingContext context)
        {
            using (new RemoteCall(this, context, RemoteOperationEnum.Read))
            {
            }
        }

        public PaieMainManagerObject MainManagerObject
        {
            // Casts the base MainManager on each read; it yields null while no manager is set and
            // raises InvalidCastException if the base holds a manager of another type.
            get { return (PaieMainManagerObject)MainManager; }
        }
        /// <summary>
        /// Accède à la valeur de la propriété d'une <see cref="IPaieTransactable"/>.
        /// </summary>
        /// <param name="context">Contexte d'exécution.</param>
        /// <param name="paieInstanceKey">Clé d'identification de l'instance de <see cref="IPaieTransactable"/>.</param>
        /// <param name="nomPropriete">Nom de la propriété.</param>
        /// <param name="dateDemandee">La date doit être au format yyyy-mm-dd ou yyyyMMdd.</param>
        /// <returns>Retourne la valeur à la date demandée.</returns>
        public object PaieGetValeurAtDate(UbiRemotingContext context, UbiRemoteKey paieInstanceKey, string nomPropriete, UbiDate dateDemandee)
        {
            // Unlike the other entry points, the context is applied through a RemoteCall scope
            // declared as a read operation, and failures are reported through that scope instead
            // of the "Server error" wrapper.
            using (RemoteCall call = new RemoteCall(this, context, RemoteOperationEnum.Read))
            {
                try
                {
                    // The key sent by the client is turned back into the live object by the base
                    // class; an object that is not an IPaieTransactable makes the cast throw,
                    // which lands in the catch below.
                    IPaieTransactable instance = (IPaieTransactable)ResolveRemoteKey(paieInstanceKey);
                    return instance.GetValeurAtDate(nomPropriete, dateDemandee);
                }
                catch (Exception ex)
                {
                    // The exception is stored on the call before rethrowing so the RemoteCall
                    // scope knows the call failed when it is disposed, and the client receives
                    // what RemotingException builds from the context and the exception.
                    call.Exception = ex;
                    throw RemotingException(context, ex);
                }
            }
        }
    }
}
