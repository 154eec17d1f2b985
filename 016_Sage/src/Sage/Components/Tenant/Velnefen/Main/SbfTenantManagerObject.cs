/*
 * Abstract base for the tenant component's manager objects and their factories. Each instance
 * finds its tenant main manager lazily through the service container, passing itself as the
 * requester, and keeps the result for later reads. The public MainManager and the
 * ProtectedMainManager override used by the base class read and fill the same field.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Services;
using SbfServiceContainer = Valdera.Kernel.Meta.SbfServiceContainer;

using Sage.Components.Tenant.Model;
using Sage.Components.Tenant.Model.Main;
namespace Sage.Components.Tenant.Velnefen.Main
{
    [Serializable]
    public abstract class SbfTenantManagerObject : UbiManagerObject
    {
        private ISbfTenantMainManager _mainManager;

        protected SbfTenantManagerObject(SbfTenantTransactableModel model, UbiMainManager mainManager) : base(model, mainManager)
        {
            // User constructor code
            ConstructorUserCode();
        }

        /// <summary>
        /// Throws InvalidCastException if the resolved main manager is not a
        /// SbfTenantMainManagerObject.
        /// </summary>
        public SbfTenantMainManagerObject SbfTenantMainManagerObject
        {
            get
            {
                return (SbfTenantMainManagerObject)MainManager;
            }
        }

        public ISbfTenantMainManager MainManager
        {
            get
            {
                // A null result is not kept, so the service is asked again on the next read.
                if (_mainManager == null)
                    _mainManager = SbfServiceContainer.Instance.GetService<ISbfMainManagerProviderService>().GetMainManager<ISbfTenantMainManager>(this);
                return _mainManager;
            }
        }

        protected override UbiMainManager ProtectedMainManager
        {
            get
            {
                if (_mainManager == null)
                    _mainManager = SbfServiceContainer.Instance.GetService<ISbfMainManagerProviderService>().GetMainManager<ISbfTenantMainManager>(this);
                return _mainManager;
            }
        }

        /// <summary>
        /// Function CREATED to complete the constructor
        /// </summary>
        private void ConstructorUserCode()
        {
        }

        /// <summary>
        /// Factory counterpart; SbfTenantModel exposes the base WorldObject cast to the tenant
        /// model.
        /// </summary>
        [Serializable]
        public new abstract class Factory : UbiManagerObject.Factory
        {
            protected Factory(SbfTenantModel model, Type type, string name) : base(model, type, name)
            {
                // User constructor code
                ConstructorUserCode();
            }

            public SbfTenantModel SbfTenantModel
            {
                get
                {
                    return (SbfTenantModel)WorldObject;
                }
            }

            /// <summary>
            /// Function CREATED to complete the constructor
            /// </summary>
            private void ConstructorUserCode()
            {
            }
        }
    }
}
