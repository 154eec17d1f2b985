using System.Collections.Generic;
using Sage.Common.Tools.Services;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

namespace Valdera.Kernel.Services
{
	/// <summary>
	/// Registry of known caches by id.
	/// </summary>
	public interface ISbfCacheProviderService : ISctService
	{
        UbiCache GetCache(SbfCacheId cacheId);

		/// <summary>
		/// Permet de créer le cache
		/// </summary>
		UbiCache CreateCache(SbfCacheId cacheId, SbfSqlDialect dialect, bool bInit);

		/// <summary>
		/// Creates a tenant by name.
		/// </summary>
		void CreateTenant(string tenantName);

		/// <summary>
		/// Permet de récuperer toutes les bases de données connues
		/// </summary>
        IEnumerable<UbiCache> GetAllCaches();

		/// <summary>
		/// Initialise l'aggrégateur avec toutes les bases connues
		/// </summary>
        void Init(SbfCacheContainer cacheContainer);

		/// <summary>
		/// Permet de supprimer le cache de la liste des caches connues
		/// </summary>
        bool RemoveCache(SbfCacheId cacheId, bool withData);
	}
}
