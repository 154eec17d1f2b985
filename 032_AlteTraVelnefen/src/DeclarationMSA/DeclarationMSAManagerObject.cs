/*
 * Gives access to DTS-MSA declarations through one manager object. A nested Factory builds the
 * sub-factories for every MSA entity type and creates manager instances. The manager offers typed
 * lookups, queries and creation for those entities, plus a set of business operations. Seven of
 * these operations have a synchronous entry, an isAsyncCall overload and a Begin/Dlg/End trio, and
 * each one tests Layer to either run a private Implementation method in this process or forward
 * the call through the PaieRelay sub-relay. Asynchronous runs use delegate BeginInvoke and carry a
 * thread id that the Dlg method installs on UbiCurrentThread before the work starts. Deletion is
 * the longest path: it locks each declaration, checks whether it may be deleted, archives it when
 * required, then deletes its children and itself inside one transaction scope.
 */
using System;
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationMSA;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;

namespace AlteTra.Velnefen.DeclarationMSA
{
    /// <summary>
    /// Object manager of DeclarationMSA
    /// </summary>
    [Serializable()]
    public sealed class DeclarationMSAManagerObject : AlteTra.Velnefen.Main.PaieManagerObject, AlteTra.Model.DeclarationMSA.IDeclarationMSAManager, UbiManager
    {
        #region INTERNAL DATASOURCE
        
        /// <summary>
        /// Each delegate type below copies the parameter list of a Dlg method in this class, with
        /// the long thread id in place of the isAsyncCall flag. BeginX casts the method group to
        /// its delegate so that BeginInvoke is available, and EndX casts the AsyncDelegate back to
        /// the same type before EndInvoke. A parameter change must therefore be made in the
        /// delegate, the Dlg method and both casts together. This one carries the list of
        /// declaration ids, the payroll software information and the client id that the
        /// per-declaration lock uses.
        /// </summary>
        public delegate UbiErrorContainer SupprimerDTSMSAsDelegate(List<Guid> idsMSA, AlteTra.Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, Guid idClient, Byte asyncProgress, long tid);
        /// <summary>
        /// Matches RegenererDTSMSADlg: a single declaration id, the progress flag and the thread
        /// id, with an error container as the result.
        /// </summary>
        public delegate UbiErrorContainer RegenererDTSMSADelegate(Guid idMSA, Byte asyncProgress, long tid);
        /// <summary>
        /// Matches CreerDTSMSAsDlg. Its result is the progression ResultatAsync object rather than
        /// an error container, and EndCreerDTSMSAs passes that object to its end hook.
        /// </summary>
        public delegate AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync CreerDTSMSAsDelegate(AlteTra.Model.DeclarationMSA.CreationMSAParametres parametres, Guid idClient, Byte asyncProgress, long tid);
        /// <summary>
        /// Matches GenererFluxDTSMSADlg. The reel flag is passed down to the flux builder
        /// unchanged, and the result is the produced flux text.
        /// </summary>
        public delegate string GenererFluxDTSMSADelegate(Guid idMSA, bool reel, Byte asyncProgress, long tid);
        /// <summary>
        /// Matches ChargerDTSMSADlg. The ResultatAsync it returns wraps the error container
        /// together with the loaded DeclarationDtsMsa.
        /// </summary>
        public delegate AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync ChargerDTSMSADelegate(Guid idMSA, Byte asyncProgress, long tid);
        /// <summary>
        /// Matches GenererDTSMSADlg. The result is the container that MSAPaieHelper.GenererDTSMSA
        /// wrote into.
        /// </summary>
        public delegate UbiErrorContainer GenererDTSMSADelegate(Guid idMSA, Byte asyncProgress, long tid);
        /// <summary>
        /// Matches EnregistrerDTSMSADlg. The DeclarationDtsMsa supplied by the caller is the first
        /// argument, and it is handed on to MSAPaieHelper.Enregistrement.
        /// </summary>
        public delegate UbiErrorContainer EnregistrerDTSMSADelegate(AlteTra.Model.DeclarationMSA.DeclarationDtsMsa declarationDtsMsa, Byte asyncProgress, long tid);

        /// <summary>
        /// Factory of <see cref="DeclarationMSAManagerObject" />
        /// </summary>
        [Serializable()]
        public sealed class Factory : AlteTra.Model.DeclarationMSA.DeclarationMSAManagerModel
        {
            /// <summary>
            /// Each typed property in this class hides the base model property of the same name
            /// with new, which exposes the concrete Factory type while still storing the value in
            /// the base slot. Code that sees the object only as DeclarationMSAManagerModel reads
            /// the base declaration and gets the base type. The manager's private Model property is
            /// such code.
            /// </summary>
            public new MSAObject.Factory MSAModel
            {
                // The cast succeeds only while the base slot holds an MSAObject.Factory or null.
                // Any other factory type in that slot makes this getter throw
                // InvalidCastException.
                get { return (MSAObject.Factory)base.MSAModel; }
                // The setters are private, so within this class only InitSubFactories assigns the
                // sub-factories.
                private set { base.MSAModel = value; }
            }

            public new LigneMSAAncetreObject.Factory LigneMSAAncetreModel
            {
                get { return (LigneMSAAncetreObject.Factory)base.LigneMSAAncetreModel; }
                private set { base.LigneMSAAncetreModel = value; }
            }

            public new LigneMSAEntrepriseObject.Factory LigneMSAEntrepriseModel
            {
                get { return (LigneMSAEntrepriseObject.Factory)base.LigneMSAEntrepriseModel; }
                private set { base.LigneMSAEntrepriseModel = value; }
            }

            public new LigneMSASituationDatesActiviteObject.Factory LigneMSASituationDatesActiviteModel
            {
                get { return (LigneMSASituationDatesActiviteObject.Factory)base.LigneMSASituationDatesActiviteModel; }
                private set { base.LigneMSASituationDatesActiviteModel = value; }
            }

            public new LigneMSASituationSuspensionContratObject.Factory LigneMSASituationSuspensionContratModel
            {
                get { return (LigneMSASituationSuspensionContratObject.Factory)base.LigneMSASituationSuspensionContratModel; }
                private set { base.LigneMSASituationSuspensionContratModel = value; }
            }

            public new LigneMSASituationEltsContratObject.Factory LigneMSASituationEltsContratModel
            {
                get { return (LigneMSASituationEltsContratObject.Factory)base.LigneMSASituationEltsContratModel; }
                private set { base.LigneMSASituationEltsContratModel = value; }
            }

            public new LigneMSASituationEltsComplementairesObject.Factory LigneMSASituationEltsComplementairesModel
            {
                get { return (LigneMSASituationEltsComplementairesObject.Factory)base.LigneMSASituationEltsComplementairesModel; }
                private set { base.LigneMSASituationEltsComplementairesModel = value; }
            }

            public new LigneMSARemunerationSalaires1Object.Factory LigneMSARemunerationSalaires1Model
            {
                get { return (LigneMSARemunerationSalaires1Object.Factory)base.LigneMSARemunerationSalaires1Model; }
                private set { base.LigneMSARemunerationSalaires1Model = value; }
            }

            public new LigneMSARemunerationSalaires2Object.Factory LigneMSARemunerationSalaires2Model
            {
                get { return (LigneMSARemunerationSalaires2Object.Factory)base.LigneMSARemunerationSalaires2Model; }
                private set { base.LigneMSARemunerationSalaires2Model = value; }
            }

            public new LigneMSAEtablissementObject.Factory LigneMSAEtablissementModel
            {
                get { return (LigneMSAEtablissementObject.Factory)base.LigneMSAEtablissementModel; }
                private set { base.LigneMSAEtablissementModel = value; }
            }

            /// <summary>
            /// CalculMSAModel also supplies the SecondaryKey index that GetCalculMSABySK searches
            /// by code.
            /// </summary>
            public new CalculMSAObject.Factory CalculMSAModel
            {
                get { return (CalculMSAObject.Factory)base.CalculMSAModel; }
                private set { base.CalculMSAModel = value; }
            }

            /// <summary>
            /// This emetteur settings factory backs the ParametrageMSAEmetteur singleton property
            /// of the manager, not a list returned by a GetAll method.
            /// </summary>
            public new ParametrageMSAEmetteurObject.Factory ParametrageMSAEmetteurModel
            {
                get { return (ParametrageMSAEmetteurObject.Factory)base.ParametrageMSAEmetteurModel; }
                private set { base.ParametrageMSAEmetteurModel = value; }
            }

            public new MSAEtablissementObject.Factory MSAEtablissementModel
            {
                get { return (MSAEtablissementObject.Factory)base.MSAEtablissementModel; }
                private set { base.MSAEtablissementModel = value; }
            }

            public new MSASalarieObject.Factory MSASalarieModel
            {
                get { return (MSASalarieObject.Factory)base.MSASalarieModel; }
                private set { base.MSASalarieModel = value; }
            }

            public new LigneMSAFacteurRisquePenibiliteObject.Factory LigneMSAFacteurRisquePenibiliteModel
            {
                get { return (LigneMSAFacteurRisquePenibiliteObject.Factory)base.LigneMSAFacteurRisquePenibiliteModel; }
                private set { base.LigneMSAFacteurRisquePenibiliteModel = value; }
            }

            public new LigneMSASalarieObject.Factory LigneMSASalarieModel
            {
                get { return (LigneMSASalarieObject.Factory)base.LigneMSASalarieModel; }
                private set { base.LigneMSASalarieModel = value; }
            }

            #region INTERNAL CONSTRUCTOR
            
            /// <summary>
            /// Internal constructor.
            /// </summary>
            public Factory([System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")] AlteTra.Model.Main.PaieModel model)
                : base(model, typeof(AlteTra.Velnefen.DeclarationMSA.DeclarationMSAManagerObject), "DeclarationMSAManager", "DeclarationMSAManager")
            {
                #region USER CODE

                #region CUSTOM_INSTRUCTIONS_FOR_Factory_CONSTRUCTOR_WHICH_WILL_NOT_BE_DELETED
                
                #endregion CUSTOM_INSTRUCTIONS_FOR_Factory_CONSTRUCTOR_WHICH_WILL_NOT_BE_DELETED

                // Runs after the base constructor has received the model, the manager type and the
                // two name strings. The body of the called method holds no statements, so the call
                // does not change the factory.
                ConstructorUserCode();
                #endregion USER CODE
            }
            #endregion INTERNAL CONSTRUCTOR

            #region CONFIGURATION METHODS

            /// <summary>
            /// InitSubFactories
            /// </summary>
            protected override void InitSubFactories()
            {
                // Builds the sixteen sub-factories, giving each one the same WorldObject, and
                // stores each one through its private setter into the base property. The manager's
                // ByPK and Create methods later read these same instances through Model. A new
                // sub-model needs its own line here before its property holds a factory built by
                // this method.
                MSAModel = new MSAObject.Factory(WorldObject);
                LigneMSAAncetreModel = new LigneMSAAncetreObject.Factory(WorldObject);
                LigneMSAEntrepriseModel = new LigneMSAEntrepriseObject.Factory(WorldObject);
                LigneMSASituationDatesActiviteModel = new LigneMSASituationDatesActiviteObject.Factory(WorldObject);
                LigneMSASituationSuspensionContratModel = new LigneMSASituationSuspensionContratObject.Factory(WorldObject);
                LigneMSASituationEltsContratModel = new LigneMSASituationEltsContratObject.Factory(WorldObject);
                LigneMSASituationEltsComplementairesModel = new LigneMSASituationEltsComplementairesObject.Factory(WorldObject);
                LigneMSARemunerationSalaires1Model = new LigneMSARemunerationSalaires1Object.Factory(WorldObject);
                LigneMSARemunerationSalaires2Model = new LigneMSARemunerationSalaires2Object.Factory(WorldObject);
                LigneMSAEtablissementModel = new LigneMSAEtablissementObject.Factory(WorldObject);
                CalculMSAModel = new CalculMSAObject.Factory(WorldObject);
                ParametrageMSAEmetteurModel = new ParametrageMSAEmetteurObject.Factory(WorldObject);
                MSAEtablissementModel = new MSAEtablissementObject.Factory(WorldObject);
                MSASalarieModel = new MSASalarieObject.Factory(WorldObject);
                LigneMSAFacteurRisquePenibiliteModel = new LigneMSAFacteurRisquePenibiliteObject.Factory(WorldObject);
                LigneMSASalarieModel = new LigneMSASalarieObject.Factory(WorldObject);
            }
            #endregion CONFIGURATION METHODS

            #region NEW INSTANCE METHODS

            /// <summary>
            /// NewInstance
            /// </summary>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                // Binds the new manager to this factory and to the supplied main manager. The
                // manager constructor is private, and this nested class sits inside the manager
                // type, so outside code obtains a manager through this method.
                return new AlteTra.Velnefen.DeclarationMSA.DeclarationMSAManagerObject(this, mainManager);
            }
            #endregion NEW INSTANCE METHODS

            #region USER CODE

            private void ConstructorUserCode()
            {
                #region USER CODE

                #region CUSTOM_INSTRUCTIONS_FOR_Factory_CONSTRUCTOR_USER_CODE_WHICH_WILL_NOT_BE_DELETED
                
                #endregion CUSTOM_INSTRUCTIONS_FOR_Factory_CONSTRUCTOR_USER_CODE_WHICH_WILL_NOT_BE_DELETED

                #endregion USER CODE
            }
            #endregion USER CODE
        }
        #endregion INTERNAL DATASOURCE

        #region INTERNAL MEMBERS

        #region members related to model's references bindings

        /// <summary>
        /// Cache for the ParametrageMSAEmetteur singleton. The property passes it by reference to
        /// GetSingleton on each read, and ReleaseMemory sets it back to null.
        /// </summary>
        private ParametrageMSAEmetteurObject _parametrageMSAEmetteur;

        #endregion members related to model's references bindings
        #endregion INTERNAL MEMBERS

        #region INTERNAL CONSTRUCTOR

