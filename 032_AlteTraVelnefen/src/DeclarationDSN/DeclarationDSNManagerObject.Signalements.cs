using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationDSN;
using static AlteTra.Model.Main.PaieOutils;
using Sage.Common.Tools;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Script;
using Valdera.Security.Model;


namespace AlteTra.Velnefen.DeclarationDSN
{
	public sealed partial class DeclarationDSNManagerObject : PaieManagerObject, IDeclarationDSNManager 
	{
	    #region Properties -----------------------------------------------------------
	    #region Model


		#endregion

	    #endregion

        #region Methods --------------------------------------------------------------
        #region Public Methods
        #region AnnuleDSNs
        /// <summary>
        /// Annule les DSN sélectionnées par l'utilisateur
        /// </summary>
        /// <param name="idsDsn">DSNs à annuler</param>
        /// <param name="idClient">Identifiant client</param>
        public UbiErrorContainer AnnuleDSNs(List<Guid> idsDsn, Guid idClient, byte asyncProgress, bool isAsyncCall)
        {
            // On the server the work runs in this process. Any other layer sends the call through
            // the relay, and that is the only path that ignores isAsyncCall: the relay method
            // takes no such flag.
            if (Layer == LayerEnum.Server)
            {
                return AnnuleDSNsImplementation(idsDsn, idClient, asyncProgress, isAsyncCall);
            }
            // The relay call is synchronous and returns the error container produced at the other
            // end. Callers get the same return type whichever layer they run on.
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerAnnuleDSNs(idsDsn, idClient, asyncProgress);
        }

        /// <summary>
        /// Annule les DSN sélectionnées par l'utilisateur
        /// </summary>
        /// <param name="idsDsn">DSNs à annuler</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Progress parameter</param>
        /// <remarks>Call multi-thread version</remarks>
        public IAsyncResult BeginAnnuleDSNs(List<Guid> idsDsn, Guid idClient, byte asyncProgress, AsyncCallback callback, Object asyncState)
        {
            // With no callback given, End is wired in automatically. EndInvoke then always runs,
            // so the worker's result is collected and passed to the EndAsync handler instead of
            // being dropped.
            if (callback == null)
                callback = EndAnnuleDSNs;

            // The server starts a local delegate on a pool thread. Other layers hand the callback
            // and state to the relay, which does the asynchronous dispatch itself.
            if (Layer == LayerEnum.Server)
            {
                // asyncState does two jobs: it is the logical thread id given to the worker and
                // also the state object returned through IAsyncResult.AsyncState. A
                // caller-supplied long is reused as the id. Anything else, including null, is
                // replaced by a freshly allocated id, so the caller's own state object is lost in
                // that case.
                if (asyncState == null || !(asyncState is long))
                    asyncState = UbiCurrentThread.AllocThreadId();

                AnnuleDSNsDelegate call = new AnnuleDSNsDelegate(AnnuleDSNsDlg);
                // The same value goes in twice: once cast to long as the tid argument, and once as
                // the state object. The cast cannot fail here because the value was checked as a
                // long, or just allocated as one, above.
                return call.BeginInvoke(idsDsn, idClient, asyncProgress, (long)asyncState, callback, asyncState);
            }
            // On the client the state is passed through unchanged, so it may be any object, not
            // only a long.
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerAnnuleDSNsAsync(idsDsn, idClient, asyncProgress, callback, asyncState);

        }

        /// <summary>
        /// Annule les DSN sélectionnées par l'utilisateur
        /// </summary>
        /// <param name="idsDsn">DSNs à annuler</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Progress parameter</param>
        /// <param name="tid">Thread id</param>
        /// <remarks>Recuperation des erreurs.</remarks>
        public UbiErrorContainer AnnuleDSNsDlg(List<Guid> idsDsn, Guid idClient, byte asyncProgress, long tid)
        {

            // Runs on the pool thread. The logical thread id must be set before the implementation
            // starts, so that everything it does on this thread is tied to the id allocated by
            // Begin.
            UbiCurrentThread.ThreadId = tid;

            // This path always reports isAsyncCall as true, whatever the synchronous overloads
            // would have passed.
            return AnnuleDSNsImplementation(idsDsn, idClient, asyncProgress, true);
        }

