/*
 * Base for manager objects that reach their store's main manager lazily. The first read of
 * MainManager asks the service container's provider service for it and keeps the result, and World
 * goes through that kept value. MainManagerObject casts the value to the concrete main manager
 * class, so the provider must return that class or the cast throws.
 */
namespace AlteTra.Orchestra.Velnefen.Main
{
    using System;
    using AlteTra.Orchestra.Model.Main;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Services;

    /// <summary>
    /// Base of the central store's managers: gives the store's main manager and world.
    /// </summary>
    [Serializable]
    public abstract class PaieOrchestraManagerObject : UbiManagerObject
    {
        /// <summary>
        /// Null until the first read of MainManager fills it.
        /// </summary>
        private IPaieOrchestraMainManager _mainManager;

        protected PaieOrchestraManagerObject(PaieOrchestraTransactableModel model, UbiMainManager mainManager) : base(model, mainManager)
        {
        }

        public PaieOrchestraMainManagerObject MainManagerObject
        {
            get { return (PaieOrchestraMainManagerObject)MainManager; }
        }

        internal new PaieOrchestraWorld World
        {
            get { return MainManagerObject.World; }
        }

        /// <summary>
        /// Fetched from the provider service on first read and kept.
        /// </summary>
        public IPaieOrchestraMainManager MainManager
        {
            get
            {
                if (_mainManager == null)
                    _mainManager = Valdera.Kernel.Meta.SbfServiceContainer.Instance.GetService<ISbfMainManagerProviderService>().GetMainManager<IPaieOrchestraMainManager>(this);
                return _mainManager;
            }
        }

        /// <summary>
        /// Hands the base class the same kept instance that MainManager returns.
        /// </summary>
        protected override UbiMainManager ProtectedMainManager
        {
            get { return MainManager; }
        }
    }
}
