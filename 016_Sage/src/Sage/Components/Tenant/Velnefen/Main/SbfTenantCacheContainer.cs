/*
 * Singleton cache container for the tenant component: it supplies SbfTenantWorld as its model and
 * throws on any request for an SQL dialect or data layer of its own. When multi-cache is enabled,
 * building the single instance also initializes SbfTenantMainManagerObject against it.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Services;
using SbfServiceContainer = Valdera.Kernel.Meta.SbfServiceContainer;
using Sage.Components.Tenant.Model.Main;

namespace Sage.Components.Tenant.Velnefen.Main
{
    public sealed class SbfTenantCacheContainer : SbfCacheContainer
    {
        private static readonly SbfTenantCacheContainer _container = new SbfTenantCacheContainer();

        private SbfTenantCacheContainer()
        {
            // Runs once, since the constructor is private and is called only by the static field
            // initializer.
            if (SbfCacheConfigContainer.MultiCacheEnabled)
                SbfTenantMainManagerObject.Initialize(this);
        }

        /// <summary>
        /// Hides the base MainManager. It is resolved through the service provider on each read and
        /// cast, so it throws InvalidCastException if another implementation is registered.
        /// </summary>
        public new static SbfTenantMainManagerObject MainManager
        {
            get
            {
                return (SbfTenantMainManagerObject)SbfServiceContainer.Instance.GetService<ISbfMainManagerProviderService>().GetMainManager<ISbfTenantMainManager>(null);
            }
        }

        public static SbfCacheContainer Container
        {
            get { return SbfTenantCacheContainer._container; }
        }

        /// <summary>
        /// Both overloads throw whatever the argument, so no SQL dialect can be obtained from this
        /// container.
        /// </summary>
        public override Valdera.Kernel.Sql.SbfSqlDialect GetDialect()
        {
            throw new UbiException("A component does not have any dialect");
        }

        public override Valdera.Kernel.Sql.SbfSqlDialect GetDialect(string dialectName)
        {
            throw new UbiException("A component does not have any dialect");
        }

        public override UbiBaseWorld GetWorld()
        {
            return SbfTenantWorld.Instance;
        }


        /// <summary>
        /// Throws so the base container never builds a Velnefen data layer for this component.
        /// </summary>
        protected override void InitVelnefenDataLayer(ISbfMainManagerProviderService mainManagerProviderService)
        {
            throw new UbiException("A component does not have any dialect");
        }
    }
}