        /// <summary>
        /// Internal constructor.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="mainManager"></param>
        private DeclarationMSAManagerObject([System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")] AlteTra.Model.DeclarationMSA.DeclarationMSAManagerModel model, UbiMainManager mainManager) : base(model, mainManager)
        {
            // Runs after base(model, mainManager) has completed. CommonInitializations only
            // forwards to ConstructorUserCode, which holds no statements.
            CommonInitializations(mainManager);
        }

        /// <summary>
        /// CommonInitializations.
        /// </summary>
        /// <param name="mainManager"></param>
        private void CommonInitializations([System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")] Valdera.Kernel.Meta.UbiMainManager mainManager)
        {
            #region USER CODE

            #region CUSTOM_INSTRUCTIONS_FOR_CommonInitializations_WHICH_WILL_NOT_BE_DELETED
            
            #endregion CUSTOM_INSTRUCTIONS_FOR_CommonInitializations_WHICH_WILL_NOT_BE_DELETED

            ConstructorUserCode();
            #endregion USER CODE
        }
        #endregion INTERNAL CONSTRUCTOR

        #region PUBLIC BTBUSINESSMETHODS

#region METHOD SupprimerDTSMSAs

        /// <summary>
        /// Using asyncProgress flag
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public UbiErrorContainer SupprimerDTSMSAs(List<Guid> idsMSA, AlteTra.Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, Guid idClient, Byte asyncProgress)
        {
            // The plain overload is the synchronous entry. It passes isAsyncCall as false, so the
            // AffichageProgression calls inside SupprimerDTSMSAsImplementation receive false.
            return SupprimerDTSMSAs(idsMSA, infosLogicielPaie, idClient, asyncProgress, false);
        }

        /// <summary>
        /// Using asyncProgress flag
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public UbiErrorContainer SupprimerDTSMSAs(List<Guid> idsMSA, AlteTra.Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, Guid idClient, Byte asyncProgress, bool isAsyncCall)
        {
            // Layer decides where the deletion runs. RealVelnefen executes the implementation in
            // this process, and every other layer value, Proxy included, goes through the
            // PaieRelay sub-relay.
            if (Layer == LayerEnum.RealVelnefen)
            {
                #region USER CODE
                // In-process path. isAsyncCall reaches the progression calls unchanged. The return
                // value is the implementation's container, or null when it caught an exception.
                return SupprimerDTSMSAsImplementation(idsMSA, infosLogicielPaie, idClient, asyncProgress, isAsyncCall);
            }
            else
            {
				// Remote path. isAsyncCall is not forwarded, so the relay receives only the four
				// business arguments, and the caller gets back whatever container the relay
				// returns.
				return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationMSAManagerSupprimerDTSMSAs(idsMSA, infosLogicielPaie, idClient, asyncProgress);
                #endregion USER CODE
            }
        }


		#region SupprimerDTSMSAsAsync
        /// <summary>
        /// Starts a deletion through delegate BeginInvoke. The IAsyncResult it returns is what
        /// EndSupprimerDTSMSAs expects, and EndSupprimerDTSMSAs is also the default callback.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public IAsyncResult BeginSupprimerDTSMSAs(List<Guid> idsMSA, AlteTra.Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, Guid idClient, Byte asyncProgress, AsyncCallback callback, object asyncState)
        {           
            // When no callback is supplied, EndSupprimerDTSMSAs is used, so the result is
            // collected when the work finishes. A caller who passes its own callback takes over
            // the call to EndSupprimerDTSMSAs.
            if(callback == null)
               callback = EndSupprimerDTSMSAs;

            if (Layer == LayerEnum.RealVelnefen)
            {
                #region USER CODE
                // asyncState doubles as the thread id. A caller may pass a long to reuse an id.
                // Anything else, null included, is replaced by a newly allocated id. For example,
                // a string state is discarded, and the value from AllocThreadId becomes both tid
                // and the AsyncState seen by the callback.
                if( asyncState == null || !(asyncState is long) )
                    asyncState = UbiCurrentThread.AllocThreadId();

                // The method group is cast to SupprimerDTSMSAsDelegate so that BeginInvoke can
                // queue SupprimerDTSMSAsDlg. The long is passed once as tid for the worker and
                // once as the state object for the callback.
                return ((SupprimerDTSMSAsDelegate)SupprimerDTSMSAsDlg).BeginInvoke(idsMSA, infosLogicielPaie, idClient, asyncProgress, (long) asyncState, callback, asyncState);
                #endregion USER CODE
            }
            else
            {
				// On the relay side, the relay's own async method gets the same callback and
				// state. No thread id is allocated here, so asyncState reaches the relay as the
				// caller gave it, while a null callback has already been replaced by
				// EndSupprimerDTSMSAs.
				return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationMSAManagerSupprimerDTSMSAsAsync(idsMSA, infosLogicielPaie, idClient, asyncProgress, callback, asyncState);
            }
        }

        /// <summary>
        /// Entry point run on the worker thread. Its signature matches SupprimerDTSMSAsDelegate,
        /// and it passes isAsyncCall as true to the implementation.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public UbiErrorContainer SupprimerDTSMSAsDlg(List<Guid> idsMSA, AlteTra.Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, Guid idClient, Byte asyncProgress, long tid)
        {
            // Installs the id chosen in BeginSupprimerDTSMSAs on UbiCurrentThread before any
            // business code runs, so the whole deletion sees that id. Moving this line below the
            // implementation call would run the deletion without it.
            UbiCurrentThread.ThreadId = tid;
            return SupprimerDTSMSAsImplementation(idsMSA, infosLogicielPaie, idClient, asyncProgress, true);
        }

        /// <summary>
        /// Collects the result of a deletion started by BeginSupprimerDTSMSAs and hands it to
        /// SupprimerDTSMSAsImplementationEndAsync. If Layer is neither RealVelnefen nor Proxy,
        /// neither branch runs and EndInvoke is not called here.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public void EndSupprimerDTSMSAs(IAsyncResult ar)
        {
            if (Layer == LayerEnum.RealVelnefen)
            {
                // ar must be the System.Runtime.Remoting.Messaging.AsyncResult that delegate
                // BeginInvoke produced; any other IAsyncResult makes this cast throw. EndInvoke
                // waits for the worker and rethrows anything the delegate threw. The
                // implementation already catches its own exceptions and returns null, so a failed
                // deletion usually arrives here as a null container.
                SupprimerDTSMSAsDelegate del = (SupprimerDTSMSAsDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
				SupprimerDTSMSAsImplementationEndAsync(del.EndInvoke(ar));
            }
            else if(Layer == LayerEnum.Proxy)
            {
                // In the proxy layer the IAsyncResult came from the relay, so its AsyncDelegate is
                // the relay's DeclarationMSAManagerSupprimerDTSMSAsDelegate. It must be cast to
                // that type, not to the local delegate.
                AlteTra.Velnefen.Main.PaieRelay.DeclarationMSAManagerSupprimerDTSMSAsDelegate del = (AlteTra.Velnefen.Main.PaieRelay.DeclarationMSAManagerSupprimerDTSMSAsDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
				SupprimerDTSMSAsImplementationEndAsync(del.EndInvoke(ar));                
            }
        }

        #endregion SupprimerDTSMSAsAsync         
#endregion METHOD SupprimerDTSMSAs

#region METHOD RegenererDTSMSA

        /// <summary>
        /// Using asyncProgress flag
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public UbiErrorContainer RegenererDTSMSA(Guid idMSA, Byte asyncProgress)
        {
            // Synchronous regeneration entry. It forwards the id and progress flag with
            // isAsyncCall set to false.
            return RegenererDTSMSA(idMSA, asyncProgress, false);
        }

        /// <summary>
        /// Using asyncProgress flag
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public UbiErrorContainer RegenererDTSMSA(Guid idMSA, Byte asyncProgress, bool isAsyncCall)
        {
            // Same layer split as the deletion: RealVelnefen calls RegenererDTSMSAImplementation
            // here, and any other layer calls the relay.
            if (Layer == LayerEnum.RealVelnefen)
            {
                #region USER CODE
                return RegenererDTSMSAImplementation(idMSA, asyncProgress, isAsyncCall);
            }
            else
            {
				// The relay overload takes only the id and the progress flag. The isAsyncCall
				// value stays on this side.
				return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationMSAManagerRegenererDTSMSA(idMSA, asyncProgress);
                #endregion USER CODE
            }
        }


		#region RegenererDTSMSAAsync
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public IAsyncResult BeginRegenererDTSMSA(Guid idMSA, Byte asyncProgress, AsyncCallback callback, object asyncState)
        {           
            // A null callback becomes EndRegenererDTSMSA, so a regeneration started without a
            // callback still has its result collected.
            if(callback == null)
               callback = EndRegenererDTSMSA;

            if (Layer == LayerEnum.RealVelnefen)
            {
                #region USER CODE
                // A long asyncState is reused as the worker's thread id. Null or any other type is
                // replaced by AllocThreadId before BeginInvoke.
                if( asyncState == null || !(asyncState is long) )
                    asyncState = UbiCurrentThread.AllocThreadId();

                // The same long travels as tid to RegenererDTSMSADlg and as AsyncState to the
                // callback, so a callback can read the id back from ar.AsyncState.
                return ((RegenererDTSMSADelegate)RegenererDTSMSADlg).BeginInvoke(idMSA, asyncProgress, (long) asyncState, callback, asyncState);
                #endregion USER CODE
            }
            else
            {
				// The relay's async overload gets the callback and state as they stand after the
				// null-callback substitution above.
				return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationMSAManagerRegenererDTSMSAAsync(idMSA, asyncProgress, callback, asyncState);
            }
        }

        /// <summary>
        /// Worker-side entry for regeneration. It sets the thread id, then runs the implementation
        /// with isAsyncCall set to true.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public UbiErrorContainer RegenererDTSMSADlg(Guid idMSA, Byte asyncProgress, long tid)
        {
            UbiCurrentThread.ThreadId = tid;
            return RegenererDTSMSAImplementation(idMSA, asyncProgress, true);
        }

        /// <summary>
        /// Only the RealVelnefen and Proxy layers collect a regeneration result. The delegate type
        /// used in each cast must be the one that the matching BeginRegenererDTSMSA branch created.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public void EndRegenererDTSMSA(IAsyncResult ar)
        {
            if (Layer == LayerEnum.RealVelnefen)
            {
                // Casts back to the local RegenererDTSMSADelegate. EndInvoke returns the container
                // from RegenererDTSMSADlg, which the end hook then receives.
                RegenererDTSMSADelegate del = (RegenererDTSMSADelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
				RegenererDTSMSAImplementationEndAsync(del.EndInvoke(ar));
            }
            else if(Layer == LayerEnum.Proxy)
            {
                // Proxy results come from the relay's
                // DeclarationMSAManagerRegenererDTSMSADelegate, so the cast names that relay type.
                AlteTra.Velnefen.Main.PaieRelay.DeclarationMSAManagerRegenererDTSMSADelegate del = (AlteTra.Velnefen.Main.PaieRelay.DeclarationMSAManagerRegenererDTSMSADelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
				RegenererDTSMSAImplementationEndAsync(del.EndInvoke(ar));                
            }
        }

        #endregion RegenererDTSMSAAsync         
#endregion METHOD RegenererDTSMSA

#region METHOD CreerDTSMSAs

        /// <summary>
        /// Using asyncProgress flag
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync CreerDTSMSAs(AlteTra.Model.DeclarationMSA.CreationMSAParametres parametres, Guid idClient, Byte asyncProgress)
        {
            // Synchronous creation entry. parametres and idClient are passed through unchanged,
            // with isAsyncCall set to false.
            return CreerDTSMSAs(parametres, idClient, asyncProgress, false);
        }

        /// <summary>
        /// Using asyncProgress flag
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync CreerDTSMSAs(AlteTra.Model.DeclarationMSA.CreationMSAParametres parametres, Guid idClient, Byte asyncProgress, bool isAsyncCall)
        {
            // RealVelnefen runs the creation in this process. Every other layer sends it through
            // PaieRelay.
            if (Layer == LayerEnum.RealVelnefen)
            {
                #region USER CODE
                // Runs the creation in this process. The ResultatAsync object returned here is the
                // value the caller sees.
                return CreerDTSMSAsImplementation(parametres, idClient, asyncProgress, isAsyncCall);
            }
            else
            {
				// Remote creation. The relay receives parametres, idClient and asyncProgress only.
				return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationMSAManagerCreerDTSMSAs(parametres, idClient, asyncProgress);
                #endregion USER CODE
            }
        }


		#region CreerDTSMSAsAsync
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public IAsyncResult BeginCreerDTSMSAs(AlteTra.Model.DeclarationMSA.CreationMSAParametres parametres, Guid idClient, Byte asyncProgress, AsyncCallback callback, object asyncState)
        {           
            // A null callback becomes EndCreerDTSMSAs, so a creation started without a callback
            // still has EndInvoke called on it.
            if(callback == null)
               callback = EndCreerDTSMSAs;

            if (Layer == LayerEnum.RealVelnefen)
            {
                #region USER CODE
                // As in the other Begin methods, only a long asyncState survives as the thread id.
                // Anything else is replaced by a new id.
                if( asyncState == null || !(asyncState is long) )
                    asyncState = UbiCurrentThread.AllocThreadId();

                // Queues CreerDTSMSAsDlg with the chosen thread id. EndCreerDTSMSAs later unwraps
                // the IAsyncResult returned here.
                return ((CreerDTSMSAsDelegate)CreerDTSMSAsDlg).BeginInvoke(parametres, idClient, asyncProgress, (long) asyncState, callback, asyncState);
                #endregion USER CODE
            }
            else
            {
				// The relay-side asynchronous creation gets the same parametres, idClient,
				// progress flag, callback and state.
				return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationMSAManagerCreerDTSMSAsAsync(parametres, idClient, asyncProgress, callback, asyncState);
            }
        }

        /// <summary>
        /// Runs on the worker. Its signature must stay identical to CreerDTSMSAsDelegate, or the
        /// cast in BeginCreerDTSMSAs no longer compiles.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync CreerDTSMSAsDlg(AlteTra.Model.DeclarationMSA.CreationMSAParametres parametres, Guid idClient, Byte asyncProgress, long tid)
        {
            // The id is installed before CreerDTSMSAsImplementation starts, so the whole creation
            // runs under it.
            UbiCurrentThread.ThreadId = tid;
            return CreerDTSMSAsImplementation(parametres, idClient, asyncProgress, true);
        }

        /// <summary>
        /// Hands the finished creation result to CreerDTSMSAsImplementationEndAsync, for the two
        /// layers that can produce one.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public void EndCreerDTSMSAs(IAsyncResult ar)
        {
            if (Layer == LayerEnum.RealVelnefen)
            {
                // EndInvoke yields the ResultatAsync produced on the worker, which then goes to
                // the end hook.
                CreerDTSMSAsDelegate del = (CreerDTSMSAsDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
				CreerDTSMSAsImplementationEndAsync(del.EndInvoke(ar));
            }
            else if(Layer == LayerEnum.Proxy)
            {
                // Proxy path: the relay's own creation delegate type has to be used, because the
                // relay started the call.
                AlteTra.Velnefen.Main.PaieRelay.DeclarationMSAManagerCreerDTSMSAsDelegate del = (AlteTra.Velnefen.Main.PaieRelay.DeclarationMSAManagerCreerDTSMSAsDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
				CreerDTSMSAsImplementationEndAsync(del.EndInvoke(ar));                
            }
        }

        #endregion CreerDTSMSAsAsync         
#endregion METHOD CreerDTSMSAs

#region METHOD GenererFluxDTSMSA

        /// <summary>
        /// Using asyncProgress flag
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public string GenererFluxDTSMSA(Guid idMSA, bool reel, Byte asyncProgress)
        {
            // Synchronous flux entry. reel is passed down unchanged to MSAPaieHelper.GetFluxEnvoi.
            // The result is the flux text, or null when the declaration is missing or an exception
            // was caught.
            return GenererFluxDTSMSA(idMSA, reel, asyncProgress, false);
        }

        /// <summary>
        /// Using asyncProgress flag
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public string GenererFluxDTSMSA(Guid idMSA, bool reel, Byte asyncProgress, bool isAsyncCall)
        {
            // RealVelnefen builds the flux in this process. Any other layer asks the relay for it.
            if (Layer == LayerEnum.RealVelnefen)
            {
                #region USER CODE
                // Local path. The string returned here comes straight from
                // GenererFluxDTSMSAImplementation.
                return GenererFluxDTSMSAImplementation(idMSA, reel, asyncProgress, isAsyncCall);
            }
            else
            {
				// Remote flux request. reel crosses to the relay together with the id and the
				// progress flag.
				return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationMSAManagerGenererFluxDTSMSA(idMSA, reel, asyncProgress);
                #endregion USER CODE
            }
        }


		#region GenererFluxDTSMSAAsync
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public IAsyncResult BeginGenererFluxDTSMSA(Guid idMSA, bool reel, Byte asyncProgress, AsyncCallback callback, object asyncState)
        {           
            // A null callback becomes EndGenererFluxDTSMSA, so an asynchronous flux build started
            // without a callback is still collected.
            if(callback == null)
               callback = EndGenererFluxDTSMSA;

            if (Layer == LayerEnum.RealVelnefen)
            {
                #region USER CODE
                // A caller-supplied long is kept as the worker's thread id. Otherwise a new id is
                // allocated.
                if( asyncState == null || !(asyncState is long) )
                    asyncState = UbiCurrentThread.AllocThreadId();

                // Queues GenererFluxDTSMSADlg with the id, reel, the progress flag and the thread
                // id. The thread id is also handed on as the async state.
                return ((GenererFluxDTSMSADelegate)GenererFluxDTSMSADlg).BeginInvoke(idMSA, reel, asyncProgress, (long) asyncState, callback, asyncState);
                #endregion USER CODE
            }
            else
            {
				// The relay's asynchronous flux call gets reel, the callback and the state as they
				// stand after the substitutions above.
				return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationMSAManagerGenererFluxDTSMSAAsync(idMSA, reel, asyncProgress, callback, asyncState);
            }
        }

        /// <summary>
        /// Worker entry for the flux build. Its signature must match GenererFluxDTSMSADelegate
        /// exactly.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public string GenererFluxDTSMSADlg(Guid idMSA, bool reel, Byte asyncProgress, long tid)
        {
            // Sets the thread id before the flux is built, so every step of GetFluxEnvoi runs
            // under it.
            UbiCurrentThread.ThreadId = tid;
            return GenererFluxDTSMSAImplementation(idMSA, reel, asyncProgress, true);
        }

        /// <summary>
        /// Collects the flux text for the RealVelnefen and Proxy layers only.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public void EndGenererFluxDTSMSA(IAsyncResult ar)
        {
            if (Layer == LayerEnum.RealVelnefen)
            {
                // The string that EndInvoke returns is the value GenererFluxDTSMSAImplementation
                // returned, and it may be null.
                GenererFluxDTSMSADelegate del = (GenererFluxDTSMSADelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
				GenererFluxDTSMSAImplementationEndAsync(del.EndInvoke(ar));
            }
            else if(Layer == LayerEnum.Proxy)
            {
                // The relay started this call, so its AsyncDelegate is the relay's flux delegate
                // type.
                AlteTra.Velnefen.Main.PaieRelay.DeclarationMSAManagerGenererFluxDTSMSADelegate del = (AlteTra.Velnefen.Main.PaieRelay.DeclarationMSAManagerGenererFluxDTSMSADelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
				GenererFluxDTSMSAImplementationEndAsync(del.EndInvoke(ar));                
            }
        }

        #endregion GenererFluxDTSMSAAsync         
#endregion METHOD GenererFluxDTSMSA

#region METHOD ChargerDTSMSA

        /// <summary>
        /// Using asyncProgress flag
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync ChargerDTSMSA(Guid idMSA, Byte asyncProgress)
        {
            // Synchronous load entry. It passes isAsyncCall as false, so progress start and
            // finalisation are told this is not a worker run.
            return ChargerDTSMSA(idMSA, asyncProgress, false);
        }

        /// <summary>
        /// Using asyncProgress flag
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync ChargerDTSMSA(Guid idMSA, Byte asyncProgress, bool isAsyncCall)
        {
            // RealVelnefen loads the declaration in this process. Other layers go through
            // PaieRelay.
            if (Layer == LayerEnum.RealVelnefen)
            {
                #region USER CODE
                // Local load. The caller receives a ResultatAsync wrapping the container and the
                // loaded declaration, or null after a caught exception.
                return ChargerDTSMSAImplementation(idMSA, asyncProgress, isAsyncCall);
            }
            else
            {
				// Remote load. The relay gets the id and the progress flag only.
				return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationMSAManagerChargerDTSMSA(idMSA, asyncProgress);
                #endregion USER CODE
            }
        }


		#region ChargerDTSMSAAsync
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public IAsyncResult BeginChargerDTSMSA(Guid idMSA, Byte asyncProgress, AsyncCallback callback, object asyncState)
        {           
            // A null callback becomes EndChargerDTSMSA, so the load result is collected even when
            // the caller gives no callback.
            if(callback == null)
               callback = EndChargerDTSMSA;

            if (Layer == LayerEnum.RealVelnefen)
            {
                #region USER CODE
                // Thread-id selection works as in the other Begin methods: a long is kept and
                // anything else is replaced.
                if( asyncState == null || !(asyncState is long) )
                    asyncState = UbiCurrentThread.AllocThreadId();

                // Queues ChargerDTSMSADlg. The same long is passed as tid and as the async state.
                return ((ChargerDTSMSADelegate)ChargerDTSMSADlg).BeginInvoke(idMSA, asyncProgress, (long) asyncState, callback, asyncState);
                #endregion USER CODE
            }
            else
            {
				// The relay's asynchronous load gets the callback and state after the
				// null-callback substitution.
				return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationMSAManagerChargerDTSMSAAsync(idMSA, asyncProgress, callback, asyncState);
            }
        }

        /// <summary>
        /// Worker-side load entry. It must keep the ChargerDTSMSADelegate signature.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync ChargerDTSMSADlg(Guid idMSA, Byte asyncProgress, long tid)
        {
            // The thread id is set before ChargerDTSMSAImplementation begins, so the progression
            // calls inside it run under that id.
            UbiCurrentThread.ThreadId = tid;
            return ChargerDTSMSAImplementation(idMSA, asyncProgress, true);
        }

        /// <summary>
        /// Passes the load result to ChargerDTSMSAImplementationEndAsync when the layer is
        /// RealVelnefen or Proxy.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public void EndChargerDTSMSA(IAsyncResult ar)
        {
            if (Layer == LayerEnum.RealVelnefen)
            {
                // EndInvoke returns the ResultatAsync built by ChargerDTSMSA_SetResult on the
                // worker, or null if the implementation caught an exception.
                ChargerDTSMSADelegate del = (ChargerDTSMSADelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
				ChargerDTSMSAImplementationEndAsync(del.EndInvoke(ar));
            }
            else if(Layer == LayerEnum.Proxy)
            {
                // Proxy-side collection casts to the relay's load delegate, because the relay
                // issued the call.
                AlteTra.Velnefen.Main.PaieRelay.DeclarationMSAManagerChargerDTSMSADelegate del = (AlteTra.Velnefen.Main.PaieRelay.DeclarationMSAManagerChargerDTSMSADelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
				ChargerDTSMSAImplementationEndAsync(del.EndInvoke(ar));                
            }
        }

        #endregion ChargerDTSMSAAsync         
#endregion METHOD ChargerDTSMSA

#region METHOD GenererDTSMSA

        /// <summary>
        /// Using asyncProgress flag
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public UbiErrorContainer GenererDTSMSA(Guid idMSA, Byte asyncProgress)
        {
            // Synchronous generation entry. It forwards with isAsyncCall set to false.
            return GenererDTSMSA(idMSA, asyncProgress, false);
        }

        /// <summary>
        /// Using asyncProgress flag
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public UbiErrorContainer GenererDTSMSA(Guid idMSA, Byte asyncProgress, bool isAsyncCall)
        {
            // RealVelnefen runs the generation in this process. Any other layer relays it.
            if (Layer == LayerEnum.RealVelnefen)
            {
                #region USER CODE
                // Local generation. The caller gets the container filled by GetMsa and
                // MSAPaieHelper.GenererDTSMSA, or null after a caught exception.
                return GenererDTSMSAImplementation(idMSA, asyncProgress, isAsyncCall);
            }
            else
            {
				// Remote generation. Only the id and the progress flag go to the relay.
				return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationMSAManagerGenererDTSMSA(idMSA, asyncProgress);
                #endregion USER CODE
            }
        }


		#region GenererDTSMSAAsync
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public IAsyncResult BeginGenererDTSMSA(Guid idMSA, Byte asyncProgress, AsyncCallback callback, object asyncState)
        {           
            // A null callback becomes EndGenererDTSMSA, so the generation result is always
            // collected by this class when the caller gives no callback.
            if(callback == null)
               callback = EndGenererDTSMSA;

            if (Layer == LayerEnum.RealVelnefen)
            {
                #region USER CODE
                // A long asyncState is reused as the thread id. Anything else is replaced with a
                // new id.
                if( asyncState == null || !(asyncState is long) )
                    asyncState = UbiCurrentThread.AllocThreadId();

                // Queues GenererDTSMSADlg on the worker, passing the chosen id both as tid and as
                // state.
                return ((GenererDTSMSADelegate)GenererDTSMSADlg).BeginInvoke(idMSA, asyncProgress, (long) asyncState, callback, asyncState);
                #endregion USER CODE
            }
            else
            {
				// The relay's asynchronous generation gets the same id, progress flag, callback
				// and state.
				return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationMSAManagerGenererDTSMSAAsync(idMSA, asyncProgress, callback, asyncState);
            }
        }

        /// <summary>
        /// Worker-side generation entry. It matches GenererDTSMSADelegate.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public UbiErrorContainer GenererDTSMSADlg(Guid idMSA, Byte asyncProgress, long tid)
        {
            // Installs the thread id before the generation so that it runs under the id from
            // BeginGenererDTSMSA.
            UbiCurrentThread.ThreadId = tid;
            return GenererDTSMSAImplementation(idMSA, asyncProgress, true);
        }

        /// <summary>
        /// Collects the generation container for the RealVelnefen and Proxy layers.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public void EndGenererDTSMSA(IAsyncResult ar)
        {
            if (Layer == LayerEnum.RealVelnefen)
            {
                // EndInvoke returns the container from GenererDTSMSADlg, which the end hook
                // receives.
                GenererDTSMSADelegate del = (GenererDTSMSADelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
				GenererDTSMSAImplementationEndAsync(del.EndInvoke(ar));
            }
            else if(Layer == LayerEnum.Proxy)
            {
                // The relay's generation delegate type is required here, because the relay issued
                // the asynchronous call.
                AlteTra.Velnefen.Main.PaieRelay.DeclarationMSAManagerGenererDTSMSADelegate del = (AlteTra.Velnefen.Main.PaieRelay.DeclarationMSAManagerGenererDTSMSADelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
				GenererDTSMSAImplementationEndAsync(del.EndInvoke(ar));                
            }
        }

        #endregion GenererDTSMSAAsync         
#endregion METHOD GenererDTSMSA

#region METHOD EnregistrerDTSMSA

        /// <summary>
        /// Using asyncProgress flag
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public UbiErrorContainer EnregistrerDTSMSA(AlteTra.Model.DeclarationMSA.DeclarationDtsMsa declarationDtsMsa, Byte asyncProgress)
        {
            // Synchronous save entry. It forwards the declaration object and progress flag with
            // isAsyncCall set to false.
            return EnregistrerDTSMSA(declarationDtsMsa, asyncProgress, false);
        }

        /// <summary>
        /// Using asyncProgress flag
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public UbiErrorContainer EnregistrerDTSMSA(AlteTra.Model.DeclarationMSA.DeclarationDtsMsa declarationDtsMsa, Byte asyncProgress, bool isAsyncCall)
        {
            // RealVelnefen saves in this process. Other layers send the declaration through the
            // relay.
            if (Layer == LayerEnum.RealVelnefen)
            {
                #region USER CODE
                // Local save. It returns the container filled by MSAPaieHelper.Enregistrement, or
                // null after a caught exception.
                return EnregistrerDTSMSAImplementation(declarationDtsMsa, asyncProgress, isAsyncCall);
            }
            else
            {
				// Remote save. The relay receives the DeclarationDtsMsa and the progress flag.
				return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationMSAManagerEnregistrerDTSMSA(declarationDtsMsa, asyncProgress);
                #endregion USER CODE
            }
        }


		#region EnregistrerDTSMSAAsync
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public IAsyncResult BeginEnregistrerDTSMSA(AlteTra.Model.DeclarationMSA.DeclarationDtsMsa declarationDtsMsa, Byte asyncProgress, AsyncCallback callback, object asyncState)
        {           
            // A null callback becomes EndEnregistrerDTSMSA, so the save result is collected even
            // without a caller callback.
            if(callback == null)
               callback = EndEnregistrerDTSMSA;

            if (Layer == LayerEnum.RealVelnefen)
            {
                #region USER CODE
                // Only a long asyncState survives as the worker's thread id. Null or other types
                // get a new id.
                if( asyncState == null || !(asyncState is long) )
                    asyncState = UbiCurrentThread.AllocThreadId();

                // Queues EnregistrerDTSMSADlg with the declaration object, the progress flag and
                // the chosen thread id.
                return ((EnregistrerDTSMSADelegate)EnregistrerDTSMSADlg).BeginInvoke(declarationDtsMsa, asyncProgress, (long) asyncState, callback, asyncState);
                #endregion USER CODE
            }
            else
            {
				// The relay's asynchronous save gets the declaration, the callback and the state
				// after the substitutions above.
				return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationMSAManagerEnregistrerDTSMSAAsync(declarationDtsMsa, asyncProgress, callback, asyncState);
            }
        }

        /// <summary>
        /// Worker-side save entry. It must keep the EnregistrerDTSMSADelegate signature.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public UbiErrorContainer EnregistrerDTSMSADlg(AlteTra.Model.DeclarationMSA.DeclarationDtsMsa declarationDtsMsa, Byte asyncProgress, long tid)
        {
            // The thread id is set before the save starts, so the whole save runs under it.
            UbiCurrentThread.ThreadId = tid;
            return EnregistrerDTSMSAImplementation(declarationDtsMsa, asyncProgress, true);
        }

        /// <summary>
        /// Passes the save container to EnregistrerDTSMSAImplementationEndAsync for the
        /// RealVelnefen and Proxy layers.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public void EndEnregistrerDTSMSA(IAsyncResult ar)
        {
            if (Layer == LayerEnum.RealVelnefen)
            {
                // EndInvoke waits for the worker and yields the save container, which is null if
                // the implementation caught an exception.
                EnregistrerDTSMSADelegate del = (EnregistrerDTSMSADelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
				EnregistrerDTSMSAImplementationEndAsync(del.EndInvoke(ar));
            }
            else if(Layer == LayerEnum.Proxy)
            {
                // Proxy collection uses the relay's save delegate type, because the relay started
                // the call.
                AlteTra.Velnefen.Main.PaieRelay.DeclarationMSAManagerEnregistrerDTSMSADelegate del = (AlteTra.Velnefen.Main.PaieRelay.DeclarationMSAManagerEnregistrerDTSMSADelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
				EnregistrerDTSMSAImplementationEndAsync(del.EndInvoke(ar));                
            }
        }

        #endregion EnregistrerDTSMSAAsync         
#endregion METHOD EnregistrerDTSMSA

#region METHOD DupliquerDTSMSA

        /// <summary>
        /// Duplication has only this synchronous form, with no isAsyncCall overload and no
        /// Begin/End pair. The new declaration's id comes back through the ref parameter, while the
        /// return value carries the messages.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        public UbiErrorContainer DupliquerDTSMSA(Guid idMSA, ref Guid idMsaDupliquee)
        {
            // RealVelnefen duplicates in this process. Other layers send the call to the relay.
            if (Layer == LayerEnum.RealVelnefen)
            {
                #region USER CODE
                // In-process duplication. idMsaDupliquee is written only when the helper produced
                // an id, so otherwise the caller's value stays as it was.
                return DupliquerDTSMSAImplementation(idMSA, ref idMsaDupliquee);
            }
            else
            {
				// The relay overload also takes the id by ref, so the caller's variable is the one
				// the relay call may update.
				return ProxyContext.Relay.GetSubRelay<PaieRelay>().DeclarationMSAManagerDupliquerDTSMSA(idMSA, ref idMsaDupliquee);
                #endregion USER CODE
            }
        }

        #endregion DupliquerDTSMSA

#region METHOD GetAllMSAs

        /// <summary>
        /// Method GetAllMSAs
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.IMSA> GetAllMSAs()
        {
            // Lists every MSA reached through the model's ColMSAProperty collection. The cast
            // expects GetAllInstances to return a UbiList of IMSA for this property, and any other
            // list type makes it throw InvalidCastException.
            return (UbiList<AlteTra.Model.DeclarationMSA.IMSA>) GetAllInstances(this.Model.ColMSAProperty);
        }

        /// <summary>
        /// Method GetAllMSAs
        /// </summary>
        public UbiList<IMSA> GetAllMSAs(SbfQueryContext queryContext)
        {
            // Same listing, resolved under the supplied SbfQueryContext. Each GetAll and filtered
            // Get method in this class has a context overload built the same way.
            return (UbiList<IMSA>) GetAllInstances(queryContext, this.Model.ColMSAProperty);
        }
        #endregion METHOD GetAllMSAs

#region METHOD GetMSAByPK

        /// <summary>
        /// Method GetMSAByPK
        /// </summary>		
        public AlteTra.Model.DeclarationMSA.IMSA GetMSAByPK(Guid instanceId)
        {
			// Primary-key lookup by instance id against MSAModel. GetMsa relies on a null result
			// for an unknown id and turns it into the error that the business operations report.
			return (AlteTra.Model.DeclarationMSA.IMSA)GetInstanceFromPK(this.Model.MSAModel, instanceId);
        }
        #endregion METHOD GetMSAByPK

#region METHOD GetMSAs

        /// <summary>
        /// Method GetMSAs
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.IMSA> GetMSAs(string suchThat, string distinctOn, string sortedBy)
        {
            // suchThat, distinctOn and sortedBy are passed straight to GetAllInstances as strings,
            // with no checks here. Their syntax, and what an empty or null value means, are
            // settled by that call.
            return (UbiList<AlteTra.Model.DeclarationMSA.IMSA>) GetAllInstances(this.Model.ColMSAProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Method GetMSAs
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.IMSA> GetMSAs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.IMSA>) GetAllInstances(queryContext, this.Model.ColMSAProperty, suchThat, distinctOn, sortedBy);
        }
        #endregion METHOD GetMSAs

#region METHOD GetAllLigneMSAAncetres

        /// <summary>
        /// Method GetAllLigneMSAAncetres
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAAncetre> GetAllLigneMSAAncetres()
        {
            // Ancestor lines are listed from ColLigneMSAAncetreProperty, the collection that also
            // holds the LignesMSAAncetre deleted along with a declaration.
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAAncetre>) GetAllInstances(this.Model.ColLigneMSAAncetreProperty);
        }

        /// <summary>
        /// Method GetAllLigneMSAAncetres
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAAncetre> GetAllLigneMSAAncetres(SbfQueryContext queryContext)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAAncetre>) GetAllInstances(queryContext, this.Model.ColLigneMSAAncetreProperty);
        }
        #endregion METHOD GetAllLigneMSAAncetres

#region METHOD GetLigneMSAAncetreByPK

        /// <summary>
        /// Method GetLigneMSAAncetreByPK
        /// </summary>		
        public AlteTra.Model.DeclarationMSA.ILigneMSAAncetre GetLigneMSAAncetreByPK(Guid instanceId)
        {
			// Primary-key lookup against LigneMSAAncetreModel, cast to ILigneMSAAncetre.
			return (AlteTra.Model.DeclarationMSA.ILigneMSAAncetre)GetInstanceFromPK(this.Model.LigneMSAAncetreModel, instanceId);
        }
        #endregion METHOD GetLigneMSAAncetreByPK

#region METHOD GetLigneMSAAncetres

        /// <summary>
        /// Method GetLigneMSAAncetres
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAAncetre> GetLigneMSAAncetres(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAAncetre>) GetAllInstances(this.Model.ColLigneMSAAncetreProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Method GetLigneMSAAncetres
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAAncetre> GetLigneMSAAncetres(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAAncetre>) GetAllInstances(queryContext, this.Model.ColLigneMSAAncetreProperty, suchThat, distinctOn, sortedBy);
        }
        #endregion METHOD GetLigneMSAAncetres

#region METHOD GetAllLigneMSAEntreprises

        /// <summary>
        /// Method GetAllLigneMSAEntreprises
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAEntreprise> GetAllLigneMSAEntreprises()
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAEntreprise>) GetAllInstances(this.Model.ColLigneMSAEntrepriseProperty);
        }

        /// <summary>
        /// Method GetAllLigneMSAEntreprises
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAEntreprise> GetAllLigneMSAEntreprises(SbfQueryContext queryContext)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAEntreprise>) GetAllInstances(queryContext, this.Model.ColLigneMSAEntrepriseProperty);
        }
        #endregion METHOD GetAllLigneMSAEntreprises

#region METHOD GetLigneMSAEntrepriseByPK

        /// <summary>
        /// Method GetLigneMSAEntrepriseByPK
        /// </summary>		
        public AlteTra.Model.DeclarationMSA.ILigneMSAEntreprise GetLigneMSAEntrepriseByPK(Guid instanceId)
        {
			return (AlteTra.Model.DeclarationMSA.ILigneMSAEntreprise)GetInstanceFromPK(this.Model.LigneMSAEntrepriseModel, instanceId);
        }
        #endregion METHOD GetLigneMSAEntrepriseByPK

#region METHOD GetLigneMSAEntreprises

        /// <summary>
        /// Method GetLigneMSAEntreprises
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAEntreprise> GetLigneMSAEntreprises(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAEntreprise>) GetAllInstances(this.Model.ColLigneMSAEntrepriseProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Method GetLigneMSAEntreprises
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAEntreprise> GetLigneMSAEntreprises(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAEntreprise>) GetAllInstances(queryContext, this.Model.ColLigneMSAEntrepriseProperty, suchThat, distinctOn, sortedBy);
        }
        #endregion METHOD GetLigneMSAEntreprises

#region METHOD GetAllLigneMSASituationDatesActivites

        /// <summary>
        /// Method GetAllLigneMSASituationDatesActivites
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationDatesActivite> GetAllLigneMSASituationDatesActivites()
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationDatesActivite>) GetAllInstances(this.Model.ColLigneMSASituationDatesActiviteProperty);
        }

        /// <summary>
        /// Method GetAllLigneMSASituationDatesActivites
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationDatesActivite> GetAllLigneMSASituationDatesActivites(SbfQueryContext queryContext)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationDatesActivite>) GetAllInstances(queryContext, this.Model.ColLigneMSASituationDatesActiviteProperty);
        }
        #endregion METHOD GetAllLigneMSASituationDatesActivites

#region METHOD GetLigneMSASituationDatesActiviteByPK

        /// <summary>
        /// Method GetLigneMSASituationDatesActiviteByPK
        /// </summary>		
        public AlteTra.Model.DeclarationMSA.ILigneMSASituationDatesActivite GetLigneMSASituationDatesActiviteByPK(Guid instanceId)
        {
			return (AlteTra.Model.DeclarationMSA.ILigneMSASituationDatesActivite)GetInstanceFromPK(this.Model.LigneMSASituationDatesActiviteModel, instanceId);
        }
        #endregion METHOD GetLigneMSASituationDatesActiviteByPK

#region METHOD GetLigneMSASituationDatesActivites

        /// <summary>
        /// Method GetLigneMSASituationDatesActivites
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationDatesActivite> GetLigneMSASituationDatesActivites(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationDatesActivite>) GetAllInstances(this.Model.ColLigneMSASituationDatesActiviteProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Method GetLigneMSASituationDatesActivites
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationDatesActivite> GetLigneMSASituationDatesActivites(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationDatesActivite>) GetAllInstances(queryContext, this.Model.ColLigneMSASituationDatesActiviteProperty, suchThat, distinctOn, sortedBy);
        }
        #endregion METHOD GetLigneMSASituationDatesActivites

#region METHOD GetAllLigneMSASituationSuspensionContrats

        /// <summary>
        /// Method GetAllLigneMSASituationSuspensionContrats
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationSuspensionContrat> GetAllLigneMSASituationSuspensionContrats()
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationSuspensionContrat>) GetAllInstances(this.Model.ColLigneMSASituationSuspensionContratProperty);
        }

        /// <summary>
        /// Method GetAllLigneMSASituationSuspensionContrats
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationSuspensionContrat> GetAllLigneMSASituationSuspensionContrats(SbfQueryContext queryContext)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationSuspensionContrat>) GetAllInstances(queryContext, this.Model.ColLigneMSASituationSuspensionContratProperty);
        }
        #endregion METHOD GetAllLigneMSASituationSuspensionContrats

#region METHOD GetLigneMSASituationSuspensionContratByPK

        /// <summary>
        /// Method GetLigneMSASituationSuspensionContratByPK
        /// </summary>		
        public AlteTra.Model.DeclarationMSA.ILigneMSASituationSuspensionContrat GetLigneMSASituationSuspensionContratByPK(Guid instanceId)
        {
			return (AlteTra.Model.DeclarationMSA.ILigneMSASituationSuspensionContrat)GetInstanceFromPK(this.Model.LigneMSASituationSuspensionContratModel, instanceId);
        }
        #endregion METHOD GetLigneMSASituationSuspensionContratByPK

#region METHOD GetLigneMSASituationSuspensionContrats

        /// <summary>
        /// Method GetLigneMSASituationSuspensionContrats
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationSuspensionContrat> GetLigneMSASituationSuspensionContrats(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationSuspensionContrat>) GetAllInstances(this.Model.ColLigneMSASituationSuspensionContratProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Method GetLigneMSASituationSuspensionContrats
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationSuspensionContrat> GetLigneMSASituationSuspensionContrats(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationSuspensionContrat>) GetAllInstances(queryContext, this.Model.ColLigneMSASituationSuspensionContratProperty, suchThat, distinctOn, sortedBy);
        }
        #endregion METHOD GetLigneMSASituationSuspensionContrats

#region METHOD GetAllLigneMSASituationEltsContrats

        /// <summary>
        /// Method GetAllLigneMSASituationEltsContrats
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsContrat> GetAllLigneMSASituationEltsContrats()
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsContrat>) GetAllInstances(this.Model.ColLigneMSASituationEltsContratProperty);
        }

        /// <summary>
        /// Method GetAllLigneMSASituationEltsContrats
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsContrat> GetAllLigneMSASituationEltsContrats(SbfQueryContext queryContext)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsContrat>) GetAllInstances(queryContext, this.Model.ColLigneMSASituationEltsContratProperty);
        }
        #endregion METHOD GetAllLigneMSASituationEltsContrats

#region METHOD GetLigneMSASituationEltsContratByPK

