using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace AlteTra.Orchestra.Velnefen.Main
{
    /// <summary>
    /// Classe de base de gestion du langage SQL. 
    /// </summary>
    public sealed class PaieOrchestraSqlDialect : SbfSqlServerDialect
    {
        /// <summary>
        /// Référence à l'unique instance de la classe PaieOrchestraSqlDialect. 
        /// Utilise le pattern singleton
        /// </summary>
        private static PaieOrchestraSqlDialect _instance;

        /// <summary>
        /// Classe de base de gestion du langage SQL. 
        /// </summary>
        PaieOrchestraSqlDialect() : base("PaieOrchestraSqlDialect", false) { }

        /// <summary>
        /// Récupère l'unique instance de la classe PaieOrchestraSqlDialect.
        /// </summary>
        public static PaieOrchestraSqlDialect Instance
        {
            get
            {
                if (_instance == null)
                {
                    // Created on first access rather than when the type loads; later reads reuse
                    // this object.
                    _instance = new PaieOrchestraSqlDialect();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Active/désactive l'usage du cache distribué
        /// </summary>
        protected override bool UseDistributedCache
        {
            get
            {
                // Read at every call rather than stored here, so the shared instance follows the
                // current cache configuration setting.
                return SbfCacheConfigContainer.UseDistributedCache;
            }
        }
    }
}