        /// <summary>
        /// End dans les resultats sont récupéres
        /// </summary>
        /// <param name="ar">Résultat de l'opération!</param>
        /// <remarks>Récupération des erreurs</remarks>
        public void EndAnnuleDSNs(IAsyncResult ar)
        {
            // The cast to the Remoting AsyncResult only holds for an IAsyncResult produced by a
            // delegate BeginInvoke. Passing any other implementation throws InvalidCastException.
            if (Layer == LayerEnum.Server)
            {

                // The delegate type must match the one used in BeginAnnuleDSNs on this layer. A
                // result begun on the client cannot be ended through this branch.
                AnnuleDSNsDelegate asyncDlg = (AnnuleDSNsDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                // EndInvoke blocks until the worker finishes and rethrows any exception it raised.
                // The returned error container is then passed to the EndAsync handler.
                AnnuleDSNsImplementationEndAsync(asyncDlg.EndInvoke(ar));
            }
            else if (Layer == LayerEnum.Client)
            {

                // On the client the delegate comes from the relay's asynchronous call, so it is
                // cast to the relay delegate type instead.
                PaieRelay.DeclarationDSNManagerAnnuleDSNsDelegate asyncDlg = (PaieRelay.DeclarationDSNManagerAnnuleDSNsDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                // If Layer is neither Server nor Client, neither branch runs. EndInvoke is then
                // never called and the result is not handled.
                AnnuleDSNsImplementationEndAsync(asyncDlg.EndInvoke(ar));
            }
        }
        #endregion

        #region AnnuleEtRemplaceDSNs
        /// <summary>
        /// Annule les DSN sélectionnées par l'utilisateur
        /// </summary>
        /// <param name="idsDsn">DSNs à annuler</param>
        /// <param name="moisPrincipalFctu">Mois permettant de déterminer l'exercice de la DSN à générer</param>
        /// <param name="idClient">Identifiant client</param>
        public UbiErrorContainer AnnuleEtRemplaceDSNs(List<Guid> idsDsn, UbiDate moisPrincipalFctu, InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress)
        {
            // Convenience overload: always synchronous, with isAsyncCall false.
            return AnnuleEtRemplaceDSNs(idsDsn, moisPrincipalFctu, infosLogicielPaie, idClient, asyncProgress, false);
        }

        /// <summary>
        /// Annule les DSN sélectionnées par l'utilisateur
        /// </summary>
        /// <param name="idsDsn">DSNs à annuler</param>
        /// <param name="moisPrincipalFctu">Mois permettant de déterminer l'exercice de la DSN à générer</param>
        /// <param name="idClient">Identifiant client</param>
        public UbiErrorContainer AnnuleEtRemplaceDSNs(List<Guid> idsDsn, UbiDate moisPrincipalFctu, InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress, bool isAsyncCall)
        {
            // Server executes locally with the caller's flag. Other layers relay without
            // isAsyncCall; moisPrincipalFctu and infosLogicielPaie are passed on as received.
            if (Layer == LayerEnum.Server)
            {
                return AnnuleEtRemplaceDSNsImplementation(idsDsn, moisPrincipalFctu, infosLogicielPaie, idClient, asyncProgress, isAsyncCall);
            }
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerAnnuleEtRemplaceDSNs(idsDsn, moisPrincipalFctu, infosLogicielPaie, idClient, asyncProgress);
        }

        /// <summary>
        /// Annule les DSN sélectionnées par l'utilisateur
        /// </summary>
        /// <param name="idsDsn">DSNs à annuler</param>
        /// <param name="moisPrincipalFctu">Mois permettant de déterminer l'exercice de la DSN à générer</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Progress parameter</param>
        public IAsyncResult BeginAnnuleEtRemplaceDSNs(List<Guid> idsDsn, UbiDate moisPrincipalFctu, InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress, AsyncCallback callback, Object asyncState)
        {
            // Defaulting to End guarantees EndInvoke runs and the result reaches the EndAsync
            // handler.
            if (callback == null)
                callback = EndAnnuleEtRemplaceDSNs;

            if (Layer == LayerEnum.Server)
            {
                // A long state is reused as the logical thread id. Otherwise a new id is allocated
                // and also becomes the AsyncState seen by the callback.
                if (asyncState == null || !(asyncState is long))
                    asyncState = UbiCurrentThread.AllocThreadId();

                AnnuleEtRemplaceDSNsDelegate call = new AnnuleEtRemplaceDSNsDelegate(AnnuleEtRemplaceDSNsDlg);
                // The same value is given as the tid argument and as the state. The cast to long
                // holds because of the check above.
                return call.BeginInvoke(idsDsn, moisPrincipalFctu, infosLogicielPaie, idClient, asyncProgress, (long)asyncState, callback, asyncState);
            }
            //ASYNCPROGRESSBAR nouveau paramètre asyncProgress
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerAnnuleEtRemplaceDSNsAsync(idsDsn, moisPrincipalFctu, infosLogicielPaie, idClient, asyncProgress, callback, asyncState);

        }

        /// <summary>
        /// BeginAnnuleEtRemplaceDSNs
        /// </summary>
        /// <param name="idsDsn">DSNs à annuler</param>
        /// <param name="moisPrincipalFctu">Mois permettant de déterminer l'exercice de la DSN à générer</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="tid">Thread id</param>
        /// <param name="asyncProgress">Progress parameter</param>
        /// <remarks>Recuperation des erreurs.</remarks>
        public UbiErrorContainer AnnuleEtRemplaceDSNsDlg(List<Guid> idsDsn, UbiDate moisPrincipalFctu, InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress, long tid)
        {

            // Set before the work starts so the pool thread carries the id allocated in Begin.
            UbiCurrentThread.ThreadId = tid;

            // The asynchronous path always passes isAsyncCall as true.
            return AnnuleEtRemplaceDSNsImplementation(idsDsn, moisPrincipalFctu, infosLogicielPaie, idClient, asyncProgress, true);
        }

        /// <summary>
        /// End dans les resultats sont récupéres
        /// </summary>
        /// <param name="ar">Résultat de l'opération!</param>
        /// <remarks>Récupération des erreurs</remarks>
        public void EndAnnuleEtRemplaceDSNs(IAsyncResult ar)
        {
            if (Layer == LayerEnum.Server)
            {

                // Only valid for a result from BeginAnnuleEtRemplaceDSNs on the server. Any other
                // IAsyncResult fails the cast.
                AnnuleEtRemplaceDSNsDelegate asyncDlg = (AnnuleEtRemplaceDSNsDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                // EndInvoke waits for completion and rethrows worker exceptions before the
                // EndAsync handler sees the container.
                AnnuleEtRemplaceDSNsImplementationEndAsync(asyncDlg.EndInvoke(ar));
            }
            else if (Layer == LayerEnum.Client)
            {

                // The client branch casts to the relay's delegate type, matching the relay's
                // asynchronous method.
                PaieRelay.DeclarationDSNManagerAnnuleEtRemplaceDSNsDelegate asyncDlg = (PaieRelay.DeclarationDSNManagerAnnuleEtRemplaceDSNsDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                // Any other layer value skips both branches, leaving the result uncollected.
                AnnuleEtRemplaceDSNsImplementationEndAsync(asyncDlg.EndInvoke(ar));
            }
        }
        #endregion

        #region SupprimerArretsTravailDSN
        /// <summary>
        /// Opération visant à supprimer les arrêts de travail sélectionnés
        /// </summary>
        /// <param name="idsArretTravail">Liste des identifiants à supprimer</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        public UbiErrorContainer SupprimerArretsTravailDSN(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress)
        {
            // Synchronous shortcut: isAsyncCall is false.
            return SupprimerArretsTravailDSN(idsArretTravail, idClient, asyncProgress, false);
        }

        /// <summary>
        /// Opération visant à supprimer les arrêts de travail sélectionnés
        /// </summary>
        /// <param name="idsArretTravail">Liste des identifiants à supprimer</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        /// <param name="isAsyncCall">flag permettant de void l'appel à la méthode _SyncOperationSafeDelegate</param>
        public UbiErrorContainer SupprimerArretsTravailDSN(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress, bool isAsyncCall)
        {
            // Local execution on the server. Other layers relay the ids, client id and progress
            // value, but not the flag.
            if (Layer == LayerEnum.Server)
            {
                return SupprimerArretsTravailDSNImplementation(idsArretTravail, idClient, asyncProgress, isAsyncCall);
            }
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerSupprimerArretsTravailDSN(idsArretTravail, idClient, asyncProgress);
        }

        /// <summary>
        /// Opération visant à supprimer les arrêts de travail sélectionnés
        /// </summary>
        /// <param name="idsArretTravail">Liste des identifiants à supprimer</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        public IAsyncResult BeginSupprimerArretsTravailDSN(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress, AsyncCallback callback, Object asyncState)
        {
            // Ensures End is always invoked, so results and exceptions are collected.
            if (callback == null)
                callback = EndSupprimerArretsTravailDSN;

            if (Layer == LayerEnum.Server)
            {
                // A long state doubles as the thread id. Otherwise a new id is allocated and
                // replaces the caller's state.
                if (asyncState == null || !(asyncState is long))
                    asyncState = UbiCurrentThread.AllocThreadId();

                SupprimerArretsTravailDSNDelegate call = new SupprimerArretsTravailDSNDelegate(SupprimerArretsTravailDSNDlg);
                // The id travels both as the tid argument and as AsyncState.
                return call.BeginInvoke(idsArretTravail, idClient, asyncProgress, (long)asyncState, callback, asyncState);
            }
            // The relay receives the caller's state unchanged.
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerSupprimerArretsTravailDSNAsync(idsArretTravail, idClient, asyncProgress, callback, asyncState);

        }

        /// <summary>
        /// Opération visant à supprimer les arrêts de travail sélectionnés
        /// </summary>
        /// <param name="idsArretTravail">Liste des identifiants à supprimer</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        /// <param name="tid">Thread Id</param>
        /// <remarks>Recuperation des erreurs.</remarks>
        public UbiErrorContainer SupprimerArretsTravailDSNDlg(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress, long tid)
        {

            // The thread id must be set on the pool thread before the implementation runs.
            UbiCurrentThread.ThreadId = tid;

            // Always reports an asynchronous call.
            return SupprimerArretsTravailDSNImplementation(idsArretTravail, idClient, asyncProgress, true);
        }

        /// <summary>
        /// End dans les resultats sont récupéres
        /// </summary>
        /// <param name="ar">Résultat de l'opération!</param>
        /// <remarks>Récupération des erreurs</remarks>
        public void EndSupprimerArretsTravailDSN(IAsyncResult ar)
        {
            if (Layer == LayerEnum.Server)
            {

                // This cast requires a result produced by BeginSupprimerArretsTravailDSN on the
                // server.
                SupprimerArretsTravailDSNDelegate asyncDlg = (SupprimerArretsTravailDSNDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                // Blocks until completion. A worker exception surfaces here and the EndAsync
                // handler is not reached.
                SupprimerArretsTravailDSNImplementationEndAsync(asyncDlg.EndInvoke(ar));
            }
            else if (Layer == LayerEnum.Client)
            {

                // Relay delegate type for results begun on the client.
                PaieRelay.DeclarationDSNManagerSupprimerArretsTravailDSNDelegate asyncDlg = (PaieRelay.DeclarationDSNManagerSupprimerArretsTravailDSNDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                // Layers other than Server and Client do nothing here.
                SupprimerArretsTravailDSNImplementationEndAsync(asyncDlg.EndInvoke(ar));
            }
        }
        #endregion

        #region ExclureArretsTravailDSN

        /// <summary>
        /// Opération permettant d'exclure les arrêts de travail sélectionnés de la liste des arrêts de travail à déclarer dans la DSN de la période en cours
        /// </summary>
        /// <param name="idsArretTravail">Liste des identifiants</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        public UbiErrorContainer ExclureArretsTravailDSN(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress)
        {
            // Synchronous shortcut with isAsyncCall false.
            return ExclureArretsTravailDSN(idsArretTravail, idClient, asyncProgress, false);
        }

        /// <summary>
        /// Opération permettant d'exclure les arrêts de travail sélectionnés de la liste des arrêts de travail à déclarer dans la DSN de la période en cours
        /// </summary>
        /// <param name="idsArretTravail">Liste des identifiants</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        /// <param name="isAsyncCall">flag permettant de void l'appel à la méthode _SyncOperationSafeDelegate</param>
        public UbiErrorContainer ExclureArretsTravailDSN(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress, bool isAsyncCall)
        {
            // Server runs locally; other layers relay without the isAsyncCall flag.
            if (Layer == LayerEnum.Server)
            {
                return ExclureArretsTravailDSNImplementation(idsArretTravail, idClient, asyncProgress, isAsyncCall);
            }
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerExclureArretsTravailDSN(idsArretTravail, idClient, asyncProgress);
        }

        /// <summary>
        /// Opération permettant d'exclure les arrêts de travail sélectionnés de la liste des arrêts de travail à déclarer dans la DSN de la période en cours
        /// </summary>
        /// <param name="idsArretTravail">Liste des identifiants</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        public IAsyncResult BeginExclureArretsTravailDSN(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress, AsyncCallback callback, Object asyncState)
        {
            // Defaults to End so the result is always collected.
            if (callback == null)
                callback = EndExclureArretsTravailDSN;

            if (Layer == LayerEnum.Server)
            {
                // A non-long or null state is replaced by a newly allocated thread id.
                if (asyncState == null || !(asyncState is long))
                    asyncState = UbiCurrentThread.AllocThreadId();

                ExclureArretsTravailDSNDelegate call = new ExclureArretsTravailDSNDelegate(ExclureArretsTravailDSNDlg);
                // The id is passed both as tid and as the state.
                return call.BeginInvoke(idsArretTravail, idClient, asyncProgress, (long)asyncState, callback, asyncState);
            }
            // On the client the state may be any object; it is forwarded as given.
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerExclureArretsTravailDSNAsync(idsArretTravail, idClient, asyncProgress, callback, asyncState);

        }

        /// <summary>
        /// Opération permettant d'exclure les arrêts de travail sélectionnés de la liste des arrêts de travail à déclarer dans la DSN de la période en cours
        /// </summary>
        /// <param name="idsArretTravail">Liste des identifiants</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        /// <param name="tid">Thread id</param>
        /// <remarks>Recuperation des erreurs.</remarks>
        public UbiErrorContainer ExclureArretsTravailDSNDlg(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress, long tid)
        {

            // Set first so the worker thread runs under the id from Begin.
            UbiCurrentThread.ThreadId = tid;

            // The asynchronous path passes true.
            return ExclureArretsTravailDSNImplementation(idsArretTravail, idClient, asyncProgress, true);
        }

        /// <summary>
        /// End dans les resultats sont récupéres
        /// </summary>
        /// <param name="ar">Résultat de l'opération!</param>
        /// <remarks>Récupération des erreurs</remarks>
        public void EndExclureArretsTravailDSN(IAsyncResult ar)
        {
            if (Layer == LayerEnum.Server)
            {

                // Valid only for results from BeginExclureArretsTravailDSN on the server.
                ExclureArretsTravailDSNDelegate asyncDlg = (ExclureArretsTravailDSNDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                // EndInvoke waits and rethrows worker exceptions before the handler runs.
                ExclureArretsTravailDSNImplementationEndAsync(asyncDlg.EndInvoke(ar));
            }
            else if (Layer == LayerEnum.Client)
            {

                // Client results carry the relay's delegate type.
                PaieRelay.DeclarationDSNManagerExclureArretsTravailDSNDelegate asyncDlg = (PaieRelay.DeclarationDSNManagerExclureArretsTravailDSNDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                // Any other layer leaves the result uncollected.
                ExclureArretsTravailDSNImplementationEndAsync(asyncDlg.EndInvoke(ar));
            }
        }
        #endregion

        #region InclureArretsTravailDSN

        /// <summary>
        /// Opération permettant d'inclure les arrêts de travail sélectionnés de la liste des arrêts de travail à déclarer dans la DSN de la période en cours
        /// </summary>
        /// <param name="idsArretTravail">Liste des identifiants</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        public UbiErrorContainer InclureArretsTravailDSN(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress)
        {
            // Synchronous shortcut with isAsyncCall false.
            return InclureArretsTravailDSN(idsArretTravail, idClient, asyncProgress, false);
        }

        /// <summary>
        /// Opération permettant d'inclure les arrêts de travail sélectionnés de la liste des arrêts de travail à déclarer dans la DSN de la période en cours
        /// </summary>
        /// <param name="idsArretTravail">Liste des identifiants</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        /// <param name="isAsyncCall">flag permettant de void l'appel à la méthode _SyncOperationSafeDelegate</param>
        public UbiErrorContainer InclureArretsTravailDSN(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress, bool isAsyncCall)
        {
            // Server runs locally; other layers relay without the flag.
            if (Layer == LayerEnum.Server)
            {
                return InclureArretsTravailDSNImplementation(idsArretTravail, idClient, asyncProgress, isAsyncCall);
            }
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerInclureArretsTravailDSN(idsArretTravail, idClient, asyncProgress);
        }

        /// <summary>
        /// Opération permettant d'inclure les arrêts de travail sélectionnés de la liste des arrêts de travail à déclarer dans la DSN de la période en cours
        /// </summary>
        /// <param name="idsArretTravail">Liste des identifiants</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        public IAsyncResult BeginInclureArretsTravailDSN(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress, AsyncCallback callback, Object asyncState)
        {
            // Defaults to End so EndInvoke always runs.
            if (callback == null)
                callback = EndInclureArretsTravailDSN;

            if (Layer == LayerEnum.Server)
            {
                // Only a long state is kept; otherwise a fresh thread id replaces it.
                if (asyncState == null || !(asyncState is long))
                    asyncState = UbiCurrentThread.AllocThreadId();

                InclureArretsTravailDSNDelegate call = new InclureArretsTravailDSNDelegate(InclureArretsTravailDSNDlg);
                // The same id serves as tid and as AsyncState.
                return call.BeginInvoke(idsArretTravail, idClient, asyncProgress, (long)asyncState, callback, asyncState);
            }
            // The state is forwarded unchanged to the relay.
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerInclureArretsTravailDSNAsync(idsArretTravail, idClient, asyncProgress, callback, asyncState);

        }

        /// <summary>
        /// Opération permettant d'inclure les arrêts de travail sélectionnés
        /// </summary>
        /// <param name="idsArretTravail">Liste des identifiants</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        /// <param name="tid">Thread id</param>
        /// <remarks>Recuperation des erreurs.</remarks>
        public UbiErrorContainer InclureArretsTravailDSNDlg(List<Guid> idsArretTravail, Guid idClient, byte asyncProgress, long tid)
        {

            // The thread id is set before any work is done on the pool thread.
            UbiCurrentThread.ThreadId = tid;

            // Always true on this path.
            return InclureArretsTravailDSNImplementation(idsArretTravail, idClient, asyncProgress, true);
        }

        /// <summary>
        /// End dans les resultats sont récupéres
        /// </summary>
        /// <param name="ar">Résultat de l'opération!</param>
        /// <remarks>Récupération des erreurs</remarks>
        public void EndInclureArretsTravailDSN(IAsyncResult ar)
        {
            if (Layer == LayerEnum.Server)
            {

                // Requires a result from BeginInclureArretsTravailDSN on the server.
                InclureArretsTravailDSNDelegate asyncDlg = (InclureArretsTravailDSNDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                // Blocks until completion and rethrows worker exceptions.
                InclureArretsTravailDSNImplementationEndAsync(asyncDlg.EndInvoke(ar));
            }
            else if (Layer == LayerEnum.Client)
            {

                // Relay delegate type on the client.
                PaieRelay.DeclarationDSNManagerInclureArretsTravailDSNDelegate asyncDlg = (PaieRelay.DeclarationDSNManagerInclureArretsTravailDSNDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                // Other layer values skip handling.
                InclureArretsTravailDSNImplementationEndAsync(asyncDlg.EndInvoke(ar));
            }
        }
        #endregion

        #region SupprimerFinsContratsTravailDSN

        /// <summary>
        /// Opération visant à supprimer les fins de contrat de travail sélectionnées
        /// </summary>
        /// <param name="idsFinContratTravail">Liste des identifiants à supprimer</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        public UbiErrorContainer SupprimerFinsContratsTravailDSN(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress)
        {
            // Synchronous shortcut with isAsyncCall false.
            return SupprimerFinsContratsTravailDSN(idsFinContratTravail, idClient, asyncProgress, false);
        }

        /// <summary>
        /// Opération visant à supprimer les fins de contrat de travail sélectionnées
        /// </summary>
        /// <param name="idsFinContratTravail">Liste des identifiants à supprimer</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        /// <param name="isAsyncCall">flag permettant de void l'appel à la méthode _SyncOperationSafeDelegate</param>
        public UbiErrorContainer SupprimerFinsContratsTravailDSN(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress, bool isAsyncCall)
        {
            // Server runs locally; other layers relay without isAsyncCall.
            if (Layer == LayerEnum.Server)
            {
                return SupprimerFinsContratsTravailDSNImplementation(idsFinContratTravail, idClient, asyncProgress, isAsyncCall);
            }
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerSupprimerFinsContratsTravailDSN(idsFinContratTravail, idClient, asyncProgress);
        }

        /// <summary>
        /// Opération visant à supprimer les fins de contrat de travail sélectionnées
        /// </summary>
        /// <param name="idsFinContratTravail">Liste des identifiants à supprimer</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        public IAsyncResult BeginSupprimerFinsContratsTravailDSN(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress, AsyncCallback callback, Object asyncState)
        {
            // Defaults to End so the result is always collected.
            if (callback == null)
                callback = EndSupprimerFinsContratsTravailDSN;

            if (Layer == LayerEnum.Server)
            {
                // A non-long state is replaced by a new thread id, which also becomes AsyncState.
                if (asyncState == null || !(asyncState is long))
                    asyncState = UbiCurrentThread.AllocThreadId();

                SupprimerFinsContratsTravailDSNDelegate call = new SupprimerFinsContratsTravailDSNDelegate(SupprimerFinsContratsTravailDSNDlg);
                // The id is passed as tid and as state.
                return call.BeginInvoke(idsFinContratTravail, idClient, asyncProgress, (long)asyncState, callback, asyncState);
            }
            // The client forwards its state as given.
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerSupprimerFinsContratsTravailDSNAsync(idsFinContratTravail, idClient, asyncProgress, callback, asyncState);

        }

        /// <summary>
        /// Opération visant à supprimer les fins de contrat de travail sélectionnées
        /// </summary>
        /// <param name="idsFinContratTravail">Liste des identifiants à supprimer</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        /// <param name="tid">Thread Id</param>
        /// <remarks>Recuperation des erreurs.</remarks>
        public UbiErrorContainer SupprimerFinsContratsTravailDSNDlg(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress, long tid)
        {

            // Must precede the implementation so the work runs under the allocated id.
            UbiCurrentThread.ThreadId = tid;


            // The asynchronous path passes true.
            return SupprimerFinsContratsTravailDSNImplementation(idsFinContratTravail, idClient, asyncProgress, true);
        }

        /// <summary>
        /// End dans les resultats sont récupéres
        /// </summary>
        /// <param name="ar">Résultat de l'opération!</param>
        /// <remarks>Récupération des erreurs</remarks>
        public void EndSupprimerFinsContratsTravailDSN(IAsyncResult ar)
        {
            if (Layer == LayerEnum.Server)
            {

                // Valid only for results from BeginSupprimerFinsContratsTravailDSN on the server.
                SupprimerFinsContratsTravailDSNDelegate asyncDlg = (SupprimerFinsContratsTravailDSNDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                // Waits, rethrows worker exceptions, then hands the container to the EndAsync
                // handler.
                SupprimerFinsContratsTravailDSNImplementationEndAsync(asyncDlg.EndInvoke(ar));
            }
            else if (Layer == LayerEnum.Client)
            {

                // Client results use the relay delegate type.
                PaieRelay.DeclarationDSNManagerSupprimerFinsContratsTravailDSNDelegate asyncDlg = (PaieRelay.DeclarationDSNManagerSupprimerFinsContratsTravailDSNDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                // Neither branch runs for other layers.
                SupprimerFinsContratsTravailDSNImplementationEndAsync(asyncDlg.EndInvoke(ar));
            }
        }
        #endregion

        #region ExclureFinsContratsTravailDSN

        /// <summary>
        /// Opération permettant d'exclure les fins de contrat de travail sélectionnées de la liste des fins de contrat à déclarer dans la DSN de la période en cours
        /// </summary>
        /// <param name="idsFinContratTravail">Liste des identifiants</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        public UbiErrorContainer ExclureFinsContratsTravailDSN(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress)
        {
            // Synchronous shortcut with isAsyncCall false.
            return ExclureFinsContratsTravailDSN(idsFinContratTravail, idClient, asyncProgress, false);
        }

        /// <summary>
        /// Opération permettant d'exclure les fins de contrat de travail sélectionnées de la liste des fins de contrat à déclarer dans la DSN de la période en cours
        /// </summary>
        /// <param name="idsFinContratTravail">Liste des identifiants</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        /// <param name="isAsyncCall">flag permettant de void l'appel à la méthode _SyncOperationSafeDelegate</param>
        public UbiErrorContainer ExclureFinsContratsTravailDSN(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress, bool isAsyncCall)
        {
            // Server runs locally; other layers relay without the flag.
            if (Layer == LayerEnum.Server)
            {
                return ExclureFinsContratsTravailDSNImplementation(idsFinContratTravail, idClient, asyncProgress, isAsyncCall);
            }
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerExclureFinsContratsTravailDSN(idsFinContratTravail, idClient, asyncProgress);
        }

        /// <summary>
        /// Opération permettant d'exclure les fins de contrat de travail sélectionnées de la liste des fins de contrat à déclarer dans la DSN de la période en cours
        /// </summary>
        /// <param name="idsFinContratTravail">Liste des identifiants</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        public IAsyncResult BeginExclureFinsContratsTravailDSN(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress, AsyncCallback callback, Object asyncState)
        {
            // Defaults to End so the result is collected.
            if (callback == null)
                callback = EndExclureFinsContratsTravailDSN;

            if (Layer == LayerEnum.Server)
            {
                // Only a long state survives; otherwise a new id is allocated.
                if (asyncState == null || !(asyncState is long))
                    asyncState = UbiCurrentThread.AllocThreadId();

                ExclureFinsContratsTravailDSNDelegate call = new ExclureFinsContratsTravailDSNDelegate(ExclureFinsContratsTravailDSNDlg);
                // The id goes in as tid and as AsyncState.
                return call.BeginInvoke(idsFinContratTravail, idClient, asyncProgress, (long)asyncState, callback, asyncState);
            }
            // The state is forwarded as given.
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerExclureFinsContratsTravailDSNAsync(idsFinContratTravail, idClient, asyncProgress, callback, asyncState);
        }

        /// <summary>
        /// Opération permettant d'exclure les fins de contrat de travail sélectionnées de la liste des fins de contrat à déclarer dans la DSN de la période en cours
        /// </summary>
        /// <param name="idsFinContratTravail">Liste des identifiants</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        /// <param name="tid">Thread id</param>
        /// <remarks>Recuperation des erreurs.</remarks>
        public UbiErrorContainer ExclureFinsContratsTravailDSNDlg(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress, long tid)
        {

            // Sets the logical thread id before the work begins.
            UbiCurrentThread.ThreadId = tid;

            // Always true here.
            return ExclureFinsContratsTravailDSNImplementation(idsFinContratTravail, idClient, asyncProgress, true);
        }

        /// <summary>
        /// End dans les resultats sont récupéres
        /// </summary>
        /// <param name="ar">Résultat de l'opération!</param>
        /// <remarks>Récupération des erreurs</remarks>
        public void EndExclureFinsContratsTravailDSN(IAsyncResult ar)
        {
            if (Layer == LayerEnum.Server)
            {

                // Requires a result from BeginExclureFinsContratsTravailDSN on the server.
                ExclureFinsContratsTravailDSNDelegate asyncDlg = (ExclureFinsContratsTravailDSNDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                // EndInvoke waits and rethrows worker exceptions.
                ExclureFinsContratsTravailDSNImplementationEndAsync(asyncDlg.EndInvoke(ar));
            }
            else if (Layer == LayerEnum.Client)
            {

                // Relay delegate type on the client.
                PaieRelay.DeclarationDSNManagerExclureFinsContratsTravailDSNDelegate asyncDlg = (PaieRelay.DeclarationDSNManagerExclureFinsContratsTravailDSNDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                // Other layers leave the result uncollected.
                ExclureFinsContratsTravailDSNImplementationEndAsync(asyncDlg.EndInvoke(ar));
            }
        }
        #endregion

        #region InclureFinsContratsTravailDSN

        /// <summary>
        /// Opération permettant d'inclure les fins de contrat de travail sélectionnées dans la liste des fins de contrat à déclarer dans la DSN de la période en cours
        /// </summary>
        /// <param name="idsFinContratTravail">Liste des identifiants</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        public UbiErrorContainer InclureFinsContratsTravailDSN(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress)
        {
            // Synchronous shortcut with isAsyncCall false.
            return InclureFinsContratsTravailDSN(idsFinContratTravail, idClient, asyncProgress, false);
        }

        /// <summary>
        /// Opération permettant d'inclure les fins de contrat de travail sélectionnées dans la liste des fins de contrat à déclarer dans la DSN de la période en cours
        /// </summary>
        /// <param name="idsFinContratTravail">Liste des identifiants</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        /// <param name="isAsyncCall">flag permettant de void l'appel à la méthode _SyncOperationSafeDelegate</param>
        public UbiErrorContainer InclureFinsContratsTravailDSN(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress, bool isAsyncCall)
        {
            // Server runs locally; other layers relay without the flag.
            if (Layer == LayerEnum.Server)
            {
                return InclureFinsContratsTravailDSNImplementation(idsFinContratTravail, idClient, asyncProgress, isAsyncCall);
            }
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerInclureFinsContratsTravailDSN(idsFinContratTravail, idClient, asyncProgress);
        }

        /// <summary>
        /// Opération permettant d'inclure les fins de contrat de travail sélectionnées dans la liste des fins de contrat à déclarer dans la DSN de la période en cours
        /// </summary>
        /// <param name="idsFinContratTravail">Liste des identifiants</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        public IAsyncResult BeginInclureFinsContratsTravailDSN(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress, AsyncCallback callback, Object asyncState)
        {
            // Defaults to End so EndInvoke always runs.
            if (callback == null)
                callback = EndInclureFinsContratsTravailDSN;

            if (Layer == LayerEnum.Server)
            {
                // A non-long state is replaced by a fresh thread id.
                if (asyncState == null || !(asyncState is long))
                    asyncState = UbiCurrentThread.AllocThreadId();

                InclureFinsContratsTravailDSNDelegate call = new InclureFinsContratsTravailDSNDelegate(InclureFinsContratsTravailDSNDlg);
                // The id serves as both tid and AsyncState.
                return call.BeginInvoke(idsFinContratTravail, idClient, asyncProgress, (long)asyncState, callback, asyncState);
            }
            // The client passes its state through unchanged.
            return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerInclureFinsContratsTravailDSNAsync(idsFinContratTravail, idClient, asyncProgress, callback, asyncState);

        }

        /// <summary>
        /// Opération permettant d'inclure les fins de contrat de travail sélectionnées
        /// </summary>
        /// <param name="idsFinContratTravail">Liste des identifiants</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        /// <param name="tid">Thread id</param>
        /// <remarks>Recuperation des erreurs.</remarks>
        public UbiErrorContainer InclureFinsContratsTravailDSNDlg(List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress, long tid)
        {

            // The thread id is set first on the pool thread.
            UbiCurrentThread.ThreadId = tid;

            // The asynchronous path passes true.
            return InclureFinsContratsTravailDSNImplementation(idsFinContratTravail, idClient, asyncProgress, true);
        }

        /// <summary>
        /// End dans les resultats sont récupéres
        /// </summary>
        /// <param name="ar">Résultat de l'opération!</param>
        /// <remarks>Récupération des erreurs</remarks>
        public void EndInclureFinsContratsTravailDSN(IAsyncResult ar)
        {
            if (Layer == LayerEnum.Server)
            {

                // Valid only for results from BeginInclureFinsContratsTravailDSN on the server.
                InclureFinsContratsTravailDSNDelegate asyncDlg = (InclureFinsContratsTravailDSNDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                // Blocks, rethrows worker exceptions, then runs the EndAsync handler.
                InclureFinsContratsTravailDSNImplementationEndAsync(asyncDlg.EndInvoke(ar));
            }
            else if (Layer == LayerEnum.Client)
            {

                // Client results carry the relay delegate type.
                PaieRelay.DeclarationDSNManagerInclureFinsContratsTravailDSNDelegate asyncDlg = (PaieRelay.DeclarationDSNManagerInclureFinsContratsTravailDSNDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                // Other layer values do nothing here.
                InclureFinsContratsTravailDSNImplementationEndAsync(asyncDlg.EndInvoke(ar));
            }
        }
        #endregion

        #region SupprimerChomagesDSN

        /// <summary>
        /// Opération visant à supprimer les chômages sélectionnés
        /// </summary>
        /// <param name="idsChomage">Liste des identifiants à supprimer</param>
        /// <param name="idClient">Identifiant client</param>
        /// <param name="asyncProgress">Résultat du progress bar</param>
        public UbiErrorContainer SupprimerChomagesDSN(List<Guid> idsChomage, Guid idClient, byte asyncProgress)
        {
            // Synchronous shortcut: the four-argument overload receives isAsyncCall false.
            return SupprimerChomagesDSN(idsChomage, idClient, asyncProgress, false);
        }
        #endregion
        #endregion
        #endregion
    }
}