        /// <summary>
        /// Method GetLigneMSASituationEltsContratByPK
        /// </summary>		
        public AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsContrat GetLigneMSASituationEltsContratByPK(Guid instanceId)
        {
			return (AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsContrat)GetInstanceFromPK(this.Model.LigneMSASituationEltsContratModel, instanceId);
        }
        #endregion METHOD GetLigneMSASituationEltsContratByPK

#region METHOD GetLigneMSASituationEltsContrats

        /// <summary>
        /// Method GetLigneMSASituationEltsContrats
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsContrat> GetLigneMSASituationEltsContrats(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsContrat>) GetAllInstances(this.Model.ColLigneMSASituationEltsContratProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Method GetLigneMSASituationEltsContrats
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsContrat> GetLigneMSASituationEltsContrats(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsContrat>) GetAllInstances(queryContext, this.Model.ColLigneMSASituationEltsContratProperty, suchThat, distinctOn, sortedBy);
        }
        #endregion METHOD GetLigneMSASituationEltsContrats

#region METHOD GetAllLigneMSAElementComplementaires

        /// <summary>
        /// Method GetAllLigneMSAElementComplementaires
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsComplementaires> GetAllLigneMSAElementComplementaires()
        {
            // Despite the ElementComplementaires wording, this reads
            // ColLigneMSASituationEltsComplementairesProperty, the entity that
            // CreateLigneMSASituationEltsComplementaires creates.
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsComplementaires>) GetAllInstances(this.Model.ColLigneMSASituationEltsComplementairesProperty);
        }

