/*
 * Single tenant model for the component, created by the static constructor and stored through
 * SbfTenantModel.Instance. Its constructor builds the application, cache and main-manager
 * factories, each given this world, then adds the CacheObjectView domain. Verify runs last, so the
 * check sees every factory and domain. The model properties hand out those factories, the
 * main-manager factory also serving as RootFactory, and SbfTenantCacheContainer.GetWorld returns
 * this instance.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Services;
using Valdera.Kernel.Sql;

using Sage.Components.Tenant.Velnefen.Application;
using Sage.Components.Tenant.Velnefen.Cache;
using Sage.Components.Tenant.Model.Application;
using Sage.Components.Tenant.Model.Cache;
using Sage.Components.Tenant.Model.Main;

namespace Sage.Components.Tenant.Velnefen.Main
{
    public sealed class SbfTenantWorld : SbfTenantModel
    {
        /// <summary>
        /// Runs once, before the type is first used, so Instance is set before any caller reads it.
        /// </summary>
        static SbfTenantWorld()
        {
            Instance = new SbfTenantWorld();
        }

        private readonly ApplicationManagerObject.Factory _applicationModel;
        private readonly CacheManagerObject.Factory _cacheModel;
        private readonly SbfTenantMainManagerObject.Factory _mainManagerModel;

        private SbfTenantWorld()
        {
            _applicationModel = new ApplicationManagerObject.Factory(this);
            _cacheModel = new CacheManagerObject.Factory(this);
            _mainManagerModel = new SbfTenantMainManagerObject.Factory(this);

            // Add domain used
            AddDomain(CacheObjectView.FACTORY);

            // User constructor code
            ConstructorUserCode();

            // Consistency check
            Verify();
        }

        /// <summary>
        /// The main-manager factory is the root: the same object that MainManagerModel returns.
        /// </summary>
        public override SbfBaseMainManager.Factory RootFactory
        {
            get
            {
                return _mainManagerModel;
            }
        }

        public override Sage.Components.Tenant.Model.Application.ApplicationManagerModel ApplicationModel
        {
            get
            {
                return _applicationModel;
            }
        }

        public override Sage.Components.Tenant.Model.Cache.CacheManagerModel CacheModel
        {
            get
            {
                return _cacheModel;
            }
        }

        public override Sage.Components.Tenant.Model.Main.SbfTenantMainManagerModel MainManagerModel
        {
            get
            {
                return _mainManagerModel;
            }
        }

        /// <summary>
        /// Singletron instance.
        /// </summary>
        public static new SbfTenantWorld Instance
        {
            get
            {
                // Reads the base static and casts it; the private setter below is used only by the
                // static constructor.
                return (SbfTenantWorld)SbfTenantModel.Instance;
            }
            private set
            {
                SbfTenantModel.Instance = value;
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
