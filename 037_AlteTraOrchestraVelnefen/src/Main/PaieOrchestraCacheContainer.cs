namespace AlteTra.Orchestra.Velnefen.Main
{
    using System;
    using AlteTra.Orchestra.Model.Main;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Services;
    using Valdera.Kernel.Sql;

    /// <summary>
    /// Cache container of the central store: its dialects, its world, and its main manager, built
    /// on first use over the configured database.
    /// </summary>
    public sealed class PaieOrchestraCacheContainer : SbfCacheContainer
    {
        private static readonly PaieOrchestraCacheContainer _container = new PaieOrchestraCacheContainer();

        private PaieOrchestraCacheContainer()
        {
        }

        public static SbfCacheContainer Container
        {
            get { return _container; }
        }

        /// <summary>
        /// The store's main manager; the first call initializes the data layer.
        /// </summary>
        public new static IPaieOrchestraMainManager MainManager
        {
            get
            {
                lock (_container)
                {
                    if (_container.BaseMainManager == null)
                        _container.InitDataLayer();
                }
                return (IPaieOrchestraMainManager)_container.BaseMainManager;
            }
        }

        public override SbfSqlDialect GetDialect()
        {
            return GetDialect(UbiCache.DatabaseDialect);
        }

        /// <summary>
        /// The store's dialect for a configured dialect name (compared ignoring case).
        /// </summary>
        public override SbfSqlDialect GetDialect(string dialectName)
        {
            switch ((dialectName ?? "").ToLowerInvariant())
            {
                case "mysql":
                    return PaieOrchestraMySqlDialect.Instance;
                case "sqlservercompact":
                    return PaieOrchestraSqlServerCompactDialect.Instance;
                case "sqlserver2005":
                    return PaieOrchestraSql2005Dialect.Instance;
                default:
                    return PaieOrchestraSqlDialect.Instance;
            }
        }

        public override UbiBaseWorld GetWorld()
        {
            return PaieOrchestraWorld.Instance;
        }

        /// <summary>
        /// Builds the store's cache on the configured database, creates its tables, and registers
        /// its main manager.
        /// </summary>
        protected override void InitVelnefenDataLayer(ISbfMainManagerProviderService mainManagerProviderService)
        {
            UbiCache cache = new UbiCache(BuildConnectionInfo(), GetWorld());
            cache.BeforeCacheInitialized();
            cache.InitializeTables();
            cache.CacheInitialized();
            BaseMainManager = cache.RootObject;
            mainManagerProviderService.RegisterMainManager(BaseMainManager);
        }
    }
}
