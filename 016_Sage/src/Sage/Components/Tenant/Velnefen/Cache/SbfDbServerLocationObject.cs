/*
 * Describes a database server that hosts database locations. Its name, server type, ratio, enabled
 * flag and total size are stored model properties, and DbLocations lists its child locations.
 * Dialect, Login and Password are not stored and are recomputed on each read. The dialect comes
 * from the cache manager by ServerType. The credentials come from the tenant secret service, which
 * is resolved from the service container on first use and then kept in a field.
 */
using System;
using System.Security;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;

using Sage.Components.Tenant.Model.Cache;
using Sage.Components.Tenant.Model.Main;
using Sage.Components.Tenant.Velnefen.Main;

namespace Sage.Components.Tenant.Velnefen.Cache
{
	[Serializable]
	public sealed class SbfDbServerLocationObject : SbfTenantObject, ISbfDbServerLocation
	{
		[Serializable]
		public sealed class Factory : SbfDbServerLocationModel
		{
			// Members

			// Constructors

			internal Factory (SbfTenantModel model) : base(model, typeof(SbfDbServerLocationObject), "ISbfDbServerLocation") { Context = new FactoryContext(this); }

			// Private methods

			public override UbiBaseObject NewInstance (UbiMainManager mainManager) { return new SbfDbServerLocationObject(this, mainManager); }

			// FactoryContext

			public sealed new class FactoryContext : SbfTenantObject.Factory.FactoryContext
			{
				// Private members

				//Constructors

				internal FactoryContext (SbfDbServerLocationModel model) : base(model) { FactoryContextConstructorUserCode(); }

				// Properties

				public SbfDbServerLocationModel Model { get { return ((SbfDbServerLocationModel) base.Model); }}

				// Private methods

				private void FactoryContextConstructorUserCode () {}
			}
		}

		// Private members

		private ISbfTenantSecretService _tenantSecretService;

		public int Ratio {
			get { return ( IntPropertyValue(Model.RatioProperty) ); }
			set { SetIntPropertyValue(Model.RatioProperty, value); }
		}

		/// <summary>
		/// Recomputed on each access from ServerType, so after changing ServerType the next read
		/// returns the matching dialect.
		/// </summary>
		public SbfSqlDialect Dialect { get { return ( DialectImplementation ); }}

		/// <summary>
		/// Fetched from the secret service on every read and never held by this object.
		/// </summary>
		public string Login { get { return ( LoginImplementation ); }}

		/// <summary>
		/// A SecureString fetched anew from the secret service on each read. Connection-info
		/// building passes it on as is.
		/// </summary>
		public SecureString Password { get { return ( PasswordImplementation ); }}

		public string ServerName {
			get { return ( StringPropertyValue(Model.ServerNameProperty) ); }
			set { SetStringPropertyValue(Model.ServerNameProperty, value); }
		}

		/// <summary>
		/// Stored as an enum property and cast to DialectType. It is the key used to pick the SQL
		/// dialect.
		/// </summary>
		public DialectType ServerType {
			get { return ( (DialectType) EnumPropertyValue(Model.ServerTypeProperty) ); }
			set { SetEnumPropertyValue(Model.ServerTypeProperty, value); }
		}

		public bool Enabled {
			get { return ( BooleanPropertyValue(Model.EnabledProperty) ); }
			set { SetBooleanPropertyValue(Model.EnabledProperty, value); }
		}

		public int TotalSize {
			get { return ( IntPropertyValue(Model.TotalSizeProperty) ); }
			set { SetIntPropertyValue(Model.TotalSizeProperty, value); }
		}

		/// <summary>
		/// Collection property holding the database locations that belong to this server.
		/// </summary>
		public UbiList<ISbfDbLocation> DbLocations { get { return ( (UbiList<ISbfDbLocation>) CollectionPropertyValue(Model.DbLocationsProperty) ); }}

		/// <summary>
		/// Returns the first database location with the given server-location id, found through the
		/// world's IdxServerLocationIndex rather than the DbLocations list.
		/// </summary>
		public ISbfDbLocation GetFromDbLocations (Guid idServerLocation) { return ( (ISbfDbLocation) World.CacheModel.SbfDbLocationModel.IdxServerLocationIndex.GetFirstThat(MainManagerObject, idServerLocation) ); }

		// Private properties

		private SbfDbServerLocationModel Model { get { return ((SbfDbServerLocationModel) GetFactory()); }}

		private SbfDbServerLocationObject.Factory.FactoryContext FactoryContext { get { return (SbfDbServerLocationObject.Factory.FactoryContext) GetFactory().Context; }}

		/// <summary>
		/// The cache manager maps the server type to a dialect object.
		/// </summary>
		private SbfSqlDialect DialectImplementation { get { return ( CacheManagerObject.GetDialect(ServerType) ); }}

		/// <summary>
		/// The secret service receives this object itself, so it can return credentials specific to
		/// this server.
		/// </summary>
		private string LoginImplementation { get { return ( GetTenantSecretService().GetLogin(this) ); }}

		private SecureString PasswordImplementation { get { return ( GetTenantSecretService().GetPassword(this) ); }}

		/// <summary>
		/// Resolves the service once and reuses it afterwards. If none is registered it throws
		/// UbiException, so Login and Password throw as well rather than returning null.
		/// </summary>
		private ISbfTenantSecretService GetTenantSecretService ()
		{
			if ( _tenantSecretService == null ) {
				_tenantSecretService = SbfServiceContainer.Instance.GetService<ISbfTenantSecretService>();
				if ( _tenantSecretService == null ) { throw new UbiException("No service of type ISbfTenantSecretService has been found."); }
			}
			return ( _tenantSecretService );
		}

		// Constructors

		private SbfDbServerLocationObject (SbfDbServerLocationModel model, UbiMainManager mainManager) : base(model, mainManager) { ConstructorUserCode(); }

		// Private methods

		private void ConstructorUserCode () {} // constructor user code
	}
}