        /// <summary>
        /// Method GetAllLigneMSAElementComplementaires
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsComplementaires> GetAllLigneMSAElementComplementaires(SbfQueryContext queryContext)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsComplementaires>) GetAllInstances(queryContext, this.Model.ColLigneMSASituationEltsComplementairesProperty);
        }
        #endregion METHOD GetAllLigneMSAElementComplementaires

#region METHOD GetLigneMSAElementComplementaireByPK

        /// <summary>
        /// Method GetLigneMSAElementComplementaireByPK
        /// </summary>		
        public AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsComplementaires GetLigneMSAElementComplementaireByPK(Guid instanceId)
        {
			// A primary-key lookup against LigneMSASituationEltsComplementairesModel, under the
			// ElementComplementaire name.
			return (AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsComplementaires)GetInstanceFromPK(this.Model.LigneMSASituationEltsComplementairesModel, instanceId);
        }
        #endregion METHOD GetLigneMSAElementComplementaireByPK

#region METHOD GetLigneMSAElementComplementaires

        /// <summary>
        /// Method GetLigneMSAElementComplementaires
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsComplementaires> GetLigneMSAElementComplementaires(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsComplementaires>) GetAllInstances(this.Model.ColLigneMSASituationEltsComplementairesProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Method GetLigneMSAElementComplementaires
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsComplementaires> GetLigneMSAElementComplementaires(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsComplementaires>) GetAllInstances(queryContext, this.Model.ColLigneMSASituationEltsComplementairesProperty, suchThat, distinctOn, sortedBy);
        }
        #endregion METHOD GetLigneMSAElementComplementaires

