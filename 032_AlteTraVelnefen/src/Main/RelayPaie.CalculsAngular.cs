/*
 * Forwards each public call to the matching method of the IPaieRemoteService proxy, grouped by the
 * DeclarationDUCSManager, DeclarationsManager and DeclarationDSNManager prefixes. Every method
 * follows the same sequence: it gets a remoting context, borrows a proxy with AllocService, and
 * passes its arguments through. Model objects are first turned into keys with GetRemoteKey. The
 * proxy is returned with FreeService in a finally block. Several operations come as a blocking
 * method plus an Async twin that binds one of the internal delegates below to the same proxy
 * method and starts it with BeginInvoke. ref arguments stay ref, so values written by the remote
 * call reach the caller's variables.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Bulletins;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils.AffichageProgression;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Remoting;
using AlteTra.Model.Declarations;
using System.IO;
using AlteTra.Model.DeclarationDADSU;
using static AlteTra.Model.Main.PaieOutils;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Salaries;
using AlteTra.CalculsDADSU;
using System.Xml.Serialization;
using Valdera.Security.Model;
using static AlteTra.Model.DeclarationDUCS.DUCSHelper;
using AlteTra.Model.Parametres;
using AlteTra.GenerationCOPLAT;

namespace AlteTra.Velnefen.Main
{
	/// <summary>
	/// Couche d'accès direct au velnefen.
	/// </summary>
	/// <remarks>Cette couche expose des méthodes dont le point d'entrée dans le velnefen est toujours un objet (méthodes d'instance
	/// uniquement) autorisant ainsi la détection implicite du domaine et du socle dans les méhtodes appelées, tout en précisant
	/// explicitement les "Prérequis",même si du fait de l'utilisation de variables de session un des prérequis suffit à ouvrir
	/// la connexion socle ou la connexion domaine.
	/// </remarks>
	public partial class PaieRelay : Valdera.Proxy.Main.SbfRelay
	{
		/// <summary>
		/// Each delegate below matches the signature of one proxy method, context first. A method
		/// group such as remoteService.DeclarationDSNManagerRegenererDSN can therefore be converted
		/// to it, and its compiler-generated BeginInvoke takes the same arguments followed by an
		/// AsyncCallback and a state object.
		/// </summary>
		internal delegate UbiErrorContainer DeclarationDSNManagerActualiserParSalariesDSNDelegate(UbiRemotingContext context, Guid idDSN, Guid[] idSalaries, PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);
		/// <summary>
		/// Used only by DeclarationDSNManagerCreerDSNsAsync. Its ResultatAsync return value is only
		/// reachable by ending the asynchronous call.
		/// </summary>
		internal delegate PaieOutils.AffichageProgression.ResultatAsync DeclarationDSNManagerCreerDSNsDelegate(UbiRemotingContext context, AlteTra.Model.DeclarationDSN.LienCalculsDSN.CreationDSNParametres parametres, Guid idClient, PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);
		/// <summary>
		/// Used only by DeclarationDSNManagerGenererFluxAsync. The string it returns comes back
		/// only when the asynchronous call is ended.
		/// </summary>
		internal delegate string DeclarationDSNManagerGenererFluxDelegate(UbiRemotingContext context, Guid idDsn, PaieOutils.InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress);
		internal delegate UbiErrorContainer DeclarationDSNManagerRegenererDSNDelegate(UbiRemotingContext context, Guid IdDSN, PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);
		internal delegate UbiErrorContainer DeclarationDSNManagerSupprimerDSNsDelegate(UbiRemotingContext context, List<Guid> idsDSN, Guid idClient, PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);
		/// <summary>
		/// Used only by DeclarationsManagerGetInfosCalculValeurEtablissementAsync. Its parameter
		/// order must match the proxy method exactly, or the method group conversion fails to
		/// compile.
		/// </summary>
		internal delegate PaieOutils.AffichageProgression.ResultatAsync DeclarationsManagerGetInfosCalculValeurEtablissementDelegate(UbiRemotingContext context, Guid idCalculDonnee, Guid idDadsu, Guid idEtablissement, UbiDate dateDebut, UbiDate dateFin, string nature, bool bulletinsCouvrentPeriode, byte asyncProgress);
		/// <summary>
		/// The file and stream import delegates differ only in their first data parameter: a file
		/// name string here and a Stream in the next one.
		/// </summary>
		internal delegate PaieOutils.AffichageProgression.ResultatAsync DeclarationsManagerImportPaieExterneFileDelegate(UbiRemotingContext context, string fileName, TypeDeclarationEnum? typeDeclaration, bool? dsnPASRAU, short? natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress);
		internal delegate PaieOutils.AffichageProgression.ResultatAsync DeclarationsManagerImportPaieExterneStreamDelegate(UbiRemotingContext context, Stream buffer, TypeDeclarationEnum? typeDeclaration, bool? dsnPASRAU, short? natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress);
		/// <summary>
		/// The two purge delegates mirror the proxy's one-date and date-range purge methods. Both
		/// return an UbiErrorContainer once they are ended.
		/// </summary>
		internal delegate UbiErrorContainer DeclarationsManagerPurgeDelegate(UbiRemotingContext context, UbiDate date, byte asyncProgress);
		internal delegate UbiErrorContainer DeclarationsManagerPurgeSurDomaineDelegate(UbiRemotingContext context, UbiDate dateDebut, UbiDate dateFin, byte asyncProgress);
        #region DeclarationDUCSManager

        /// <summary>
        /// Returns the proxy's result unchanged. typesOrganisme and enDsn are not checked here, so
        /// any validation happens on the remote side.
        /// </summary>
        public ListeOrganismesEtEtablissements DeclarationDUCSManagerGetListeOrganismesDossier(ListeTypesOrganisme typesOrganisme, bool enDsn)
        {
            // The context is taken before the try block, so if GetContext throws, no proxy has
            // been allocated yet and nothing needs freeing.
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                // Returning from inside try still runs the finally block. The proxy is freed after
                // the remote call has produced its value and before the value reaches the caller.
                return remoteService.DeclarationDUCSManagerGetListeOrganismesDossier(remoteContext, typesOrganisme, enDsn);
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// Passes the period bounds, the salDeclEDI flag and the regularisation list through as
        /// they are, and returns the proxy's list unchanged. Nothing here checks that
        /// dateDebutPeriode comes before dateFinPeriode.
        /// </summary>
        public ListeEnteteEditionControleTR DeclarationDUCSManagerGetListeGenerationDucsTR(Valdera.Kernel.DateTime.UbiDate dateDebutPeriode, Valdera.Kernel.DateTime.UbiDate dateFinPeriode, bool salDeclEDI, ListeEtablissementsRegularisationsTR listeRegularisationsTR)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                return remoteService.DeclarationDUCSManagerGetListeGenerationDucsTR(remoteContext, dateDebutPeriode, dateFinPeriode, salDeclEDI, listeRegularisationsTR);
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        #endregion

        #region DeclarationsManager

        /// <summary>
        /// Returns the boolean from the proxy's DeclarationsManagerBloqueTraitement. Its meaning,
        /// and how a block is later released through DeclarationsManagerDebloqueTraitement, are
        /// decided remotely.
        /// </summary>
        public bool DeclarationsManagerBloqueTraitement(TypeTraitementPourBlocageEnum typeTraitement, System.Guid idDeclaration, System.Guid idClient)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                return remoteService.DeclarationsManagerBloqueTraitement(remoteContext, typeTraitement, idDeclaration, idClient);
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// Unlike DeclarationsManagerBloqueTraitement, all three arguments are nullable here. A
        /// null is passed through as null, and the remote side decides what an omitted argument
        /// means.
        /// </summary>
        public bool DeclarationsManagerDebloqueTraitement(TypeTraitementPourBlocageEnum? typeTraitement, System.Guid? idDeclaration, System.Guid? idClient)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                return remoteService.DeclarationsManagerDebloqueTraitement(remoteContext, typeTraitement, idDeclaration, idClient);
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// Blocking form of the establishment value calculation. It waits for the remote call and
        /// returns its ResultatAsync. The Async variant below starts the same proxy method without
        /// waiting.
        /// </summary>
        public AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync DeclarationsManagerGetInfosCalculValeurEtablissement(System.Guid idCalculDonnee, System.Guid idDadsu, System.Guid idEtablissement, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, string nature, bool bulletinsCouvrentPeriode, byte asyncProgress)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                return remoteService.DeclarationsManagerGetInfosCalculValeurEtablissement(remoteContext, idCalculDonnee, idDadsu, idEtablissement, dateDebut, dateFin, nature, bulletinsCouvrentPeriode, asyncProgress);
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        
        /// <summary>
        /// Starts the same calculation as the blocking method and returns at once with an
        /// IAsyncResult. The ResultatAsync value is obtained by ending the call through the
        /// returned IAsyncResult, since the delegate instance is not stored anywhere.
        /// </summary>
        public IAsyncResult DeclarationsManagerGetInfosCalculValeurEtablissementAsync(System.Guid idCalculDonnee, System.Guid idDadsu, System.Guid idEtablissement, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, string nature, bool bulletinsCouvrentPeriode, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            // asyncState is passed by ref, so GetContextForAsync can replace it. The object later
            // handed to BeginInvoke, and seen by the callback as AsyncState, is whatever value it
            // holds after this call.
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContextForAsync(ref asyncState);
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                // The delegate keeps its own reference to remoteService as its target. The bound
                // method can still be reached through the delegate after this method returns.
                DeclarationsManagerGetInfosCalculValeurEtablissementDelegate dlgt = new DeclarationsManagerGetInfosCalculValeurEtablissementDelegate(remoteService.DeclarationsManagerGetInfosCalculValeurEtablissement);
                // BeginInvoke queues the call and returns without waiting for it. callback runs
                // when the remote method finishes, and exceptions it throws surface when the call
                // is ended.
                return dlgt.BeginInvoke(remoteContext, idCalculDonnee, idDadsu, idEtablissement, dateDebut, dateFin, nature, bulletinsCouvrentPeriode, asyncProgress, callback, asyncState);
            }
            finally
            {
                // This runs as soon as BeginInvoke returns, not when the queued remote call
                // completes. FreeService is therefore called while the delegate may still be
                // executing.
                FreeService(remoteService);
            }
        }

        #endregion
        /// <summary>
        /// Salary-level value calculation. The object arguments calculDonnee, dadsu, salarie,
        /// salariePoste and etablissement are sent as remote keys rather than as objects. The
        /// lists, periodes, valeur and both ListeElementsCalculDonnee lists are ref: the caller
        /// passes in current values and reads back what the remote call leaves in them.
        /// </summary>
        public void DeclarationsManagerGetInfosCalculValeurSalarie(AlteTra.Model.Declarations.ICalculDonnee calculDonnee, AlteTra.Model.DeclarationDADSU.IDADSU dadsu, AlteTra.Model.Salaries.ISalarie salarie, AlteTra.Model.Salaries.ISalariePoste salariePoste, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, Nullable<bool> pourFiltreRegularisation, bool appliqueDecalagePaie, string nature, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, string filtres, AlteTra.Model.Dossier.IEtablissement etablissement, ref System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.Periode> periodes, ref decimal valeur, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesRubriques, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesVariables, Valdera.Kernel.DateTime.UbiDate periodeRegularisation)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                // Argument order follows the proxy signature, with etablissement's key placed
                // after filtres and periodeRegularisation last. The ref variables are the caller's
                // own, so updates flow back without any copying in this method.
                remoteService.DeclarationsManagerGetInfosCalculValeurSalarie(remoteContext, GetRemoteKey(calculDonnee), GetRemoteKey(dadsu), GetRemoteKey(salarie), GetRemoteKey(salariePoste), dateDebut, dateFin, pourFiltreRegularisation, appliqueDecalagePaie, nature, idContrat, codeRubriquePaie, bulletinsCouvrentPeriode, ref bulletinsRubriques, ref bulletinsVariables, filtres, GetRemoteKey(etablissement), ref periodes, ref valeur, ref listeElementsCalculesRubriques, ref listeElementsCalculesVariables, periodeRegularisation);
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// Prepares the rubrique and variable lists and the periods for a salary. These are the
        /// same ref lists and periodes that DeclarationsManagerGetInfosCalculValeurSalarie accepts,
        /// so a caller can fill them here and pass the same variables to that method.
        /// </summary>
        public void DeclarationsManagerPrepareInfosCalculValeurSalarie(AlteTra.Model.DeclarationDADSU.IDADSU dadsu, AlteTra.Model.Salaries.ISalarie salarie, AlteTra.Model.Salaries.ISalariePoste salariePoste, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, Nullable<bool> pourFiltreRegularisation, bool appliqueDecalagePaie, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, AlteTra.Model.Dossier.IEtablissement etablissement, ref System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.Periode> periodes)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                // dadsu, salarie, salariePoste and etablissement each go through GetRemoteKey. The
                // call's effect reaches the caller only through the three ref arguments, since the
                // method returns nothing.
                remoteService.DeclarationsManagerPrepareInfosCalculValeurSalarie(remoteContext, GetRemoteKey(dadsu), GetRemoteKey(salarie), GetRemoteKey(salariePoste), dateDebut, dateFin, pourFiltreRegularisation, appliqueDecalagePaie, ref bulletinsRubriques, ref bulletinsVariables, GetRemoteKey(etablissement), ref periodes);
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// Blocking import from a Stream. The stream object is handed to the proxy as it is. Any
        /// reading, positioning or disposal of it happens in the proxy or remote code, not in this
        /// method.
        /// </summary>
        public  AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync DeclarationsManagerImportPaieExterneStream(System.IO.Stream buffer, Nullable<AlteTra.Model.Declarations.TypeDeclarationEnum> typeDeclaration, Nullable<bool> dsnPASRAU, Nullable<short> natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                // Storing the result in a local before returning does not change behaviour. The
                // finally block still frees the proxy before the caller receives the value.
                AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync result = remoteService.DeclarationsManagerImportPaieExterneStream(remoteContext, buffer, typeDeclaration, dsnPASRAU, natureDeclaration, nbElements, rapportDetaille, marqueLogicielPaie, asyncProgress);
                return result;
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// Asynchronous form of the stream import. buffer is captured by BeginInvoke and read later
        /// on another thread, so the caller must keep the stream open and unchanged until the call
        /// has been ended.
        /// </summary>
        public  System.IAsyncResult DeclarationsManagerImportPaieExterneStreamAsync(System.IO.Stream buffer, Nullable<AlteTra.Model.Declarations.TypeDeclarationEnum> typeDeclaration, Nullable<bool> dsnPASRAU, Nullable<short> natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContextForAsync(ref asyncState);
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                DeclarationsManagerImportPaieExterneStreamDelegate dlgt = new DeclarationsManagerImportPaieExterneStreamDelegate(remoteService.DeclarationsManagerImportPaieExterneStream);
                // The three nullable arguments, nbElements, rapportDetaille and marqueLogicielPaie
                // are forwarded in the same order as in the blocking method. callback and
                // asyncState come last, as BeginInvoke requires.
                return dlgt.BeginInvoke(remoteContext, buffer, typeDeclaration, dsnPASRAU, natureDeclaration, nbElements, rapportDetaille, marqueLogicielPaie, asyncProgress, callback, asyncState);
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// Blocking import by file name. Only the name string is forwarded; this method never opens
        /// the file, so which machine's file system resolves it depends on the proxy and the remote
        /// service.
        /// </summary>
        public  AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync DeclarationsManagerImportPaieExterneFile(string fileName, Nullable<AlteTra.Model.Declarations.TypeDeclarationEnum> typeDeclaration, Nullable<bool> dsnPASRAU, Nullable<short> natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync result = remoteService.DeclarationsManagerImportPaieExterneFile(remoteContext, fileName, typeDeclaration, dsnPASRAU, natureDeclaration, nbElements, rapportDetaille, marqueLogicielPaie, asyncProgress);
                return result;
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// Asynchronous twin of the file-name import. It differs from the stream version only in
        /// the delegate type and in passing fileName instead of a Stream.
        /// </summary>
        public  System.IAsyncResult DeclarationsManagerImportPaieExterneFileAsync(string fileName, Nullable<AlteTra.Model.Declarations.TypeDeclarationEnum> typeDeclaration, Nullable<bool> dsnPASRAU, Nullable<short> natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContextForAsync(ref asyncState);
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                DeclarationsManagerImportPaieExterneFileDelegate dlgt = new DeclarationsManagerImportPaieExterneFileDelegate(remoteService.DeclarationsManagerImportPaieExterneFile);
                return dlgt.BeginInvoke(remoteContext, fileName, typeDeclaration, dsnPASRAU, natureDeclaration, nbElements, rapportDetaille, marqueLogicielPaie, asyncProgress, callback, asyncState);
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// Blocking purge keyed on a single UbiDate. Errors come back in the returned
        /// UbiErrorContainer rather than being thrown by this method, unless the remote call itself
        /// throws.
        /// </summary>
        public Valdera.Kernel.Core.UbiErrorContainer DeclarationsManagerPurge(Valdera.Kernel.DateTime.UbiDate date, byte asyncProgress)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                Valdera.Kernel.Core.UbiErrorContainer result = remoteService.DeclarationsManagerPurge(remoteContext, date, asyncProgress);
                return result;
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// Starts the single-date purge without waiting. The UbiErrorContainer is only available
        /// once the call has been ended through the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult DeclarationsManagerPurgeAsync(Valdera.Kernel.DateTime.UbiDate date, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContextForAsync(ref asyncState);
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                DeclarationsManagerPurgeDelegate dlgt = new DeclarationsManagerPurgeDelegate(remoteService.DeclarationsManagerPurge);
                return dlgt.BeginInvoke(remoteContext, date, asyncProgress, callback, asyncState);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        
        /// <summary>
        /// Purge over a range from dateDebut to dateFin. Neither bound is checked or reordered
        /// before forwarding, so a reversed range reaches the remote side as given.
        /// </summary>
        public  Valdera.Kernel.Core.UbiErrorContainer DeclarationsManagerPurgeSurDomaine(Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, byte asyncProgress)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                Valdera.Kernel.Core.UbiErrorContainer result = remoteService.DeclarationsManagerPurgeSurDomaine(remoteContext, dateDebut, dateFin, asyncProgress);
                return result;
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// Asynchronous form of the range purge. It follows the same pattern as the other Async
        /// methods, with the same early FreeService after BeginInvoke returns.
        /// </summary>
        public IAsyncResult DeclarationsManagerPurgeSurDomaineAsync(Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContextForAsync(ref asyncState);
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                DeclarationsManagerPurgeSurDomaineDelegate dlgt = new DeclarationsManagerPurgeSurDomaineDelegate(remoteService.DeclarationsManagerPurgeSurDomaine);
                return dlgt.BeginInvoke(remoteContext, dateDebut, dateFin, asyncProgress, callback, asyncState);
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// Sends one block of a multi-block transfer. The caller supplies the transfer id, the
        /// block's bytes, its number and the total block count, and gets back the proxy's string
        /// unchanged. Block ordering and reassembly are not handled in this method.
        /// </summary>
        public string DeclarationsManagerTransfererDonnees(string idTransfert, byte[] blocDonnees, long numeroBloc, long nombreBlocs)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                return remoteService.DeclarationsManagerTransfererDonnees(remoteContext, idTransfert, blocDonnees, numeroBloc, nombreBlocs);
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// Overload of DeclarationsManagerPrepareInfosCalculValeurSalarie that also passes a
        /// ParametresLignesCalcul as the final argument. Apart from that extra argument, which is
        /// forwarded as it is, the behaviour is the same as the shorter overload.
        /// </summary>
        public void DeclarationsManagerPrepareInfosCalculValeurSalarie(AlteTra.Model.DeclarationDADSU.IDADSU dadsu, AlteTra.Model.Salaries.ISalarie salarie, AlteTra.Model.Salaries.ISalariePoste salariePoste, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, Nullable<bool> pourFiltreRegularisation, bool appliqueDecalagePaie, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, AlteTra.Model.Dossier.IEtablissement etablissement, ref System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.Periode> periodes, ParametresLignesCalcul parametresLignesCalcul)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                remoteService.DeclarationsManagerPrepareInfosCalculValeurSalarie(remoteContext, GetRemoteKey(dadsu), GetRemoteKey(salarie), GetRemoteKey(salariePoste), dateDebut, dateFin, pourFiltreRegularisation, appliqueDecalagePaie, ref bulletinsRubriques, ref bulletinsVariables, GetRemoteKey(etablissement), ref periodes, parametresLignesCalcul);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        /// <summary>
        /// Overload of DeclarationsManagerGetInfosCalculValeurSalarie with a trailing
        /// ParametresLignesCalcul. Overload resolution picks this version only when that argument
        /// is supplied; otherwise the shorter overload above is called.
        /// </summary>
        public void DeclarationsManagerGetInfosCalculValeurSalarie(AlteTra.Model.Declarations.ICalculDonnee calculDonnee, AlteTra.Model.DeclarationDADSU.IDADSU dadsu, AlteTra.Model.Salaries.ISalarie salarie, AlteTra.Model.Salaries.ISalariePoste salariePoste, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, Nullable<bool> pourFiltreRegularisation, bool appliqueDecalagePaie, string nature, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, string filtres, AlteTra.Model.Dossier.IEtablissement etablissement, ref System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.Periode> periodes, ref decimal valeur, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesRubriques, ref AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesVariables, Valdera.Kernel.DateTime.UbiDate periodeRegularisation, ParametresLignesCalcul parametresLignesCalcul)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                // Identical to the shorter overload's call except for parametresLignesCalcul at
                // the end. The ref arguments still come back to the caller's variables.
                remoteService.DeclarationsManagerGetInfosCalculValeurSalarie(remoteContext, GetRemoteKey(calculDonnee), GetRemoteKey(dadsu), GetRemoteKey(salarie), GetRemoteKey(salariePoste), dateDebut, dateFin, pourFiltreRegularisation, appliqueDecalagePaie, nature, idContrat, codeRubriquePaie, bulletinsCouvrentPeriode, ref bulletinsRubriques, ref bulletinsVariables, filtres, GetRemoteKey(etablissement), ref periodes, ref valeur, ref listeElementsCalculesRubriques, ref listeElementsCalculesVariables, periodeRegularisation, parametresLignesCalcul);
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        #region DeclarationDSNManager
        /// <summary>
        /// Deletes the DSNs listed in idsDSN for idClient. The list is forwarded as it is, with no
        /// check here for null, empty or duplicate ids, and the outcome comes back in an
        /// UbiErrorContainer.
        /// </summary>
        public Valdera.Kernel.Core.UbiErrorContainer DeclarationDSNManagerSupprimerDSNs(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                Valdera.Kernel.Core.UbiErrorContainer result = remoteService.DeclarationDSNManagerSupprimerDSNs(remoteContext, idsDSN, idClient, infosLogicielPaie, asyncProgress);
                return result;
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// Non-blocking form of the DSN deletion. idsDSN is a mutable List captured by BeginInvoke,
        /// so changing it before the call has run can change what is sent.
        /// </summary>
        public IAsyncResult DeclarationDSNManagerSupprimerDSNsAsync(List<Guid> idsDSN, Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContextForAsync(ref asyncState);
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                DeclarationDSNManagerSupprimerDSNsDelegate dlgt = new DeclarationDSNManagerSupprimerDSNsDelegate(remoteService.DeclarationDSNManagerSupprimerDSNs);
                return dlgt.BeginInvoke(remoteContext, idsDSN, idClient, infosLogicielPaie, asyncProgress, callback, asyncState);
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// Deletes the lines of a single DSN given as an object. The object becomes a remote key,
        /// and errors are reported through the caller's errorContainer passed by ref rather than
        /// through a return value.
        /// </summary>
        public void DeclarationDSNManagerSupprimerLignesDSN(AlteTra.Model.DeclarationDSN.IDSNAncetre dsn, ref Valdera.Kernel.Core.UbiErrorContainer errorContainer)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                // errorContainer is ref, so the remote call can fill or replace the caller's
                // container. Whatever it holds afterwards is visible to the caller once this
                // method returns.
                remoteService.DeclarationDSNManagerSupprimerLignesDSN(remoteContext, GetRemoteKey(dsn),  ref errorContainer);
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// Regenerates one DSN by id. The parameter is named IdDSN, with a capital I, unlike the
        /// idDsn used elsewhere in this file, but it is forwarded the same way.
        /// </summary>
        public Valdera.Kernel.Core.UbiErrorContainer DeclarationDSNManagerRegenererDSN(System.Guid IdDSN, AlteTra.Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                Valdera.Kernel.Core.UbiErrorContainer result = remoteService.DeclarationDSNManagerRegenererDSN(remoteContext, IdDSN, infosLogicielPaie, asyncProgress);
                return result;
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// Asynchronous regeneration. When the call is ended, the UbiErrorContainer is the value
        /// the blocking DeclarationDSNManagerRegenererDSN would have returned.
        /// </summary>
        public System.IAsyncResult DeclarationDSNManagerRegenererDSNAsync(System.Guid IdDSN, AlteTra.Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContextForAsync(ref asyncState);
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                DeclarationDSNManagerRegenererDSNDelegate dlgt = new DeclarationDSNManagerRegenererDSNDelegate(remoteService.DeclarationDSNManagerRegenererDSN);
                return dlgt.BeginInvoke(remoteContext, IdDSN, infosLogicielPaie, asyncProgress, callback, asyncState);
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// Creates DSNs from a CreationDSNParametres object for idClient. The ResultatAsync is
        /// returned unchanged, and the parametres object is not copied before forwarding.
        /// </summary>
        public  AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync DeclarationDSNManagerCreerDSNs(AlteTra.Model.DeclarationDSN.LienCalculsDSN.CreationDSNParametres parametres, System.Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync result = remoteService.DeclarationDSNManagerCreerDSNs(remoteContext, parametres, idClient, infosLogicielPaie, asyncProgress);
                return result;
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// Starts DSN creation without waiting. parametres is captured by reference in BeginInvoke,
        /// so the caller should not modify it until the call has been ended.
        /// </summary>
        public  System.IAsyncResult DeclarationDSNManagerCreerDSNsAsync(AlteTra.Model.DeclarationDSN.LienCalculsDSN.CreationDSNParametres parametres, System.Guid idClient, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContextForAsync(ref asyncState);
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                DeclarationDSNManagerCreerDSNsDelegate dlgt = new DeclarationDSNManagerCreerDSNsDelegate(remoteService.DeclarationDSNManagerCreerDSNs);
                return dlgt.BeginInvoke(remoteContext, parametres, idClient, infosLogicielPaie, asyncProgress, callback, asyncState);
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// Generates the flux for one DSN and returns the proxy's string. The reel flag is
        /// forwarded without interpretation.
        /// </summary>
        public string DeclarationDSNManagerGenererFlux(System.Guid idDsn, InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                return remoteService.DeclarationDSNManagerGenererFlux(remoteContext, idDsn, infosLogicielPaie, reel, asyncProgress);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        
        /// <summary>
        /// Asynchronous flux generation. The generated string is obtained only by ending the call
        /// through the IAsyncResult returned here.
        /// </summary>
        public  System.IAsyncResult DeclarationDSNManagerGenererFluxAsync(System.Guid idDsn, InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContextForAsync(ref asyncState);
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                DeclarationDSNManagerGenererFluxDelegate dlgt = new DeclarationDSNManagerGenererFluxDelegate(remoteService.DeclarationDSNManagerGenererFlux);
                return dlgt.BeginInvoke(remoteContext, idDsn, infosLogicielPaie, reel, asyncProgress, callback, asyncState);
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// Refreshes one DSN for the salaries whose ids are in idSalaries. The array is sent as it
        /// is, and a null or empty array reaches the remote side unchanged.
        /// </summary>
        public Valdera.Kernel.Core.UbiErrorContainer DeclarationDSNManagerActualiserParSalariesDSN(System.Guid idDSN, System.Guid[] idSalaries, InfosLogicielPaie infosLogicielPaie, byte asyncProgress)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContext();
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                Valdera.Kernel.Core.UbiErrorContainer result = remoteService.DeclarationDSNManagerActualiserParSalariesDSN(remoteContext, idDSN, idSalaries, infosLogicielPaie, asyncProgress);
                return result;
            }
            finally
            {
                FreeService(remoteService);
            }
        }

        /// <summary>
        /// Last Async twin in the file. As with the others, the context comes from
        /// GetContextForAsync(ref asyncState), and the updated asyncState is what reaches
        /// BeginInvoke and the callback.
        /// </summary>
        public  System.IAsyncResult DeclarationDSNManagerActualiserParSalariesDSNAsync(System.Guid idDSN, System.Guid[] idSalaries, InfosLogicielPaie infosLogicielPaie, byte asyncProgress, AsyncCallback callback, object asyncState)
        {
            Valdera.Kernel.Remoting.UbiRemotingContext remoteContext = GetContextForAsync(ref asyncState);
            AlteTra.Model.Main.IPaieRemoteService remoteService = AllocService();
            try
            {
                DeclarationDSNManagerActualiserParSalariesDSNDelegate dlgt = new DeclarationDSNManagerActualiserParSalariesDSNDelegate(remoteService.DeclarationDSNManagerActualiserParSalariesDSN);
                return dlgt.BeginInvoke(remoteContext, idDSN, idSalaries, infosLogicielPaie, asyncProgress, callback, asyncState);
            }
            finally
            {
                FreeService(remoteService);
            }
        }
        #endregion
    }
}
