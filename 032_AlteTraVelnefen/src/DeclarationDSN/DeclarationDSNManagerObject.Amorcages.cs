/*
 * Routes each declaration operation of this manager either to a local Implementation method or to
 * the PaieRelay sub-relay, depending on Layer. The DataObject layer runs the work in-process,
 * while other layers forward the call through ProxyContext.Relay. The batch operations Supprimer,
 * Exclure, Inclure and Archiver each come in four parts: a three-argument synchronous overload
 * that passes isAsyncCall false, a Begin method that starts the work on a delegate, a Dlg worker,
 * and an End method that collects the result and hands it to the matching ImplementationEndAsync
 * hook. On the data layer, Begin carries a thread id through asyncState into the Dlg method, which
 * sets UbiCurrentThread.ThreadId before running the Implementation with isAsyncCall true. The
 * remaining members look up, list or delete DSNAncetre, DSNRubrique, DSNGroupe and CalculDSN
 * records by casting the results of the base class's generic instance queries.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Velnefen.Main;

namespace AlteTra.Velnefen.DeclarationDSN
{
    #region DeclarationDSNManagerObject

    public sealed partial class DeclarationDSNManagerObject : PaieManagerObject, 
        IDeclarationDSNManager
    {
        #region Members
        

        /// <summary>
        /// Completes an asynchronous GetParametresVersementsTypeCaisses call. The IAsyncResult must
        /// be a System.Runtime.Remoting AsyncResult whose AsyncDelegate matches the current layer,
        /// or the explicit casts throw InvalidCastException. In a layer that is neither DataObject
        /// nor BusinessObject, the method returns without calling EndInvoke or the EndAsync hook.
        /// </summary>
        public void EndGetParametresVersementsTypeCaisses(IAsyncResult ar)
        {
            if (Layer == UbiBaseObject.LayerEnum.DataObject)
            {
                GetParametresVersementsTypeCaissesDelegate dlg =
                    (GetParametresVersementsTypeCaissesDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                // EndInvoke returns the value the delegate produced, or rethrows an exception the
                // delegate raised, before that value reaches the EndAsync hook.
                GetParametresVersementsTypeCaissesImplementationEndAsync(dlg.EndInvoke(ar));
            }
            else if (Layer == UbiBaseObject.LayerEnum.BusinessObject)
            {
                // On the business layer the call went out through the relay, so the delegate held
                // by the AsyncResult is the PaieRelay delegate type, not the local one.
                PaieRelay.DeclarationDSNManagerGetParametresVersementsTypeCaissesDelegate dlg =
                    (PaieRelay.DeclarationDSNManagerGetParametresVersementsTypeCaissesDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                GetParametresVersementsTypeCaissesImplementationEndAsync(dlg.EndInvoke(ar));
            }
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public ICotisationEtablissement GetCotisationEtablissement(
            string code,
            decimal montant,
            int annee,
            int mois)
        {
            // Unlike the layer-checked methods below, this method calls its Implementation
            // whatever the value of Layer, so it never goes through the relay.
            return GetCotisationEtablissementImplementation(code,
            montant,
            annee,
            mois);
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public UbiList<ICotisationEtablissement> GetAllCotisationEtablissementsByDsn(
            System.Guid dsnId)
        {
            // This method also runs the Implementation in every layer, with no relay branch.
            return GetAllCotisationEtablissementsByDsnImplementation(
                dsnId);
        }
        
        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public UbiErrorContainer SupprimerSalarieActionsDSN(
            List<Guid> idsSalarieActions)
        {
            // Only the DataObject layer deletes directly. Every other layer, the business layer
            // included, sends the id list over PaieRelay and returns the error container that the
            // relay gives back.
            if (Layer == UbiBaseObject.LayerEnum.DataObject)
            {
                return SupprimerSalarieActionsDSNImplementation(
                    idsSalarieActions);
            }
            else
            {
                // The relay method returns the UbiErrorContainer directly, so the caller waits for
                // the remote answer before continuing.
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerSupprimerSalarieActionsDSN(
                    idsSalarieActions);
            }
        }
        
        #region Méthodes générées

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public UbiErrorContainer SupprimerSalarieOptionsDSN(
            List<Guid> IdSalarieOptions)
        {
            // This method uses the same layer split as SupprimerSalarieActionsDSN: local deletion
            // of the listed options on the data layer, and a relay call elsewhere.
            if (Layer == UbiBaseObject.LayerEnum.DataObject)
            {
                return SupprimerSalarieOptionsDSNImplementation(
                    IdSalarieOptions);
            }
            else
            {
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerSupprimerSalarieOptionsDSN(
                    IdSalarieOptions);
            }
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public UbiErrorContainer SupprimerSalarieBonsSouscriptionDSN(
            List<Guid> IdSalarieBonsSouscription)
        {
            // This method follows the same pattern as the options deletion, applied to the listed
            // subscription-bond ids.
            if (Layer == UbiBaseObject.LayerEnum.DataObject)
            {
                return SupprimerSalarieBonsSouscriptionDSNImplementation(
                    IdSalarieBonsSouscription);
            }
            else
            {
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerSupprimerSalarieBonsSouscriptionDSN(
                    IdSalarieBonsSouscription);
            }
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public UbiList<IPaieTransactable> GetAllContactDeclare()
        {
            // Contacts come back as IPaieTransactable items, from the local Implementation on the
            // data layer and from the relay otherwise.
            if (Layer == UbiBaseObject.LayerEnum.DataObject)
            {
                return GetAllContactDeclareImplementation();
            }
            else
            {
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerGetAllContactDeclare();
            }
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public IAutreContactDeclareCRM GetLastAutreContactDeclareCRM()
        {
            // There is no layer check here, so the Implementation runs locally in every layer.
            return GetLastAutreContactDeclareCRMImplementation();
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public UbiErrorContainer SupprimerAmorcagesDonneesDSN(List<Guid> idsAmorcageDonnees, Guid idClient, Byte asyncProgress)
        {
            // This is the synchronous entry point. It passes false for isAsyncCall, whereas the
            // Dlg path passes true.
            return SupprimerAmorcagesDonneesDSN(idsAmorcageDonnees, idClient, asyncProgress, false);
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public UbiErrorContainer SupprimerAmorcagesDonneesDSN(List<Guid> idsAmorcageDonnees, Guid idClient, Byte asyncProgress, bool isAsyncCall)
        {
            // On the data layer the caller's isAsyncCall value reaches the Implementation
            // unchanged.
            if (Layer == UbiBaseObject.LayerEnum.DataObject)
            {
                return SupprimerAmorcagesDonneesDSNImplementation(idsAmorcageDonnees, idClient, asyncProgress, isAsyncCall);
            }
            else
            {
                // The relay overload takes no isAsyncCall argument, so the flag is dropped once
                // the call leaves the data layer.
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerSupprimerAmorcagesDonneesDSN(idsAmorcageDonnees, idClient, asyncProgress);
            }
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public IAsyncResult BeginSupprimerAmorcagesDonneesDSN(List<Guid> idsAmorcageDonnees, Guid idClient, Byte asyncProgress, AsyncCallback callback, Object asyncState)
        {
            // Without a caller callback, EndSupprimerAmorcagesDonneesDSN is used instead, so
            // EndInvoke and the EndAsync hook still run when the work finishes.
            if (callback == null)
            {
                callback = new AsyncCallback(this.EndSupprimerAmorcagesDonneesDSN);
            }

            if (Layer == UbiBaseObject.LayerEnum.DataObject)
            {
                // asyncState also serves as the thread id. A boxed Int64 is reused as is, while
                // null or any other object is replaced by a newly allocated id, so the callback
                // then sees that id as AsyncState rather than the caller's object.
                if (asyncState == null || !(asyncState is Int64))
                {
                    asyncState = UbiCurrentThread.AllocThreadId();
                }

                SupprimerAmorcagesDonneesDSNDelegate dlg = new SupprimerAmorcagesDonneesDSNDelegate(this.SupprimerAmorcagesDonneesDSNDlg);
                // BeginInvoke runs SupprimerAmorcagesDonneesDSNDlg on a thread-pool thread. The id
                // goes in twice: once as the tid argument the worker reads, and once as the state
                // object handed to the callback.
                return dlg.BeginInvoke(idsAmorcageDonnees, idClient, asyncProgress, (Int64)asyncState, callback, asyncState);
            }
            else
            {
                // Outside the data layer, the relay's Async method starts the work and receives
                // the callback and state unchanged; no thread id is allocated here.
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerSupprimerAmorcagesDonneesDSNAsync(idsAmorcageDonnees, idClient, asyncProgress, callback, asyncState);
            }
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public UbiErrorContainer SupprimerAmorcagesDonneesDSNDlg(List<Guid> idsAmorcageDonnees, Guid idClient, Byte asyncProgress, Int64 tid)
        {
            // Setting ThreadId must come before the Implementation call, so the work runs under
            // the id chosen in Begin rather than whatever the pool thread last held.
            UbiCurrentThread.ThreadId = tid;

            // Passes true for isAsyncCall, which marks this as the delegate path started by Begin.
            return SupprimerAmorcagesDonneesDSNImplementation(idsAmorcageDonnees, idClient, asyncProgress, true);
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public void EndSupprimerAmorcagesDonneesDSN(IAsyncResult ar)
        {
            // This is the same two-branch completion as EndGetParametresVersementsTypeCaisses. In
            // any other layer nothing is collected and the EndAsync hook is not called.
            if (Layer == UbiBaseObject.LayerEnum.DataObject)
            {
                SupprimerAmorcagesDonneesDSNDelegate dlg = 
                    (SupprimerAmorcagesDonneesDSNDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                SupprimerAmorcagesDonneesDSNImplementationEndAsync(dlg.EndInvoke(ar));
            }
            else if (Layer == UbiBaseObject.LayerEnum.BusinessObject)
            {
                PaieRelay.DeclarationDSNManagerSupprimerAmorcagesDonneesDSNDelegate dlg =
                    (PaieRelay.DeclarationDSNManagerSupprimerAmorcagesDonneesDSNDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                SupprimerAmorcagesDonneesDSNImplementationEndAsync(dlg.EndInvoke(ar));
            }
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public UbiErrorContainer ExclureAmorcagesDonneesDSN(List<Guid> idsAmorcageDonnees, Guid idClient, Byte asyncProgress)
        {
            // This synchronous overload fixes isAsyncCall to false before taking the
            // layer-dependent path.
            return ExclureAmorcagesDonneesDSN(idsAmorcageDonnees, idClient, asyncProgress, false);
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public UbiErrorContainer ExclureAmorcagesDonneesDSN(List<Guid> idsAmorcageDonnees, Guid idClient, Byte asyncProgress, bool isAsyncCall)
        {
            // As with deletion, the relay branch below does not forward isAsyncCall.
            if (Layer == UbiBaseObject.LayerEnum.DataObject)
            {
                return ExclureAmorcagesDonneesDSNImplementation(idsAmorcageDonnees, idClient, asyncProgress, isAsyncCall);
            }
            else
            {
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerExclureAmorcagesDonneesDSN(idsAmorcageDonnees, idClient, asyncProgress);
            }
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public IAsyncResult BeginExclureAmorcagesDonneesDSN(List<Guid> idsAmorcageDonnees, Guid idClient, Byte asyncProgress, AsyncCallback callback, Object asyncState)
        {
            // The default callback is EndExclureAmorcagesDonneesDSN, so the result is collected
            // even when the caller supplies no callback.
            if (callback == null)
            {
                callback = new AsyncCallback(this.EndExclureAmorcagesDonneesDSN);
            }

            if (Layer == UbiBaseObject.LayerEnum.DataObject)
            {
                // Example: if a caller passes the string "x" as asyncState, it is replaced by a
                // new Int64 id, and that id is what both the worker and the callback receive.
                if (asyncState == null || !(asyncState is Int64))
                {
                    asyncState = UbiCurrentThread.AllocThreadId();
                }

                ExclureAmorcagesDonneesDSNDelegate dlg = new ExclureAmorcagesDonneesDSNDelegate(this.ExclureAmorcagesDonneesDSNDlg);
                // The unboxing cast to Int64 is valid here because the check above leaves
                // asyncState holding an Int64.
                return dlg.BeginInvoke(idsAmorcageDonnees, idClient, asyncProgress, (Int64)asyncState, callback, asyncState);
            }
            else
            {
                // In this branch the relay receives the caller's callback and state, which may be
                // the default End callback set above.
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerExclureAmorcagesDonneesDSNAsync(idsAmorcageDonnees, idClient, asyncProgress, callback, asyncState);
            }
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public UbiErrorContainer ExclureAmorcagesDonneesDSNDlg(List<Guid> idsAmorcageDonnees, Guid idClient, Byte asyncProgress, Int64 tid)
        {
            // The worker thread adopts the id from Begin before excluding anything.
            UbiCurrentThread.ThreadId = tid;

            return ExclureAmorcagesDonneesDSNImplementation(idsAmorcageDonnees, idClient, asyncProgress, true);
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public void EndExclureAmorcagesDonneesDSN(IAsyncResult ar)
        {
            // The cast expects the AsyncResult produced by the Begin call for this same operation
            // and layer.
            if (Layer == UbiBaseObject.LayerEnum.DataObject)
            {
                ExclureAmorcagesDonneesDSNDelegate dlg = 
                    (ExclureAmorcagesDonneesDSNDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                ExclureAmorcagesDonneesDSNImplementationEndAsync(dlg.EndInvoke(ar));
            }
            else if (Layer == UbiBaseObject.LayerEnum.BusinessObject)
            {
                PaieRelay.DeclarationDSNManagerExclureAmorcagesDonneesDSNDelegate dlg =
                    (PaieRelay.DeclarationDSNManagerExclureAmorcagesDonneesDSNDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                ExclureAmorcagesDonneesDSNImplementationEndAsync(dlg.EndInvoke(ar));
            }
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public UbiErrorContainer InclureAmorcageDonneesDSN(List<Guid> idsAmorcage, Guid idClient, Byte asyncProgress)
        {
            // This synchronous overload fixes isAsyncCall to false before taking the
            // layer-dependent path.
            return InclureAmorcageDonneesDSN(idsAmorcage, idClient, asyncProgress, false);
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public UbiErrorContainer InclureAmorcageDonneesDSN(List<Guid> idsAmorcage, Guid idClient, Byte asyncProgress, bool isAsyncCall)
        {
            // Local inclusion happens on the data layer; other layers use the relay, which takes
            // no isAsyncCall flag.
            if (Layer == UbiBaseObject.LayerEnum.DataObject)
            {
                return InclureAmorcageDonneesDSNImplementation(idsAmorcage, idClient, asyncProgress, isAsyncCall);
            }
            else
            {
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerInclureAmorcageDonneesDSN(idsAmorcage, idClient, asyncProgress);
            }
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public IAsyncResult BeginInclureAmorcageDonneesDSN(List<Guid> idsAmorcage, Guid idClient, Byte asyncProgress, AsyncCallback callback, Object asyncState)
        {
            // The default callback is EndInclureAmorcageDonneesDSN, so the EndAsync hook runs even
            // without a caller callback.
            if (callback == null)
            {
                callback = new AsyncCallback(this.EndInclureAmorcageDonneesDSN);
            }

            if (Layer == UbiBaseObject.LayerEnum.DataObject)
            {
                // The thread id is reused when the caller already passed an Int64, and allocated
                // otherwise.
                if (asyncState == null || !(asyncState is Int64))
                {
                    asyncState = UbiCurrentThread.AllocThreadId();
                }

                InclureAmorcageDonneesDSNDelegate dlg = new InclureAmorcageDonneesDSNDelegate(this.InclureAmorcageDonneesDSNDlg);
                // The Dlg method runs on a pool thread with the id as its tid, and the same id is
                // handed to the callback as state.
                return dlg.BeginInvoke(idsAmorcage, idClient, asyncProgress, (Int64)asyncState, callback, asyncState);
            }
            else
            {
                // The relay's Async method is called with the caller's arguments as they stand.
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerInclureAmorcageDonneesDSNAsync(idsAmorcage, idClient, asyncProgress, callback, asyncState);
            }
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public UbiErrorContainer InclureAmorcageDonneesDSNDlg(List<Guid> idsAmorcage, Guid idClient, Byte asyncProgress, Int64 tid)
        {
            // The thread id is set before the Implementation runs, so the inclusion executes under
            // the Begin caller's id.
            UbiCurrentThread.ThreadId = tid;

            return InclureAmorcageDonneesDSNImplementation(idsAmorcage, idClient, asyncProgress, true);
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public void EndInclureAmorcageDonneesDSN(IAsyncResult ar)
        {
            // The result is handed to InclureAmorcageDonneesDSNImplementationEndAsync only on the
            // DataObject and BusinessObject layers.
            if (Layer == UbiBaseObject.LayerEnum.DataObject)
            {
                InclureAmorcageDonneesDSNDelegate dlg = 
                    (InclureAmorcageDonneesDSNDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                InclureAmorcageDonneesDSNImplementationEndAsync(dlg.EndInvoke(ar));
            }
            else if (Layer == UbiBaseObject.LayerEnum.BusinessObject)
            {
                PaieRelay.DeclarationDSNManagerInclureAmorcageDonneesDSNDelegate dlg =
                    (PaieRelay.DeclarationDSNManagerInclureAmorcageDonneesDSNDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                InclureAmorcageDonneesDSNImplementationEndAsync(dlg.EndInvoke(ar));
            }
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public IPaieTransactable GetIdentiteBancaireSpecifiqueIM(IEtablissement etablissementSalarie)
        {
            // Returns the specific bank identity for the given establishment, computed locally on
            // the data layer and fetched through the relay otherwise.
            if (Layer == UbiBaseObject.LayerEnum.DataObject)
            {
                return GetIdentiteBancaireSpecifiqueIMImplementation(etablissementSalarie);
            }
            else
            {
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerGetIdentiteBancaireSpecifiqueIM(etablissementSalarie);
            }
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public IPaieTransactable GetIdentiteBancaireSpecifiqueByType(TypePaiementDSN typePaiement, IEtablissement etablissementSalarie)
        {
            // There is no layer check here: the typed lookup always runs the local Implementation.
            return GetIdentiteBancaireSpecifiqueByTypeImplementation(typePaiement, etablissementSalarie);
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public UbiErrorContainer ArchiverDSNs(List<Guid> idsDSN, Guid idClient, Byte asyncProgress)
        {
            // This synchronous overload fixes isAsyncCall to false before archiving.
            return ArchiverDSNs(idsDSN, idClient, asyncProgress, false);
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public UbiErrorContainer ArchiverDSNs(List<Guid> idsDSN, Guid idClient, Byte asyncProgress, bool isAsyncCall)
        {
            // The data layer archives locally with the caller's flag; other layers call the relay
            // without it.
            if (Layer == UbiBaseObject.LayerEnum.DataObject)
            {
                return ArchiverDSNsImplementation(idsDSN, idClient, asyncProgress, isAsyncCall);
            }
            else
            {
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerArchiverDSNs(idsDSN, idClient, asyncProgress);
            }
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public IAsyncResult BeginArchiverDSNs(List<Guid> idsDSN, Guid idClient, Byte asyncProgress, AsyncCallback callback, Object asyncState)
        {
            // The default callback is EndArchiverDSNs, so completion is handled even when the
            // caller gives no callback.
            if (callback == null)
            {
                callback = new AsyncCallback(this.EndArchiverDSNs);
            }

            if (Layer == UbiBaseObject.LayerEnum.DataObject)
            {
                // A non-Int64 asyncState is replaced by a newly allocated thread id.
                if (asyncState == null || !(asyncState is Int64))
                {
                    asyncState = UbiCurrentThread.AllocThreadId();
                }

                ArchiverDSNsDelegate dlg = new ArchiverDSNsDelegate(this.ArchiverDSNsDlg);
                // The archive worker starts on a pool thread, with the id passed both as tid and
                // as the callback state.
                return dlg.BeginInvoke(idsDSN, idClient, asyncProgress, (Int64)asyncState, callback, asyncState);
            }
            else
            {
                // The relay starts the archive asynchronously with the original callback and
                // state.
                return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationDSNManagerArchiverDSNsAsync(idsDSN, idClient, asyncProgress, callback, asyncState);
            }
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public UbiErrorContainer ArchiverDSNsDlg(List<Guid> idsDSN, Guid idClient, Byte asyncProgress, Int64 tid)
        {
            // The thread id is set first so the archiving code runs under the id allocated in
            // Begin.
            UbiCurrentThread.ThreadId = tid;

            return ArchiverDSNsImplementation(idsDSN, idClient, asyncProgress, true);
        }

        /// <see cref="AlteTra.Model.DeclarationDSN.IDeclarationDSNManager" />
        public void EndArchiverDSNs(IAsyncResult ar)
        {
            // Completion casts to the local delegate on the data layer and to the relay delegate
            // on the business layer; any other layer does nothing.
            if (Layer == UbiBaseObject.LayerEnum.DataObject)
            {
                ArchiverDSNsDelegate dlg = 
                    (ArchiverDSNsDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                ArchiverDSNsImplementationEndAsync(dlg.EndInvoke(ar));
            }
            else if (Layer == UbiBaseObject.LayerEnum.BusinessObject)
            {
                PaieRelay.DeclarationDSNManagerArchiverDSNsDelegate dlg =
                    (PaieRelay.DeclarationDSNManagerArchiverDSNsDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                ArchiverDSNsImplementationEndAsync(dlg.EndInvoke(ar));
            }
        }

        /// <summary>
        /// Looks up one record by primary key through the base class. Casting a null reference to
        /// an interface yields null, so a missing record passes through as null.
        /// </summary>
        public IDSNAncetre GetDSNAncetreByPK(System.Guid instanceId)
        {
            return (IDSNAncetre)GetInstanceFromPK(Model.DSNAncetreModel, instanceId);
        }

        public UbiList<IDSNAncetre> GetAllDSNAncetres()
        {
            // The base result is cast to UbiList<IDSNAncetre>, which throws InvalidCastException
            // if GetAllInstances returns a different list type.
            return (UbiList<IDSNAncetre>)GetAllInstances(Model.ColDSNAncetreProperty);
        }

        public UbiList<IDSNAncetre> GetAllDSNAncetres(SbfQueryContext queryContext)
        {
            // Same listing, with queryContext placed before the collection property in the
            // GetAllInstances call.
            return (UbiList<IDSNAncetre>)GetAllInstances(queryContext, Model.ColDSNAncetreProperty);
        }

        public UbiList<IDSNAncetre> GetDSNAncetres(string suchThat, string distinctOn, string sortedBy)
        {
            // suchThat, distinctOn and sortedBy go to GetAllInstances as given; nothing here
            // checks or parses them.
            return (UbiList<IDSNAncetre>)GetAllInstances(Model.ColDSNAncetreProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IDSNAncetre> GetDSNAncetres(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            // This overload combines the query context with the filter, distinct and sort strings.
            return (UbiList<IDSNAncetre>)GetAllInstances(queryContext, Model.ColDSNAncetreProperty, suchThat, distinctOn, sortedBy);
        }

        public IDSNRubrique GetDSNRubriqueByPK(System.Guid instanceId)
        {
            // Looks up one rubrique by primary key, with the same cast as the other ByPK methods.
            return (IDSNRubrique)GetInstanceFromPK(Model.DSNRubriqueModel, instanceId);
        }

        public IDSNRubrique GetDSNRubriqueBySK(System.Guid idGroupeParent, string numero)
        {
            // The secondary key is the pair of parent group id and numero, passed to the
            // SecondaryKey index in that order.
            return (IDSNRubrique)GetInstanceFromIndex(Model.DSNRubriqueModel.SecondaryKey, idGroupeParent, numero);
        }

        public UbiList<IDSNRubrique> GetAllDSNRubriques()
        {
            // Lists every rubrique in the collection property.
            return (UbiList<IDSNRubrique>)GetAllInstances(Model.ColDSNRubriqueProperty);
        }

        public UbiList<IDSNRubrique> GetAllDSNRubriques(SbfQueryContext queryContext)
        {
            // Same listing, run within the given query context.
            return (UbiList<IDSNRubrique>)GetAllInstances(queryContext, Model.ColDSNRubriqueProperty);
        }

        public UbiList<IDSNRubrique> GetDSNRubriques(string suchThat, string distinctOn, string sortedBy)
        {
            // The three strings are handed to the base query unchanged.
            return (UbiList<IDSNRubrique>)GetAllInstances(Model.ColDSNRubriqueProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IDSNRubrique> GetDSNRubriques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            // Context, filter, distinct and sort are combined in one base call.
            return (UbiList<IDSNRubrique>)GetAllInstances(queryContext, Model.ColDSNRubriqueProperty, suchThat, distinctOn, sortedBy);
        }

        public Boolean DeleteDSNRubrique(IDSNRubrique dSNRubrique, UbiErrorContainer errorContainer)
        {
            // Asserts that the rubrique is not null before casting it to UbiBaseObject. The cast
            // requires the object to derive from that type, and errorContainer is passed straight
            // to Delete, whose bool result is returned.
            UbiCore.Assert(dSNRubrique != null);
            return Delete((UbiBaseObject)dSNRubrique, errorContainer);
        }

        /// <summary>
        /// Recherche l'ensemble des IDSNRubrique à partir du l'index 'IdxDSN'.
        /// </summary>
        /// <param name="idDSN">la valeur de la propriété 'DSN' recherchée.</param>
        public UbiList<IDSNRubrique> GetDSNRubriqueByIdxDSN(Guid? idDSN)
        {
            // idDSN is nullable and is passed unchanged as the value searched in the IdxDSN index.
            return (UbiList<IDSNRubrique>)GetInstancesFromIndex(Model.DSNRubriqueModel.IdxDSNIndex, idDSN);
        }

        /// <summary>
        /// Recherche l'ensemble des IDSNRubrique à partir du l'index 'IdxDSN'.
        /// </summary>
        ///<param name="queryContext">Le context de la recherche au niveau BC</param>
        /// <param name="idDSN">la valeur de la propriété 'DSN' recherchée.</param>
        public UbiList<IDSNRubrique> GetDSNRubriqueByIdxDSN(SbfQueryContext queryContext, Guid? idDSN)
        {
            // The index and its value are set on queryContext in a chain, and the object that
            // chain returns is what GetInstancesFromIndex receives.
            return (UbiList<IDSNRubrique>)GetInstancesFromIndex(queryContext.SetIndexToQuery(Model.DSNRubriqueModel.IdxDSNIndex).SetValuesForIndex(idDSN));
        }

        public IDSNGroupe GetDSNGroupeByPK(System.Guid instanceId)
        {
            // Looks up one group by primary key, cast to IDSNGroupe.
            return (IDSNGroupe)GetInstanceFromPK(Model.DSNGroupeModel, instanceId);
        }

        public UbiList<IDSNGroupe> GetAllDSNGroupes()
        {
            // Lists every group through the base collection query.
            return (UbiList<IDSNGroupe>)GetAllInstances(Model.ColDSNGroupeProperty);
        }

        public UbiList<IDSNGroupe> GetAllDSNGroupes(SbfQueryContext queryContext)
        {
            // Same listing, run within the given query context.
            return (UbiList<IDSNGroupe>)GetAllInstances(queryContext, Model.ColDSNGroupeProperty);
        }

        public UbiList<IDSNGroupe> GetDSNGroupes(string suchThat, string distinctOn, string sortedBy)
        {
            // The three strings are handed to the base query unchanged.
            return (UbiList<IDSNGroupe>)GetAllInstances(Model.ColDSNGroupeProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IDSNGroupe> GetDSNGroupes(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            // Context, filter, distinct and sort are combined in one base call.
            return (UbiList<IDSNGroupe>)GetAllInstances(queryContext, Model.ColDSNGroupeProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Recherche l'ensemble des IDSNGroupe à partir du l'index 'IdxDSN'.
        /// </summary>
        /// <param name="idDSN">la valeur de la propriété 'DSN' recherchée.</param>
        public UbiList<IDSNGroupe> GetDSNGroupeByIdxDSN(Guid? idDSN)
        {
            // Searches groups through the IdxDSN index with the given value.
            return (UbiList<IDSNGroupe>)GetInstancesFromIndex(Model.DSNGroupeModel.IdxDSNIndex, idDSN);
        }

        /// <summary>
        /// Recherche l'ensemble des IDSNGroupe à partir du l'index 'IdxDSN'.
        /// </summary>
        ///<param name="queryContext">Le context de la recherche au niveau BC</param>
        /// <param name="idDSN">la valeur de la propriété 'DSN' recherchée.</param>
        public UbiList<IDSNGroupe> GetDSNGroupeByIdxDSN(SbfQueryContext queryContext, Guid? idDSN)
        {
            // This is the context-based variant: index and value are set on queryContext before
            // the search.
            return (UbiList<IDSNGroupe>)GetInstancesFromIndex(queryContext.SetIndexToQuery(Model.DSNGroupeModel.IdxDSNIndex).SetValuesForIndex(idDSN));
        }

        public ICalculDSN GetCalculDSNByPK(System.Guid instanceId)
        {
            // Looks up one calculation by primary key, cast to ICalculDSN.
            return (ICalculDSN)GetInstanceFromPK(Model.CalculDSNModel, instanceId);
        }

        public ICalculDSN GetCalculDSNBySK(string code)
        {
            // For CalculDSN the secondary key is the code string alone, unlike the two-part key of
            // DSNRubrique.
            return (ICalculDSN)GetInstanceFromIndex(Model.CalculDSNModel.SecondaryKey, code);
        }

        public UbiList<ICalculDSN> GetAllCalculDSNs()
        {
            // Lists every calculation through the base collection query, cast to
            // UbiList<ICalculDSN>.
            return (UbiList<ICalculDSN>)GetAllInstances(Model.ColCalculDSNProperty);
        }

        #endregion
        #endregion
    }

    #endregion
}