#region METHOD GetAllLigneMSARemunerationSalaires1s

        /// <summary>
        /// Method GetAllLigneMSARemunerationSalaires1s
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires1> GetAllLigneMSARemunerationSalaires1s()
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires1>) GetAllInstances(this.Model.ColLigneMSARemunerationSalaires1Property);
        }

        /// <summary>
        /// Method GetAllLigneMSARemunerationSalaires1s
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires1> GetAllLigneMSARemunerationSalaires1s(SbfQueryContext queryContext)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires1>) GetAllInstances(queryContext, this.Model.ColLigneMSARemunerationSalaires1Property);
        }
        #endregion METHOD GetAllLigneMSARemunerationSalaires1s

#region METHOD GetLigneMSARemunerationSalaires1ByPK

        /// <summary>
        /// Method GetLigneMSARemunerationSalaires1ByPK
        /// </summary>		
        public AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires1 GetLigneMSARemunerationSalaires1ByPK(Guid instanceId)
        {
			return (AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires1)GetInstanceFromPK(this.Model.LigneMSARemunerationSalaires1Model, instanceId);
        }
        #endregion METHOD GetLigneMSARemunerationSalaires1ByPK

#region METHOD GetLigneMSARemunerationSalaires1s

        /// <summary>
        /// Method GetLigneMSARemunerationSalaires1s
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires1> GetLigneMSARemunerationSalaires1s(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires1>) GetAllInstances(this.Model.ColLigneMSARemunerationSalaires1Property, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Method GetLigneMSARemunerationSalaires1s
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires1> GetLigneMSARemunerationSalaires1s(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires1>) GetAllInstances(queryContext, this.Model.ColLigneMSARemunerationSalaires1Property, suchThat, distinctOn, sortedBy);
        }
        #endregion METHOD GetLigneMSARemunerationSalaires1s

#region METHOD GetAllLigneMSARemunerationSalaires2s

        /// <summary>
        /// Method GetAllLigneMSARemunerationSalaires2s
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires2> GetAllLigneMSARemunerationSalaires2s()
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires2>) GetAllInstances(this.Model.ColLigneMSARemunerationSalaires2Property);
        }

        /// <summary>
        /// Method GetAllLigneMSARemunerationSalaires2s
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires2> GetAllLigneMSARemunerationSalaires2s(SbfQueryContext queryContext)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires2>) GetAllInstances(queryContext, this.Model.ColLigneMSARemunerationSalaires2Property);
        }
        #endregion METHOD GetAllLigneMSARemunerationSalaires2s

#region METHOD GetLigneMSARemunerationSalaires2ByPK

        /// <summary>
        /// Method GetLigneMSARemunerationSalaires2ByPK
        /// </summary>		
        public AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires2 GetLigneMSARemunerationSalaires2ByPK(Guid instanceId)
        {
			return (AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires2)GetInstanceFromPK(this.Model.LigneMSARemunerationSalaires2Model, instanceId);
        }
        #endregion METHOD GetLigneMSARemunerationSalaires2ByPK

#region METHOD GetLigneMSARemunerationSalaires2s

        /// <summary>
        /// Method GetLigneMSARemunerationSalaires2s
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires2> GetLigneMSARemunerationSalaires2s(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires2>) GetAllInstances(this.Model.ColLigneMSARemunerationSalaires2Property, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Method GetLigneMSARemunerationSalaires2s
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires2> GetLigneMSARemunerationSalaires2s(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires2>) GetAllInstances(queryContext, this.Model.ColLigneMSARemunerationSalaires2Property, suchThat, distinctOn, sortedBy);
        }
        #endregion METHOD GetLigneMSARemunerationSalaires2s

#region METHOD GetAllLigneMSAEtablissements

        /// <summary>
        /// Method GetAllLigneMSAEtablissements
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAEtablissement> GetAllLigneMSAEtablissements()
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAEtablissement>) GetAllInstances(this.Model.ColLigneMSAEtablissementProperty);
        }

        /// <summary>
        /// Method GetAllLigneMSAEtablissements
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAEtablissement> GetAllLigneMSAEtablissements(SbfQueryContext queryContext)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAEtablissement>) GetAllInstances(queryContext, this.Model.ColLigneMSAEtablissementProperty);
        }
        #endregion METHOD GetAllLigneMSAEtablissements

#region METHOD GetLigneMSAEtablissementByPK

        /// <summary>
        /// Method GetLigneMSAEtablissementByPK
        /// </summary>		
        public AlteTra.Model.DeclarationMSA.ILigneMSAEtablissement GetLigneMSAEtablissementByPK(Guid instanceId)
        {
			return (AlteTra.Model.DeclarationMSA.ILigneMSAEtablissement)GetInstanceFromPK(this.Model.LigneMSAEtablissementModel, instanceId);
        }
        #endregion METHOD GetLigneMSAEtablissementByPK

#region METHOD GetLigneMSAEtablissements

        /// <summary>
        /// Method GetLigneMSAEtablissements
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAEtablissement> GetLigneMSAEtablissements(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAEtablissement>) GetAllInstances(this.Model.ColLigneMSAEtablissementProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Method GetLigneMSAEtablissements
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAEtablissement> GetLigneMSAEtablissements(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAEtablissement>) GetAllInstances(queryContext, this.Model.ColLigneMSAEtablissementProperty, suchThat, distinctOn, sortedBy);
        }
        #endregion METHOD GetLigneMSAEtablissements

#region METHOD GetAllCalculMSAs

        /// <summary>
        /// Method GetAllCalculMSAs
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ICalculMSA> GetAllCalculMSAs()
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ICalculMSA>) GetAllInstances(this.Model.ColCalculMSAProperty);
        }

        /// <summary>
        /// Method GetAllCalculMSAs
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ICalculMSA> GetAllCalculMSAs(SbfQueryContext queryContext)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ICalculMSA>) GetAllInstances(queryContext, this.Model.ColCalculMSAProperty);
        }
        #endregion METHOD GetAllCalculMSAs

#region METHOD GetCalculMSAByPK

        /// <summary>
        /// Method GetCalculMSAByPK
        /// </summary>		
        public AlteTra.Model.DeclarationMSA.ICalculMSA GetCalculMSAByPK(Guid instanceId)
        {
			return (AlteTra.Model.DeclarationMSA.ICalculMSA)GetInstanceFromPK(this.Model.CalculMSAModel, instanceId);
        }
        #endregion METHOD GetCalculMSAByPK

#region METHOD GetCalculMSAs

        /// <summary>
        /// Method GetCalculMSAs
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ICalculMSA> GetCalculMSAs(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ICalculMSA>) GetAllInstances(this.Model.ColCalculMSAProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Method GetCalculMSAs
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ICalculMSA> GetCalculMSAs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ICalculMSA>) GetAllInstances(queryContext, this.Model.ColCalculMSAProperty, suchThat, distinctOn, sortedBy);
        }
        #endregion METHOD GetCalculMSAs

#region METHOD GetCalculMSABySK

        /// <summary>
        /// Method GetCalculMSABySK
        /// </summary>		
        public AlteTra.Model.DeclarationMSA.ICalculMSA GetCalculMSABySK(string code)
        {
			// Looks up a CalculMSA through the model's SecondaryKey index instead of its primary
			// key, using code as the key value.
			return (AlteTra.Model.DeclarationMSA.ICalculMSA)GetInstanceFromIndex(this.Model.CalculMSAModel.SecondaryKey, code);
        }
        #endregion METHOD GetCalculMSABySK

        /// <summary>
        /// Singleton instance of <see cref="IParametrageMSAEmetteur" />
        /// </summary>	
        public AlteTra.Model.DeclarationMSA.IParametrageMSAEmetteur ParametrageMSAEmetteur
        {
            // The single IParametrageMSAEmetteur held by this manager. The cache field goes by ref
            // to GetSingleton along with the collection property, and ReleaseMemory clears that
            // field.
            get { return GetSingleton(ref _parametrageMSAEmetteur, this.Model.ColParametrageMSAEmetteurProperty); }
        }
		
#region METHOD GetAllMSAEtablissements

        /// <summary>
        /// Method GetAllMSAEtablissements
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.IMSAEtablissement> GetAllMSAEtablissements()
        {
            // Lists the MSAEtablissement instances. Per declaration, the same entity is reached
            // through the MSAEtablissements collection that deletion and archiving use.
            return (UbiList<AlteTra.Model.DeclarationMSA.IMSAEtablissement>) GetAllInstances(this.Model.ColMSAEtablissementProperty);
        }

        /// <summary>
        /// Method GetAllMSAEtablissements
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.IMSAEtablissement> GetAllMSAEtablissements(SbfQueryContext queryContext)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.IMSAEtablissement>) GetAllInstances(queryContext, this.Model.ColMSAEtablissementProperty);
        }
        #endregion METHOD GetAllMSAEtablissements

#region METHOD GetMSAEtablissementByPK

        /// <summary>
        /// Method GetMSAEtablissementByPK
        /// </summary>		
        public AlteTra.Model.DeclarationMSA.IMSAEtablissement GetMSAEtablissementByPK(Guid instanceId)
        {
			return (AlteTra.Model.DeclarationMSA.IMSAEtablissement)GetInstanceFromPK(this.Model.MSAEtablissementModel, instanceId);
        }
        #endregion METHOD GetMSAEtablissementByPK

#region METHOD GetMSAEtablissements

        /// <summary>
        /// Method GetMSAEtablissements
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.IMSAEtablissement> GetMSAEtablissements(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.IMSAEtablissement>) GetAllInstances(this.Model.ColMSAEtablissementProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Method GetMSAEtablissements
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.IMSAEtablissement> GetMSAEtablissements(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.IMSAEtablissement>) GetAllInstances(queryContext, this.Model.ColMSAEtablissementProperty, suchThat, distinctOn, sortedBy);
        }
        #endregion METHOD GetMSAEtablissements

