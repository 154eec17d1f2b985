/*
 * An abstract base for persistent objects, resolving its typed main manager lazily from the
 * service container and caching it, so the base class and the helper lookup share one manager.
 * Per-object helpers are fetched from that manager and, on a miss, built by the overridable
 * CreateHelper and registered there, so later calls return the same helper. Instance id and
 * creation and modification dates are read through the transactable model's property descriptors.
 * The nested abstract Factory and FactoryContext give derived factories typed model access.
 */
namespace AlteTra.Orchestra.Velnefen.Main
{
    using System;
    using AlteTra.Orchestra.Model.Main;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Services;

    /// <summary>
    /// Base of the central store's persistent objects: store main manager, instance id, creation and
    /// modification dates, and the per-object helper.
    /// </summary>
    [Serializable]
    public abstract class PaieOrchestraObject : UbiBaseObject, IPaieOrchestraTransactable, IUbiInstanceIdHolder
    {
        /// <summary>
        /// Null until MainManager is first read.
        /// </summary>
        private IPaieOrchestraMainManager _mainManager;

        protected PaieOrchestraObject(UbiBaseObject.Factory model, UbiMainManager mainManager) : base(model, mainManager)
        {
        }

        /// <summary>
        /// Fetched from the provider service on first read and kept.
        /// </summary>
        public IPaieOrchestraMainManager MainManager
        {
            get
            {
                // The lookup runs only while the cache is null, so if the provider returns null it
                // is repeated on every read.
                if (_mainManager == null)
                    _mainManager = Valdera.Kernel.Meta.SbfServiceContainer.Instance.GetService<ISbfMainManagerProviderService>().GetMainManager<IPaieOrchestraMainManager>(this);
                return _mainManager;
            }
        }

        /// <summary>
        /// Sends the base class's manager access through the same lazily resolved manager.
        /// </summary>
        protected override UbiMainManager ProtectedMainManager
        {
            get { return MainManager; }
        }

        /// <summary>
        /// A plain cast: it throws InvalidCastException if the provider returns another
        /// IPaieOrchestraMainManager implementation.
        /// </summary>
        internal PaieOrchestraMainManagerObject MainManagerObject
        {
            get { return (PaieOrchestraMainManagerObject)MainManager; }
        }

        internal new PaieOrchestraWorld World
        {
            get { return MainManagerObject.World; }
        }

        /// <summary>
        /// Read-only here and virtual, so derived types may take the id from elsewhere.
        /// </summary>
        public virtual Guid InstanceId
        {
            get { return GuidPropertyValue(Model.InstanceIdProperty); }
        }

        public UbiDate DateCreation
        {
            get { return DatePropertyValue(Model.DateCreationProperty); }
            set { SetDatePropertyValue(Model.DateCreationProperty, value); }
        }

        public UbiDate DateModification
        {
            get { return DatePropertyValue(Model.DateModificationProperty); }
            set { SetDatePropertyValue(Model.DateModificationProperty, value); }
        }

        /// <summary>
        /// The helper of this object, built by CreateHelper on first use and kept by the main manager.
        /// </summary>
        public PaieOrchestraHelperObject Helper
        {
            get { return GetHelper<PaieOrchestraHelperObject>(); }
        }

        /// <summary>
        /// First asks the main manager for a helper already registered for this object. On a miss
        /// it calls CreateHelper and registers only a non-null result, so a type with no helper
        /// gets null back, since the cast of null is null, and the lookup is repeated on every
        /// call. A registered helper of another type makes the cast throw.
        /// </summary>
        protected HelperType GetHelper<HelperType>() where HelperType : PaieOrchestraHelperObject
        {
            PaieOrchestraHelperObject helper = MainManagerObject.GetHelper(this);
            if (helper == null)
            {
                helper = CreateHelper();
                if (helper != null)
                    MainManagerObject.RegisterHelper(helper);
            }
            return (HelperType)helper;
        }

        /// <summary>
        /// Objects that have a helper build it here.
        /// </summary>
        protected virtual PaieOrchestraHelperObject CreateHelper()
        {
            // Default for objects with no helper; GetHelper then returns null.
            return null;
        }

        /// <summary>
        /// The cast holds because every derived factory derives from
        /// PaieOrchestraTransactableModel.
        /// </summary>
        private PaieOrchestraTransactableModel Model
        {
            get { return (PaieOrchestraTransactableModel)GetFactory(); }
        }

        [Serializable]
        public abstract new class Factory : PaieOrchestraTransactableModel
        {
            /// <summary>
            /// Passes the world, the concrete object type and both names straight to the model
            /// base.
            /// </summary>
            protected Factory(UbiBaseWorld world, Type type, string name, string externalName)
                : base(world, type, name, externalName)
            {
            }

            public abstract new class FactoryContext : UbiBaseObject.Factory.FactoryContext
            {
                protected FactoryContext(PaieOrchestraTransactableModel model) : base(model)
                {
                }

                /// <summary>
                /// Hides the base Model with the typed one; the cast holds because the constructor
                /// accepts only a PaieOrchestraTransactableModel.
                /// </summary>
                public new PaieOrchestraTransactableModel Model
                {
                    get { return (PaieOrchestraTransactableModel)base.Model; }
                }
            }
        }
    }
}
