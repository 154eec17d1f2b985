/*
 * Represents where one cache lives in a database. Its stored fields are read and written through
 * model properties: cache name, database, schema, world name and version, and the parent database
 * location. The nested Factory creates instances and carries a typed context. Three values are
 * computed lazily and kept in fields after the first non-null result: the world, looked up by
 * WorldName; the cache id, built from that world and CacheName; and the SQL connection info, built
 * from the parent DbLocation's server location. Later edits to those stored fields do not refresh
 * values already computed.
 */
using System;
using System.Security;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

using Sage.Components.Tenant.Velnefen.Main;
using Sage.Components.Tenant.Model.Cache;
using Sage.Components.Tenant.Model.Main;

namespace Sage.Components.Tenant.Velnefen.Cache
{
	[Serializable]
	public sealed class SbfDbCacheLocationObject : SbfTenantObject, ISbfDbCacheLocation
	{
		[Serializable]
		public sealed class Factory : SbfDbCacheLocationModel
		{
			// Members

			// Constructors

			internal Factory (SbfTenantModel model) : base(model, typeof(SbfDbCacheLocationObject), "ISbfDbCacheLocation") { Context = new FactoryContext(this); }

			// Private methods

			public override UbiBaseObject NewInstance (UbiMainManager mainManager) { return new SbfDbCacheLocationObject(this, mainManager); }

			// FactoryContext

			public sealed new class FactoryContext : SbfTenantObject.Factory.FactoryContext
			{
				// Private members

				//Constructors

				internal FactoryContext (SbfDbCacheLocationModel model) : base(model) { FactoryContextConstructorUserCode(); }

				// Properties

				public SbfDbCacheLocationModel Model { get { return ((SbfDbCacheLocationModel) base.Model); }}

				// Private methods

				private void FactoryContextConstructorUserCode () {}
			}
		}

		// Private members

		private SbfCacheId _cacheId;
		/// <summary>
		/// Holds the world from the first lookup that found one.
		/// </summary>
		private UbiBaseWorld _world;
		/// <summary>
		/// Built once by GetConnectionInfo and then reused for every later call.
		/// </summary>
		private SbfSqlConnectionInfo _connectionInfo;

		public string CacheName {
			get { return ( StringPropertyValue(Model.CacheNameProperty) ); }
			set { SetStringPropertyValue(Model.CacheNameProperty, value); }
		}

		public Guid IdDbLocation {
			get { return ( GuidPropertyValue(Model.IdDbLocationProperty) ); }
			set { SetGuidPropertyValue(Model.IdDbLocationProperty, value); }
		}

		public string DbName {
			get { return ( StringPropertyValue(Model.DbNameProperty) ); }
			set { SetStringPropertyValue(Model.DbNameProperty, value); }
		}

		public string SchemaName {
			get { return ( StringPropertyValue(Model.SchemaNameProperty) ); }
			set { SetStringPropertyValue(Model.SchemaNameProperty, value); }
		}

		public string WorldName {
			get { return ( StringPropertyValue(Model.WorldNameProperty) ); }
			set { SetStringPropertyValue(Model.WorldNameProperty, value); }
		}

		public string WorldVersion {
			get { return ( StringPropertyValue(Model.WorldVersionProperty) ); }
			set { SetStringPropertyValue(Model.WorldVersionProperty, value); }
		}

		public SbfCacheId CacheId { get { return ( CacheIdImplementation ); }}

		public bool CacheInstantiated { get { return ( CacheInstantiatedImplementation ); }}

		public UbiBaseWorld CacheWorld { get { return ( CacheWorldImplementation ); }}

		public SbfSqlConnectionInfo ConnectionInfo { get { return ( ConnectionInfoImplementation ); }}

		public ISbfDbLocation DbLocation {
			get { return ( (ISbfDbLocation) GetPropertyValue(Model.DbLocationProperty) ); }
			set { SetPropertyValue(Model.DbLocationProperty, value); }
		}

		// Private properties

		private SbfDbCacheLocationModel Model { get { return ((SbfDbCacheLocationModel) GetFactory()); }}

		private SbfDbCacheLocationObject.Factory.FactoryContext FactoryContext { get { return (SbfDbCacheLocationObject.Factory.FactoryContext) GetFactory().Context; }}

		private SbfCacheId CacheIdImplementation {
			get {
				// A cache id needs a resolved world. While WorldName resolves to nothing this
				// stays null, and it is retried on the next read.
				if ( _cacheId == null && CacheWorld != null ) { _cacheId = new SbfCacheId(CacheWorld, CacheName); }
				return ( _cacheId );
			}
		}

		/// <summary>
		/// True only when a cache id exists and the tenant cache service currently holds a cache
		/// under it. This is checked on every read and is not stored.
		/// </summary>
		private bool CacheInstantiatedImplementation { get { return ( (CacheId != null) && (SbfTenantMainManagerObject.CacheService.GetCache(CacheId) != null) ); }}

		private UbiBaseWorld CacheWorldImplementation {
			get {
				// A null lookup is not stored, so an unknown world name is looked up again on each
				// access.
				if ( _world == null ) { _world = SbfTenantMainManagerObject.CacheService.LookupWorld(WorldName); }
				return ( _world );
			}
		}

		private SbfSqlConnectionInfo ConnectionInfoImplementation { get { return ( GetConnectionInfo(null) ); }}

		/// <summary>
		/// With a null dialect, the server location's dialect is used. Once built, the same info is
		/// returned for any dialect passed later. Until the world resolves, the result is null.
		/// </summary>
		public SbfSqlConnectionInfo GetConnectionInfo (SbfSqlDialect dialect)
		{
			if ( _connectionInfo == null && CacheWorld != null ) {
				if ( dialect == null ) { dialect = DbLocation.ServerLocation.Dialect; }

				// The URL combines the server location's ServerName with this object's DbName,
				// formatted by the dialect.
				var url = dialect.GetUrl(DbLocation.ServerLocation.ServerName, DbName);

				// DbLocation and its ServerLocation must both be set here, or the dereference
				// throws. The login and password are read from the server location at this moment.
				_connectionInfo = new SbfSqlConnectionInfo(dialect, url, DbLocation.ServerLocation.Login, DbLocation.ServerLocation.Password, SchemaName,
															 null);
			}
			return ( _connectionInfo );
		}

		// Constructors

		private SbfDbCacheLocationObject (SbfDbCacheLocationModel model, UbiMainManager mainManager) : base(model, mainManager) { ConstructorUserCode(); }

		// Private methods

		private void ConstructorUserCode () {} // constructor user code
	}
}