#region METHOD GetAllMSASalaries

        /// <summary>
        /// Method GetAllMSASalaries
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.IMSASalarie> GetAllMSASalaries()
        {
            // Lists the MSASalarie instances. Per declaration, these are the MSASalaries that
            // deletion removes before the declaration itself.
            return (UbiList<AlteTra.Model.DeclarationMSA.IMSASalarie>) GetAllInstances(this.Model.ColMSASalarieProperty);
        }

        /// <summary>
        /// Method GetAllMSASalaries
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.IMSASalarie> GetAllMSASalaries(SbfQueryContext queryContext)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.IMSASalarie>) GetAllInstances(queryContext, this.Model.ColMSASalarieProperty);
        }
        #endregion METHOD GetAllMSASalaries

#region METHOD GetMSASalarieByPK

        /// <summary>
        /// Method GetMSASalarieByPK
        /// </summary>		
        public AlteTra.Model.DeclarationMSA.IMSASalarie GetMSASalarieByPK(Guid instanceId)
        {
			return (AlteTra.Model.DeclarationMSA.IMSASalarie)GetInstanceFromPK(this.Model.MSASalarieModel, instanceId);
        }
        #endregion METHOD GetMSASalarieByPK

#region METHOD GetMSASalaries

        /// <summary>
        /// Method GetMSASalaries
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.IMSASalarie> GetMSASalaries(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.IMSASalarie>) GetAllInstances(this.Model.ColMSASalarieProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Method GetMSASalaries
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.IMSASalarie> GetMSASalaries(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.IMSASalarie>) GetAllInstances(queryContext, this.Model.ColMSASalarieProperty, suchThat, distinctOn, sortedBy);
        }
        #endregion METHOD GetMSASalaries

#region METHOD GetAllLigneMSAFacteursRisquePenibilite

        /// <summary>
        /// Method GetAllLigneMSAFacteursRisquePenibilite
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAFacteurRisquePenibilite> GetAllLigneMSAFacteursRisquePenibilite()
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAFacteurRisquePenibilite>) GetAllInstances(this.Model.ColLigneMSAFacteurRisquePenibiliteProperty);
        }

        /// <summary>
        /// Method GetAllLigneMSAFacteursRisquePenibilite
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAFacteurRisquePenibilite> GetAllLigneMSAFacteursRisquePenibilite(SbfQueryContext queryContext)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAFacteurRisquePenibilite>) GetAllInstances(queryContext, this.Model.ColLigneMSAFacteurRisquePenibiliteProperty);
        }
        #endregion METHOD GetAllLigneMSAFacteursRisquePenibilite

#region METHOD GetLigneMSAFacteurRisquePenibilite

        /// <summary>
        /// Method GetLigneMSAFacteurRisquePenibilite
        /// </summary>		
        public AlteTra.Model.DeclarationMSA.ILigneMSAFacteurRisquePenibilite GetLigneMSAFacteurRisquePenibilite(Guid instanceId)
        {
			// A primary-key lookup like the ByPK methods above, against
			// LigneMSAFacteurRisquePenibiliteModel, although its name has no ByPK suffix.
			return (AlteTra.Model.DeclarationMSA.ILigneMSAFacteurRisquePenibilite)GetInstanceFromPK(this.Model.LigneMSAFacteurRisquePenibiliteModel, instanceId);
        }
        #endregion METHOD GetLigneMSAFacteurRisquePenibilite

#region METHOD GetLigneMSAFacteursRisquePenibilites

        /// <summary>
        /// Method GetLigneMSAFacteursRisquePenibilites
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAFacteurRisquePenibilite> GetLigneMSAFacteursRisquePenibilites(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAFacteurRisquePenibilite>) GetAllInstances(this.Model.ColLigneMSAFacteurRisquePenibiliteProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Method GetLigneMSAFacteursRisquePenibilites
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAFacteurRisquePenibilite> GetLigneMSAFacteursRisquePenibilites(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSAFacteurRisquePenibilite>) GetAllInstances(queryContext, this.Model.ColLigneMSAFacteurRisquePenibiliteProperty, suchThat, distinctOn, sortedBy);
        }
        #endregion METHOD GetLigneMSAFacteursRisquePenibilites

#region METHOD GetAllLigneMSASalaries

        /// <summary>
        /// Method GetAllLigneMSASalaries
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASalarie> GetAllLigneMSASalaries()
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASalarie>) GetAllInstances(this.Model.ColLigneMSASalarieProperty);
        }

        /// <summary>
        /// Method GetAllLigneMSASalaries
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASalarie> GetAllLigneMSASalaries(SbfQueryContext queryContext)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASalarie>) GetAllInstances(queryContext, this.Model.ColLigneMSASalarieProperty);
        }
        #endregion METHOD GetAllLigneMSASalaries

#region METHOD GetLigneMSASalarie

        /// <summary>
        /// Method GetLigneMSASalarie
        /// </summary>		
        public AlteTra.Model.DeclarationMSA.ILigneMSASalarie GetLigneMSASalarie(Guid instanceId)
        {
			// Also a primary-key lookup, against LigneMSASalarieModel, despite the missing ByPK
			// suffix.
			return (AlteTra.Model.DeclarationMSA.ILigneMSASalarie)GetInstanceFromPK(this.Model.LigneMSASalarieModel, instanceId);
        }
        #endregion METHOD GetLigneMSASalarie

#region METHOD GetLigneMSASalaries

        /// <summary>
        /// Method GetLigneMSASalaries
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASalarie> GetLigneMSASalaries(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASalarie>) GetAllInstances(this.Model.ColLigneMSASalarieProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Method GetLigneMSASalaries
        /// </summary>        
        public UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASalarie> GetLigneMSASalaries(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<AlteTra.Model.DeclarationMSA.ILigneMSASalarie>) GetAllInstances(queryContext, this.Model.ColLigneMSASalarieProperty, suchThat, distinctOn, sortedBy);
        }
        #endregion METHOD GetLigneMSASalaries

#region METHOD CreateMSA

        /// <summary>
        /// Method CreateMSA
        /// </summary>
        public AlteTra.Model.DeclarationMSA.IMSA CreateMSA()
        {
        // Creates a new MSA from MSAModel through the base CreateInstance. Each Create method
        // below follows this pattern with its own sub-model and interface cast.
        return (AlteTra.Model.DeclarationMSA.IMSA)CreateInstance(this.Model.MSAModel);
        }
        #endregion METHOD CreateMSA
  
#region METHOD CreateLigneMSAEntreprise

        /// <summary>
        /// Method CreateLigneMSAEntreprise
        /// </summary>
        public AlteTra.Model.DeclarationMSA.ILigneMSAEntreprise CreateLigneMSAEntreprise()
        {
        return (AlteTra.Model.DeclarationMSA.ILigneMSAEntreprise)CreateInstance(this.Model.LigneMSAEntrepriseModel);
        }
        #endregion METHOD CreateLigneMSAEntreprise
  
#region METHOD CreateLigneMSASituationDatesActivite

        /// <summary>
        /// Method CreateLigneMSASituationDatesActivite
        /// </summary>
        public AlteTra.Model.DeclarationMSA.ILigneMSASituationDatesActivite CreateLigneMSASituationDatesActivite()
        {
        return (AlteTra.Model.DeclarationMSA.ILigneMSASituationDatesActivite)CreateInstance(this.Model.LigneMSASituationDatesActiviteModel);
        }
        #endregion METHOD CreateLigneMSASituationDatesActivite
  
#region METHOD CreateLigneMSASituationSuspensionContrat

        /// <summary>
        /// Method CreateLigneMSASituationSuspensionContrat
        /// </summary>
        public AlteTra.Model.DeclarationMSA.ILigneMSASituationSuspensionContrat CreateLigneMSASituationSuspensionContrat()
        {
        return (AlteTra.Model.DeclarationMSA.ILigneMSASituationSuspensionContrat)CreateInstance(this.Model.LigneMSASituationSuspensionContratModel);
        }
        #endregion METHOD CreateLigneMSASituationSuspensionContrat
  
#region METHOD CreateLigneMSASituationEltsContrat

        /// <summary>
        /// Method CreateLigneMSASituationEltsContrat
        /// </summary>
        public AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsContrat CreateLigneMSASituationEltsContrat()
        {
        return (AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsContrat)CreateInstance(this.Model.LigneMSASituationEltsContratModel);
        }
        #endregion METHOD CreateLigneMSASituationEltsContrat
  
#region METHOD CreateLigneMSASituationEltsComplementaires

        /// <summary>
        /// Method CreateLigneMSASituationEltsComplementaires
        /// </summary>
        public AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsComplementaires CreateLigneMSASituationEltsComplementaires()
        {
        return (AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsComplementaires)CreateInstance(this.Model.LigneMSASituationEltsComplementairesModel);
        }
        #endregion METHOD CreateLigneMSASituationEltsComplementaires
  
#region METHOD CreateLigneMSARemunerationSalaires1

        /// <summary>
        /// Method CreateLigneMSARemunerationSalaires1
        /// </summary>
        public AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires1 CreateLigneMSARemunerationSalaires1()
        {
        return (AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires1)CreateInstance(this.Model.LigneMSARemunerationSalaires1Model);
        }
        #endregion METHOD CreateLigneMSARemunerationSalaires1
  
#region METHOD CreateLigneMSARemunerationSalaires2

        /// <summary>
        /// Method CreateLigneMSARemunerationSalaires2
        /// </summary>
        public AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires2 CreateLigneMSARemunerationSalaires2()
        {
        return (AlteTra.Model.DeclarationMSA.ILigneMSARemunerationSalaires2)CreateInstance(this.Model.LigneMSARemunerationSalaires2Model);
        }
        #endregion METHOD CreateLigneMSARemunerationSalaires2
  
#region METHOD CreateLigneMSAEtablissement

        /// <summary>
        /// Method CreateLigneMSAEtablissement
        /// </summary>
        public AlteTra.Model.DeclarationMSA.ILigneMSAEtablissement CreateLigneMSAEtablissement()
        {
        return (AlteTra.Model.DeclarationMSA.ILigneMSAEtablissement)CreateInstance(this.Model.LigneMSAEtablissementModel);
        }
        #endregion METHOD CreateLigneMSAEtablissement
  
#region METHOD CreateCalculMSA

        /// <summary>
        /// Method CreateCalculMSA
        /// </summary>
        public AlteTra.Model.DeclarationMSA.ICalculMSA CreateCalculMSA()
        {
        return (AlteTra.Model.DeclarationMSA.ICalculMSA)CreateInstance(this.Model.CalculMSAModel);
        }
        #endregion METHOD CreateCalculMSA
  
#region METHOD CreateParametrageMSAEmetteur

        /// <summary>
        /// Method CreateParametrageMSAEmetteur
        /// </summary>
        public AlteTra.Model.DeclarationMSA.IParametrageMSAEmetteur CreateParametrageMSAEmetteur()
        {
        // Creates a settings instance directly. The ParametrageMSAEmetteur property above reads
        // the single instance from its collection instead.
        return (AlteTra.Model.DeclarationMSA.IParametrageMSAEmetteur)CreateInstance(this.Model.ParametrageMSAEmetteurModel);
        }
        #endregion METHOD CreateParametrageMSAEmetteur
  
#region METHOD CreateMSAEtablissement

        /// <summary>
        /// Method CreateMSAEtablissement
        /// </summary>
        public AlteTra.Model.DeclarationMSA.IMSAEtablissement CreateMSAEtablissement()
        {
        return (AlteTra.Model.DeclarationMSA.IMSAEtablissement)CreateInstance(this.Model.MSAEtablissementModel);
        }
        #endregion METHOD CreateMSAEtablissement
  
#region METHOD CreateMSASalarie

        /// <summary>
        /// Method CreateMSASalarie
        /// </summary>
        public AlteTra.Model.DeclarationMSA.IMSASalarie CreateMSASalarie()
        {
        return (AlteTra.Model.DeclarationMSA.IMSASalarie)CreateInstance(this.Model.MSASalarieModel);
        }
        #endregion METHOD CreateMSASalarie
  
#region METHOD CreateLigneMSAFacteurRisquePenibilite

        /// <summary>
        /// Method CreateLigneMSAFacteurRisquePenibilite
        /// </summary>
        public AlteTra.Model.DeclarationMSA.ILigneMSAFacteurRisquePenibilite CreateLigneMSAFacteurRisquePenibilite()
        {
        return (AlteTra.Model.DeclarationMSA.ILigneMSAFacteurRisquePenibilite)CreateInstance(this.Model.LigneMSAFacteurRisquePenibiliteModel);
        }
        #endregion METHOD CreateLigneMSAFacteurRisquePenibilite
        
        /// <summary>
        /// SubManager
        /// </summary>
        private AlteTra.Model.DeclarationMSA.DeclarationMSAManagerModel Model
        {
            // Typed view of this manager's factory, and every lookup, query and create method goes
            // through it. Factory.NewInstance builds the manager with that Factory, a
            // DeclarationMSAManagerModel subclass, as its model.
            get { return (AlteTra.Model.DeclarationMSA.DeclarationMSAManagerModel)GetFactory(); }
        }
        #endregion PUBLIC BTBUSINESSMETHODS

        #region INTERNAL BTBUSINESSMETHODS

        #region METHOD ReleaseMemory

        /// <summary>
        /// Method ReleaseMemory
        /// </summary>
        public override void ReleaseMemory()
        {
            // Lets the base class release its own state first, then drops the cached emetteur
            // settings so that the next read of ParametrageMSAEmetteur goes back through
            // GetSingleton.
            base.ReleaseMemory();

            _parametrageMSAEmetteur = null;
        }
        #endregion METHOD ReleaseMemory
        #endregion INTERNAL BTBUSINESSMETHODS

        #region INTERNAL METHODS

        #region METHOD ConstructorUserCode

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Valider les arguments des méthodes publiques", Justification = "Generated code.")]
        private void ConstructorUserCode()
        {
            #region USER CODE

            #region CUSTOM_INSTRUCTIONS_FOR_DeclarationMSAManagerObject_Constructor_WHICH_WILL_NOT_BE_DELETED
            
            #endregion CUSTOM_INSTRUCTIONS_FOR_DeclarationMSAManagerObject_Constructor_WHICH_WILL_NOT_BE_DELETED

            #endregion USER CODE
        }
        #endregion METHOD ConstructorUserCode
        
