/*
 * Describes a database location on a server that can hold caches. Its settings are stored model
 * properties: ratio, base name, world names, enabled flag, sizes, multi-cache flag and pad.
 * ServerLocation links it to the parent server, and CacheLocations exposes the cache placements
 * attached to it. GetFromCacheLocations finds one of those placements through a model index rather
 * than by scanning that list. Type is not stored: it is derived from the wildcard characters in
 * BaseName each time it is read.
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
	public sealed class SbfDbLocationObject : SbfTenantObject, ISbfDbLocation
	{
		[Serializable]
		public sealed class Factory : SbfDbLocationModel
		{
			// Members

			// Constructors

			internal Factory (SbfTenantModel model) : base(model, typeof(SbfDbLocationObject), "ISbfDbLocation") { Context = new FactoryContext(this); }

			// Private methods

			public override UbiBaseObject NewInstance (UbiMainManager mainManager) { return new SbfDbLocationObject(this, mainManager); }

			// FactoryContext

			public sealed new class FactoryContext : SbfTenantObject.Factory.FactoryContext
			{
				// Private members

				//Constructors

				internal FactoryContext (SbfDbLocationModel model) : base(model) { FactoryContextConstructorUserCode(); }

				// Properties

				public SbfDbLocationModel Model { get { return ((SbfDbLocationModel) base.Model); }}

				// Private methods

				private void FactoryContextConstructorUserCode () {}
			}
		}

		public int Ratio {
			get { return ( IntPropertyValue(Model.RatioProperty) ); }
			set { SetIntPropertyValue(Model.RatioProperty, value); }
		}

		public string BaseName {
			get { return ( StringPropertyValue(Model.BaseNameProperty) ); }
			set { SetStringPropertyValue(Model.BaseNameProperty, value); }
		}

		public Guid IdServerLocation {
			get { return ( GuidPropertyValue(Model.IdServerLocationProperty) ); }
			set { SetGuidPropertyValue(Model.IdServerLocationProperty, value); }
		}

		public string WorldNames {
			get { return ( StringPropertyValue(Model.WorldNamesProperty) ); }
			set { SetStringPropertyValue(Model.WorldNamesProperty, value); }
		}

		public bool Enabled {
			get { return ( BooleanPropertyValue(Model.EnabledProperty) ); }
			set { SetBooleanPropertyValue(Model.EnabledProperty, value); }
		}

		public int TotalSize {
			get { return ( IntPropertyValue(Model.TotalSizeProperty) ); }
			set { SetIntPropertyValue(Model.TotalSizeProperty, value); }
		}

		public int IncrSize {
			get { return ( IntPropertyValue(Model.IncrSizeProperty) ); }
			set { SetIntPropertyValue(Model.IncrSizeProperty, value); }
		}

		/// <summary>
		/// Computed from BaseName on every read. It has no setter, so it changes only when BaseName
		/// does.
		/// </summary>
		public LocationType Type { get { return ( TypeImplementation ); }}

		public bool MultiCache {
			get { return ( BooleanPropertyValue(Model.MultiCacheProperty) ); }
			set { SetBooleanPropertyValue(Model.MultiCacheProperty, value); }
		}

		public byte Pad {
			get { return ( BytePropertyValue(Model.PadProperty) ); }
			set { SetBytePropertyValue(Model.PadProperty, value); }
		}

		/// <summary>
		/// The parent server. SbfDbCacheLocationObject reads this location's dialect, server name
		/// and credentials through it.
		/// </summary>
		public ISbfDbServerLocation ServerLocation {
			get { return ( (ISbfDbServerLocation) GetPropertyValue(Model.ServerLocationProperty) ); }
			set { SetPropertyValue(Model.ServerLocationProperty, value); }
		}

		/// <summary>
		/// Collection property holding the cache locations attached to this database location.
		/// </summary>
		public UbiList<ISbfDbCacheLocation> CacheLocations { get { return ( (UbiList<ISbfDbCacheLocation>) CollectionPropertyValue(Model.CacheLocationsProperty) ); }}

		/// <summary>
		/// Returns the first cache location whose database-location id matches. It searches the
		/// IdxDbLocationIdIndex of the world's cache model within this object's main manager, not
		/// the CacheLocations list.
		/// </summary>
		public ISbfDbCacheLocation GetFromCacheLocations (Guid idDbLocation) { return ( (ISbfDbCacheLocation) World.CacheModel.SbfDbCacheLocationModel.IdxDbLocationIdIndex.GetFirstThat(MainManagerObject, idDbLocation) ); }

		// Private properties

		private SbfDbLocationModel Model { get { return ((SbfDbLocationModel) GetFactory()); }}

		private SbfDbLocationObject.Factory.FactoryContext FactoryContext { get { return (SbfDbLocationObject.Factory.FactoryContext) GetFactory().Context; }}

		/// <summary>
		/// Order matters because "*" is tested before "?". So a base name such as "db_*?" gives
		/// ByCache, "db_?" gives Auto, "db_01" gives Fixed, and a null or empty name gives
		/// Undefined.
		/// </summary>
		private LocationType TypeImplementation {
			get {
				if ( string.IsNullOrEmpty(BaseName) ) { return LocationType.Undefined; }
				if ( BaseName.Contains("*")) { return LocationType.ByCache; }
				if ( BaseName.Contains("?")) { return LocationType.Auto; }
				return LocationType.Fixed;
			}
		}

		private int PadImplementation { get; set; }

		// Constructors

		private SbfDbLocationObject (SbfDbLocationModel model, UbiMainManager mainManager) : base(model, mainManager) { ConstructorUserCode(); }

		// Private methods

		private void ConstructorUserCode () {}
	}
}