#region METHOD GetMsa
        
        /// <summary>
        /// <para>Method GetMsa.</para>
        /// </summary>
        /// <param name="idMSA"></param>
        /// <param name="errorContainer"></param>
        /// <returns></returns>
        private AlteTra.Model.DeclarationMSA.IMSA GetMsa(Guid idMSA, UbiErrorContainer errorContainer)
        {
            // Resolves the declaration by primary key. A missing one adds an error to the caller's
            // container and returns null, so callers only need to test the returned reference
            // before using it.
            AlteTra.Model.DeclarationMSA.IMSA msa = this.GetMSAByPK(idMSA);
            if (msa == null)
            {
                errorContainer.AddError("La déclaration n'existe plus.");
                return null;
            }
            return msa;
        }
#endregion METHOD GetMsa
        
#region METHOD ChargerDTSMSAImplementation
        
        /// <summary>
        /// <para>Method ChargerDTSMSAImplementation.</para>
        /// </summary>
        /// <param name="idMSA"></param>
        /// <param name="asyncProgress"></param>
        /// <param name="isAsyncCall"></param>
        /// <returns></returns>
        private AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync ChargerDTSMSAImplementation(Guid idMSA, Byte asyncProgress, bool isAsyncCall)
        {
            // Holds every message of the load. It is created before the try so that the finally
            // block can still wrap it after an exception.
            UbiErrorContainer errorContainer = new UbiErrorContainer();
            // Stays null unless ChargerMSA assigns it, so a missing MSA still produces a result
            // object, only without a declaration.
            AlteTra.Model.DeclarationMSA.DeclarationDtsMsa declarationDtsMsa = null;
            try
            {
                // Progress reporting is opened first. Every exit from this method, exceptions
                // included, then reaches Traitement_Finalise in the finally block.
                AlteTra.Model.Main.PaieOutils.AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

                AlteTra.Model.DeclarationMSA.IMSA msa = GetMsa(idMSA, errorContainer);
                if (msa != null)
                {
                    // Assigns the declaration returned by ChargerMSA, which receives the MSA, the
                    // main manager, the container and the progress flag.
                    declarationDtsMsa = AlteTra.Model.DeclarationMSA.MSAPaieHelper.ChargerMSA(msa, MainManager, errorContainer, asyncProgress);
                }

                // The returned ResultatAsync pairs the container with the declaration. The finally
                // block builds a second one from the same two values for Traitement_Finalise.
                return AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync.ChargerMSA_SetResult(errorContainer, declarationDtsMsa);
            }
            catch (Exception exc)
            {
                // Any exception is reported under the label for the DTS-MSA load, and the caller
                // receives null. The finally block still runs afterwards.
                AlteTra.Model.Main.PaieOutils.AffichageProgression.Traitement_Exception(isAsyncCall, "Chargement Déclaration DTS-MSA", exc);
                return null;
            }
            finally
            {
                // Runs on success and failure alike. It receives a result built from whatever the
                // container and the declaration hold at that moment, which after an exception may
                // be a partly filled container and a null declaration.
                AlteTra.Model.Main.PaieOutils.AffichageProgression.Traitement_Finalise(isAsyncCall, AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync.ChargerMSA_SetResult(errorContainer, declarationDtsMsa));
            }
        }
#endregion METHOD ChargerDTSMSAImplementation
        
#region METHOD ChargerDTSMSAImplementationEndAsync
        
        /// <summary>
        /// <para>Method ChargerDTSMSAImplementationEndAsync.</para>
        /// </summary>
        /// <param name="result"></param>
        private void ChargerDTSMSAImplementationEndAsync(AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync result)
        {
        }
#endregion METHOD ChargerDTSMSAImplementationEndAsync
        
#region METHOD AddDeletedStatementInformation
        
        /// <summary>
        /// Adds an information line that names the deleted declaration by its period. archivage
        /// selects the wording that also says the declaration was archived.
        /// </summary>
        private void AddDeletedStatementInformation(UbiErrorContainer errors, AlteTra.Model.DeclarationMSA.IMSA dtsMSA, bool archivage)
        {
            var message = archivage ? "DTS-MSA {0}/{1}/{2}-{3}/{4}/{5} supprimée et archivée" : "DTS-MSA {0}/{1}/{2}-{3}/{4}/{5} supprimée";
            // Day and month are left-padded to two digits, and the year is printed without
            // padding. For a start of day 5, month 3 and an end of day 30, month 6, the text shows
            // 05/03/ and the year, a dash, then 30/06/ and the year.
            errors.AddInformation(string.Format(message
                , dtsMSA.DateDebut.Day.ToString().PadLeft(2, '0')
                , dtsMSA.DateDebut.Month.ToString().PadLeft(2, '0')
                , dtsMSA.DateDebut.Year.ToString()
                , dtsMSA.DateFin.Day.ToString().PadLeft(2, '0')
                , dtsMSA.DateFin.Month.ToString().PadLeft(2, '0')
                , dtsMSA.DateFin.Year.ToString()));
        }
#endregion METHOD AddDeletedStatementInformation        

#region METHOD SupprimerDTSMSAsImplementation
        
        private UbiErrorContainer SupprimerDTSMSAsImplementation(List<Guid> idsMSA, AlteTra.Model.Main.PaieOutils.InfosLogicielPaie infosLogicielPaie, Guid idClient, Byte asyncProgress, bool isAsyncCall)
        {
            // Created before the try so that the finally block always has a container to pass to
            // Traitement_Finalise, even when an exception is caught.
            var errorContainer = new UbiErrorContainer();

            try
            {
                AlteTra.Model.Main.PaieOutils.AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

                // Refusals for declarations whose deletion is not authorised are kept apart here
                // and appended only after the closing information line.
                var errorsWithBlockedStatement = new List<UbiError>();
                // Set only when more than one id was requested. With a single id, the lock message
                // goes straight into the container as an error instead.
                var atLeastOneBlockedStatement = false;
                // Counts processed ids for the progress text. It advances only inside the progress
                // branch.
                var currentStatementNb = 0;
                // idsMSA must not be null: a null list throws here, the catch reports it and the
                // method returns null. An empty list skips the loop and both information lines,
                // and returns an empty container.
                var count = idsMSA.Count;

                // Informations de début :
                if (count > 0)
                {
                    // The opening and closing information lines are written only when the list has
                    // at least one id.
                    errorContainer.AddInformation("Début de suppression des déclarations DTS-MSA...");
                }

                foreach (var idMSA in idsMSA)
                {
                    // Progress is published only when asyncProgress is 1 and more than one
                    // declaration is requested. With count = 3, the three passes show 1/3, 2/3 and
                    // 3/3 with percentages 33, 66 and 100, because Decimal.Divide keeps the
                    // fraction and Math.Truncate drops the decimals.
                    if (asyncProgress == 1 && count > 1)
                    // Edition progression
                    {
                        currentStatementNb++;

                        string infosProgression = string.Format("Déclaration {0}/{1} ...",
                            currentStatementNb, count);
                        int percentProgression = (int)Math.Truncate((Decimal.Divide(currentStatementNb, count) * 100));

                        // The progress text and percentage go to AffichageProgression with the
                        // same asyncProgress flag that was tested above.
                        AlteTra.Model.Main.PaieOutils.AffichageProgression.Progression_SetInfosAvancement(asyncProgress, infosProgression, percentProgression);
                    }

                    // Blocage poste :
                    using (var blocage = AlteTra.Model.Declarations.DeclarationsHelper.Blocage.NewBlocagePosteServeur(AlteTra.Model.Declarations.TypeTraitementPourBlocageEnum.TraitementSuppressionDtsMsa, idMSA, idClient, this.MainManager))
                    {
                        // The server-side lock is taken per declaration and disposed when the
                        // using block ends, including through continue. A failed lock skips that
                        // id: with several ids it is only flagged, while with a single id the
                        // lock's message is recorded as an error.
                        if (!blocage.OK)
                        {
                            if (count > 1)
                                atLeastOneBlockedStatement = true;
                            else
                                errorContainer.AddError(blocage.Message);

                            continue;
                        }

                        // The declaration is read through MainManager's DeclarationMSAManager. An
                        // id that no longer resolves is passed over with no message.
                        var dtsMSA = MainManager.DeclarationMSAManager.GetMSAByPK(idMSA);

                        if (dtsMSA != null)
                        {
                            // The archiving permission lives in the Orchestra administration
                            // settings. This code reaches them only when MainManager is a
                            // PaieMainManagerObject.
                            var paramOrchestraMainManager = this.MainManager as PaieMainManagerObject != null
                                ? (this.MainManager as PaieMainManagerObject).PaieOrchestraMainManager
                                : null;

                            // When there is no Orchestra main manager, the null-conditional makes
                            // the whole expression null and the ?? turns it into false, so
                            // archiving is treated as not allowed.
                            var autorisationArchivage = paramOrchestraMainManager?.AdministrationManager.ParametrageOrchestra.AutoriserArchivage ?? false;

                            // GetSuppressionAutorisee decides from the status, the archiving
                            // permission and the end date whether deletion may go ahead. A refusal
                            // records an error naming the declaration, which is collected for the
                            // end of the run.
                            if (AlteTra.Model.DeclarationMSA.MSAListeHelper.VueMSA.GetSuppressionAutorisee(dtsMSA.Statut, autorisationArchivage, dtsMSA.DateFin))
                            {
                                // The archive record, the child deletions and the declaration's
                                // own deletion share one transaction scope, which is committed
                                // only at the end of this block.
                                using (var transactionScop = new UbiTransactionScope(this.MainManager))
                                {
                                    // Whether to archive is decided separately from the permission
                                    // check. GetDeclarationAArchiver is given whether the status
                                    // is Envoyee, the archiving permission and the end date.
                                    if (AlteTra.Model.Declarations.DeclarationsHelper.GetDeclarationAArchiver(dtsMSA.Statut == AlteTra.Model.DeclarationMSA.StatutMSA.Envoyee, autorisationArchivage, dtsMSA.DateFin))
                                    {
                                        // If archiving reports any error, the declaration is kept.
                                        // The error is recorded, and continue leaves the block
                                        // before any delete or Commit runs for this id.
                                        var erreursArchivage = ArchiverMSA(dtsMSA.InstanceId, infosLogicielPaie);
                                        if (erreursArchivage.ErrorCount > 0)
                                        {
                                            errorContainer.AddError($"La déclaration \"{dtsMSA.Libelle}\" n'a pas pu être archivée, elle n'a pas été supprimée.");
                                            continue;
                                        }
                                        // The information line is added before the deletes run and
                                        // before Commit.
                                        AddDeletedStatementInformation(errorContainer, dtsMSA, true);
                                    }
                                    else
                                        AddDeletedStatementInformation(errorContainer, dtsMSA, false);

                                    // Child collections are deleted before the declaration itself:
                                    // establishments first, then employees, then the ancestor
                                    // lines.
                                    dtsMSA.MSAEtablissements.Delete();
                                    dtsMSA.MSASalaries.Delete();
                                    dtsMSA.LignesMSAAncetre.Delete();

                                    dtsMSA.Delete();

                                    // Commit receives the run's container, so any message it adds
                                    // appears among the run's messages. The second argument is
                                    // passed as true.
                                    transactionScop.Commit(errorContainer, true);
                                }
                            }
                            else
                            {
                                // Built with Error severity, null for the two middle arguments,
                                // and a message naming the declaration's Libelle.
                                var errorStatementWithdrawal = new UbiError(UbiError.SeverityEnum.Error, null, null,
                                    $"La déclaration \"{dtsMSA.Libelle}\" est envoyée, elle ne peut être supprimée.");

                                errorsWithBlockedStatement.Add(errorStatementWithdrawal);
                            }
                        }
                    }
                }

                // Informations de fin :
                if (count > 0)
                {
                    // Written after the loop, so it comes after every per-declaration information
                    // line and error added during the loop.
                    errorContainer.AddInformation("Fin de suppression des déclarations DTS-MSA...");
                }

                // Refusals collected during the loop are added here, after the closing line, so
                // they appear at the end of the messages.
                foreach (var error in errorsWithBlockedStatement)
                {
                    errorContainer.Add(error);
                }

                // The general notice about declarations locked by other users is added only when
                // no other error was recorded. Example with three ids: one locked and one refused
                // gives ErrorCount 1 once the refusal is appended, so the notice is skipped. If
                // only the lock happened, ErrorCount is 0 and the notice is added.
                if (errorContainer.ErrorCount == 0 & atLeastOneBlockedStatement)
                {
                    errorContainer.AddError("Les déclarations bloquées par d'autres utilisateurs n'ont pas été supprimées.");
                }

                // The caller receives the container with its information lines and errors. Null is
                // returned only from the catch.
                return errorContainer;
            }
            catch (Exception exc)
            {
                // Exceptions are reported under the deletion label and the caller gets null. Each
                // earlier declaration was handled in its own transaction scope before this point.
                AlteTra.Model.Main.PaieOutils.AffichageProgression.Traitement_Exception(isAsyncCall, "Suppression DTS-MSA", exc);
                return null;
            }
            finally
            {
                // Always called with the container as it stands at that point, even when the
                // caller receives null.
                AlteTra.Model.Main.PaieOutils.AffichageProgression.Traitement_Finalise(isAsyncCall, errorContainer);
            }
        }
#endregion METHOD SupprimerDTSMSAsImplementation
        
#region METHOD SupprimerDTSMSAsImplementationEndAsync
        
        private void SupprimerDTSMSAsImplementationEndAsync(UbiErrorContainer result)
        {
        }
#endregion METHOD SupprimerDTSMSAsImplementationEndAsync
        
#region METHOD ArchiverMSA
        
        /// <summary>
        /// Builds a declaration archive record from an MSA and returns a container. The deletion
        /// loop deletes the declaration only when this container's error count is zero.
        /// </summary>
        private UbiErrorContainer ArchiverMSA(Guid idMSA, AlteTra.Model.Main.PaieOutils.InfosLogicielPaie infoLogicielPaie)
        {
            var container = new UbiErrorContainer();

            // On a MySql database dialect no archive is built and an empty container is returned,
            // so the caller sees no error and goes on to delete the declaration.
            if (PaieCacheContainer.GetTypeSGBD(Valdera.Kernel.Meta.UbiCache.DatabaseDialect) == AlteTra.Orchestra.Model.Administration.TypeSGBD.MySql)
            {
                return container;
            }

            // The MSA is read again by id. An unknown id leaves the container empty, which the
            // caller also treats as success.
            var msa = this.MainManager.DeclarationMSAManager.GetMSAByPK(idMSA);

            if (msa != null)
            {
                // voletsTraites stays empty unless an establishment is found below. Its value ends
                // up in DesignationObjetPaie.
                var voletsTraites = string.Empty;
                var infoLibreDeclaration = string.Empty;
                //FLUX DTS
                var fluxDstXmlTemporaire = AlteTra.Model.DeclarationMSA.MSAPaieHelper.GetFluxEnvoi(msa, this.MainManager,
                    null, true, container);

                // The archive takes its declaration date from the MSA's end date and its send date
                // from the MSA's send date.
                var declarationArchive = this.MainManager.DeclarationsManager.CreateDeclarationArchive();
                declarationArchive.DateDeclaration = msa.DateFin;
                declarationArchive.DateArchivage = new Valdera.Kernel.DateTime.UbiDate();
                declarationArchive.DateEnvoi = msa.DateEnvoi;

                // The flux comes from GetFluxEnvoi, called with true in the position where
                // GenererFluxDTSMSAImplementation passes its reel flag, and its problems go into
                // container. The text is stored as ISO-8859-1 bytes, so characters outside that
                // set are replaced by the encoding's fallback character.
                declarationArchive.FluxDeclaration = System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(fluxDstXmlTemporaire);
                //Informations métier sur la déclaration à archiver
                var infoMetierDeclarationArchive = "DTSMSA;";
                // Both texts start with the same prefix: infoLibreDeclaration is the compact form
                // and Description the readable one.
                infoLibreDeclaration = infoMetierDeclarationArchive;

                // Readable period for Description. For a start of day 5, month 3 and an end of day
                // 30, month 6, it reads Période du 05/03/yyyy au 30/06/yyyy followed by a
                // semicolon. Here the years are left-padded to four digits.
                infoMetierDeclarationArchive = infoMetierDeclarationArchive + "Période du " +
                                               msa.DateDebut.Day.ToString().PadLeft(2, '0') + "/" +
                                               msa.DateDebut.Month.ToString().PadLeft(2, '0') + "/" +
                                               msa.DateDebut.Year.ToString().PadLeft(4, '0') + " au " +
                                               msa.DateFin.Day.ToString().PadLeft(2, '0') + "/" +
                                               msa.DateFin.Month.ToString().PadLeft(2, '0') + "/" +
                                               msa.DateFin.Year.ToString().PadLeft(4, '0') + ";";

                // Compact period for InfosDeclaration. The same values run together as ddMMyyyy, a
                // dash, ddMMyyyy and a semicolon, so the example above gives
                // PERIODE:0503yyyy-3006yyyy;.
                infoLibreDeclaration = infoLibreDeclaration + "PERIODE:" +
                                       msa.DateDebut.Day.ToString().PadLeft(2, '0') +
                                       msa.DateDebut.Month.ToString().PadLeft(2, '0') +
                                       msa.DateDebut.Year.ToString().PadLeft(4, '0') +
                                               "-" + msa.DateFin.Day.ToString().PadLeft(2, '0') +
                                               msa.DateFin.Month.ToString().PadLeft(2, '0') +
                                               msa.DateFin.Year.ToString().PadLeft(4, '0') +
                                               ";";

                // Uses the establishment stored on the MSA when one is set.
                Guid? idEtablissement = msa.IdEtablissement;

                // If none is set, the InstanceId of the first MSAEtablissements entry is used,
                // provided the collection is non-null and non-empty. A null collection makes the
                // comparison false.
                if (!idEtablissement.HasValue && 0 < msa.MSAEtablissements?.Count)
                {
                    // Cas des dossiers multietablissements : on prend l'etablissement du premier suggéré sur la vue ecran
                    idEtablissement = msa.MSAEtablissements[0].InstanceId;
                }

                if (idEtablissement.HasValue)
                {
                    // The establishment is fetched from DossierManager. A null result leaves both
                    // the ETAB segment and voletsTraites empty.
                    var etablissement = MainManager.DossierManager.GetEtablissementByPK(idEtablissement.Value);

                    if (etablissement != null)
                    {
                        // Appends the SIREN segment to the compact text. The designation is built
                        // as code, company name and SIREN separated by spaces.
                        infoLibreDeclaration += "ETAB:" + etablissement.Siren + ";";
                        voletsTraites = $"{etablissement.Code} {etablissement.RaisonSociale} {etablissement.Siren}";

                    }
                }

                // The three texts are assigned only after all their parts have been assembled.
                declarationArchive.InfosDeclaration = infoLibreDeclaration;
                declarationArchive.Description = infoMetierDeclarationArchive;
                declarationArchive.DesignationObjetPaie = voletsTraites;
            }
            // Errors in this container come only from GetFluxEnvoi.
            return container;
        }
#endregion METHOD ArchiverMSA
        
#region METHOD RegenererDTSMSAImplementation
        
        private UbiErrorContainer RegenererDTSMSAImplementation(Guid idMSA, Byte asyncProgress, bool isAsyncCall)
        {
            return null;
        }
#endregion METHOD RegenererDTSMSAImplementation
        
#region METHOD RegenererDTSMSAImplementationEndAsync
        
        private void RegenererDTSMSAImplementationEndAsync(UbiErrorContainer result)
        {
        }
#endregion METHOD RegenererDTSMSAImplementationEndAsync
        
#region METHOD CreerDTSMSAsImplementation
        
        private AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync CreerDTSMSAsImplementation(AlteTra.Model.DeclarationMSA.CreationMSAParametres parametres, Guid idClient, Byte asyncProgress, bool isAsyncCall)
        {
            return null;
        }
#endregion METHOD CreerDTSMSAsImplementation
        
#region METHOD CreerDTSMSAsImplementationEndAsync
        
        private void CreerDTSMSAsImplementationEndAsync(AlteTra.Model.Main.PaieOutils.AffichageProgression.ResultatAsync result)
        {
        }
#endregion METHOD CreerDTSMSAsImplementationEndAsync
        
#region METHOD GenererFluxDTSMSAImplementation
        
        /// <summary>
        /// <para>Method GenererFluxDTSMSAImplementation.</para>
        /// </summary>
        /// <param name="idMSA"></param>
        /// <param name="reel"></param>
        /// <param name="asyncProgress"></param>
        /// <param name="isAsyncCall"></param>
        private string GenererFluxDTSMSAImplementation(Guid idMSA, bool reel, Byte asyncProgress, bool isAsyncCall)
        {
            // Collects messages from GetMsa and GetFluxEnvoi. Only the flux string is returned to
            // the caller.
            UbiErrorContainer errorContainer = new UbiErrorContainer();
            // Stays null when the MSA is missing, so in that case both the caller and
            // Traitement_Finalise receive null.
            string fluxDechargeXML = null;
            try
            {
                // Progress is opened before the lookup. The finally block closes it on every path.
                AlteTra.Model.Main.PaieOutils.AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

                AlteTra.Model.DeclarationMSA.IMSA msa = GetMsa(idMSA, errorContainer);
                if (msa != null)
                {
                    // reel is forwarded unchanged to GetFluxEnvoi, together with the main manager,
                    // null, the container and the progress flag.
                    fluxDechargeXML = AlteTra.Model.DeclarationMSA.MSAPaieHelper.GetFluxEnvoi(msa, MainManager, null, reel, errorContainer, asyncProgress);
                }

                return fluxDechargeXML;
            }
            catch (Exception exc)
            {
                // Exceptions are reported under the label for the flux build, and the caller
                // receives null.
                AlteTra.Model.Main.PaieOutils.AffichageProgression.Traitement_Exception(isAsyncCall, "Génération flux DTS-MSA", exc);
                return null;
            }
            finally
            {
                // Finalisation receives the flux string itself as its result, null included.
                AlteTra.Model.Main.PaieOutils.AffichageProgression.Traitement_Finalise(isAsyncCall, fluxDechargeXML);
            }
        }
#endregion METHOD GenererFluxDTSMSAImplementation
        
#region METHOD GenererFluxDTSMSAImplementationEndAsync
        
        /// <summary>
        /// <para>Method GenererFluxDTSMSAImplementationEndAsync.</para>
        /// </summary>
        /// <param name="result"></param>
        private void GenererFluxDTSMSAImplementationEndAsync(string result)
        {
        }
#endregion METHOD GenererFluxDTSMSAImplementationEndAsync
        
#region METHOD GenererDTSMSAImplementation
        
        private UbiErrorContainer GenererDTSMSAImplementation(Guid idMSA, Byte asyncProgress, bool isAsyncCall)
        {
            // Returned to the caller on success. When the declaration is missing, it holds the
            // GetMsa error.
            UbiErrorContainer errorContainer = new UbiErrorContainer();
            try
            {
                // Progress is opened first. Traitement_Finalise in the finally block closes it
                // whether or not an exception occurs.
                AlteTra.Model.Main.PaieOutils.AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

                AlteTra.Model.DeclarationMSA.IMSA msa = GetMsa(idMSA, errorContainer);
                if (msa != null)
                {
                    // GenererDTSMSA works on the found MSA and writes its messages into
                    // errorContainer.
                    AlteTra.Model.DeclarationMSA.MSAPaieHelper.GenererDTSMSA(msa, MainManager, errorContainer, asyncProgress);
                }

                return errorContainer;
            }
            catch (Exception exc)
            {
                // Exceptions are reported under the generation label, and the caller gets null
                // instead of the container.
                AlteTra.Model.Main.PaieOutils.AffichageProgression.Traitement_Exception(isAsyncCall, "Génération DTS-MSA", exc);
                return null;
            }
            finally
            {
                // Finalisation always receives this container, even after an exception.
                AlteTra.Model.Main.PaieOutils.AffichageProgression.Traitement_Finalise(isAsyncCall, errorContainer);
            }
        }
#endregion METHOD GenererDTSMSAImplementation
        
#region METHOD GenererDTSMSAImplementationEndAsync
        
        private void GenererDTSMSAImplementationEndAsync(UbiErrorContainer result)
        {
        }
#endregion METHOD GenererDTSMSAImplementationEndAsync
        
#region METHOD EnregistrerDTSMSAImplementation
        
        /// <summary>
        /// <para>Method EnregistrerDTSMSAImplementation.</para>
        /// </summary>
        /// <param name="declarationDtsMsa"></param>
        /// <param name="asyncProgress"></param>
        /// <param name="isAsyncCall"></param>
        /// <returns></returns>
        private UbiErrorContainer EnregistrerDTSMSAImplementation(AlteTra.Model.DeclarationMSA.DeclarationDtsMsa declarationDtsMsa, Byte asyncProgress, bool isAsyncCall)
        {
            // Created outside the try so that the finally block can hand it to Traitement_Finalise
            // on every path.
            UbiErrorContainer errorContainer = new UbiErrorContainer();
            try
            {
                AlteTra.Model.Main.PaieOutils.AffichageProgression.Traitement_DemarreProgression(isAsyncCall);

                // No GetMsa lookup here: the caller's declarationDtsMsa goes straight to
                // MSAPaieHelper.Enregistrement with the main manager, the container and the
                // progress flag, and a null declaration is passed on as it is.
                AlteTra.Model.DeclarationMSA.MSAPaieHelper.Enregistrement(MainManager, declarationDtsMsa, errorContainer, asyncProgress);
                
                return errorContainer;
            }
            catch (Exception exc)
            {
                // Exceptions are reported under the save label, and the caller receives null.
                AlteTra.Model.Main.PaieOutils.AffichageProgression.Traitement_Exception(isAsyncCall, "Enregistrement DTS-MSA", exc);
                return null;
            }
            finally
            {
                // Runs after both the return and the catch, with the container as it stands at
                // that moment.
                AlteTra.Model.Main.PaieOutils.AffichageProgression.Traitement_Finalise(isAsyncCall, errorContainer);
            }
        }
#endregion METHOD EnregistrerDTSMSAImplementation
        
#region METHOD EnregistrerDTSMSAImplementationEndAsync
        
        /// <summary>
        /// <para>Method EnregistrerDTSMSAImplementationEndAsync.</para>
        /// </summary>
        /// <param name="result"></param>
        private void EnregistrerDTSMSAImplementationEndAsync(UbiErrorContainer result)
        {
        }
#endregion METHOD EnregistrerDTSMSAImplementationEndAsync
        
#region METHOD DupliquerDTSMSAImplementation
        
        /// <summary>
        /// <para>Method DupliquerDTSMSAImplementation.</para>
        /// </summary>
        /// <param name="idMSA"></param>
        /// <param name="idMsaDupliquee"></param>
        /// <returns></returns>
        private UbiErrorContainer DupliquerDTSMSAImplementation(Guid idMSA, ref Guid idMsaDupliquee)
        {
            // Created outside the try so that exceptions can be recorded into it. Unlike the other
            // operations, this one opens no progress reporting.
            UbiErrorContainer errorContainer = new UbiErrorContainer();
            try
            {
                // A missing declaration adds the GetMsa error and skips the duplication, and the
                // returned container carries that error.
                AlteTra.Model.DeclarationMSA.IMSA msa = GetMsa(idMSA, errorContainer);
                if (msa != null)
                {
                    // The helper reports the new id through a nullable, so the absence of a
                    // duplicate can be told apart from any Guid value.
                    Guid? idMsaDupl = null;
                    AlteTra.Model.DeclarationMSA.MSAPaieHelper.Duplication(this.MainManager, msa, ref idMsaDupl, errorContainer);
                    
                    // Only an id produced by the helper overwrites idMsaDupliquee.
                    if(idMsaDupl.HasValue)
                        idMsaDupliquee = idMsaDupl.Value;
                }
            }
            catch (Exception exc)
            {
                // An exception becomes an error message in the container, so this method returns a
                // container on every path, never null.
                errorContainer.AddError(exc.Message);
            }
            return errorContainer;
        }
#endregion METHOD DupliquerDTSMSAImplementation
        #endregion INTERNAL METHODS
    }	
}
