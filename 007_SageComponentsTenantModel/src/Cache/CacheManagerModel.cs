/*
 * Declares abstract metadata models for a cache manager and two of the entities it manages:
 * database locations and cache locations. Each constructor builds its UbiProperty and UbiIndex
 * descriptors against the model. The string expressions tie models together by name. A cache
 * location reaches its database location through IdDbLocation and the ISbfDbLocation primary key.
 * A database location collects its cache locations through the IdxDbLocationId index, matched
 * against its own InstanceId. Concrete subclasses finish construction through InitSubFactories and
 * the private ConstructorUserCode hook.
 */
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Security.Model;
using System;
using System.Resources;
using Sage.Components.Tenant.Model.Main;


namespace Sage.Components.Tenant.Model.Cache
{
    #region SbfCacheManagerModel

    /// <summary>
    /// Abstract manager model whose three collection properties expose every database, cache and
    /// server location through each target's primary key index.
    /// </summary>
    [Serializable]
    public abstract class CacheManagerModel : SbfTenantTransactableModel
    {
        #region Accessors

        /// <summary>
        /// These have protected setters, so only this class or a subclass can assign them. Nothing
        /// in this constructor assigns them.
        /// </summary>
        public SbfDbLocationModel SbfDbLocationModel{ get; protected set; }
        public SbfDbCacheLocationModel SbfDbCacheLocationModel{ get; protected set; }
        public SbfDbServerLocationModel SbfDbServerLocationModel{ get; protected set; }

        #endregion

        #region Public Fields

        public readonly UbiProperty ColSbfDbLocationProperty;
        public readonly UbiProperty ColSbfDbCacheLocationProperty;
        public readonly UbiProperty ColSbfDbServerLocationProperty;

        #endregion

        #region Constructors

        /// <summary>
        /// The three collection properties are created before InitSubFactories runs, so a subclass
        /// can already use them there.
        /// </summary>
        protected CacheManagerModel(UbiBaseWorld world, Type type, string name, string externalName)
            : base(world, type, name, externalName)
        {
            SetIsManager();

			// The (*) argument differs from the location models below, which pass a property of
			// the current instance to the index.
			ColSbfDbLocationProperty = new UbiProperty(this, "sbfDbLocations",
                                      UbiCollection.DefaultDomain,
											"ISbfDbLocation.IdxPrimaryKey(*)"
                    );

			ColSbfDbCacheLocationProperty = new UbiProperty(this, "sbfDbCacheLocations",
                                      UbiCollection.DefaultDomain,
											"ISbfDbCacheLocation.IdxPrimaryKey(*)"
                    );

			ColSbfDbServerLocationProperty = new UbiProperty(this, "sbfDbServerLocations",
                                      UbiCollection.DefaultDomain,
											"ISbfDbServerLocation.IdxPrimaryKey(*)"
                    );

			// This is a virtual call from a base constructor. Subclass field initializers have
			// already run, but the subclass constructor body has not, so InitSubFactories must not
			// depend on anything that body sets.
			InitSubFactories();
        }

        #endregion

		#region Abstract Methods

		/// <summary>
		/// Each concrete manager must implement this. It runs once, at the end of this constructor.
		/// </summary>
		protected abstract void InitSubFactories();

		#endregion
    }

    #endregion

    #region SbfDbLocationModel

    /// <summary>
    /// Abstract model of a database location, linked to one server location and to many cache
    /// locations.
    /// </summary>
    [Serializable]
    public abstract class SbfDbLocationModel : SbfTenantTransactableModel
    {
        #region Public Fields

        public readonly UbiProperty RatioProperty;
        public readonly UbiProperty BaseNameProperty;
        public readonly UbiProperty IdServerLocationProperty;
        public readonly UbiProperty WorldNamesProperty;
        public readonly UbiProperty EnabledProperty;
        public readonly UbiProperty TotalSizeProperty;
        public readonly UbiProperty IncrSizeProperty;
        public readonly UbiProperty TypeProperty;
        public readonly UbiProperty MultiCacheProperty;
        public readonly UbiProperty PadProperty;
        public readonly UbiProperty ServerLocationProperty;
        public readonly UbiProperty CacheLocationsProperty;
        public readonly UbiIndex IdxServerLocationIndex;

        #endregion


        #region Constructors

        protected SbfDbLocationModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "SbfDbLocation")
        {
			RatioProperty = new UbiProperty(this, "Ratio", UbiInteger.Int32Domain
						, UbiProperty.Flags.Mandatory);

			BaseNameProperty = new UbiProperty(this, "BaseName", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.CmpRaw, UbiString.Domain.CharConstraintEnum.None, false, true));
			IdServerLocationProperty = new UbiProperty(this, "IdServerLocation", UbiGuid.DefaultDomain
						, UbiProperty.Flags.Mandatory);

			WorldNamesProperty = new UbiProperty(this, "WorldNames", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.CmpRaw, UbiString.Domain.CharConstraintEnum.None, false, true));
			EnabledProperty = new UbiProperty(this, "Enabled", UbiBoolean.DefaultDomain
						, UbiProperty.Flags.Mandatory);

			TotalSizeProperty = new UbiProperty(this, "TotalSize", UbiInteger.Int32Domain
						, UbiProperty.Flags.Mandatory);

			IncrSizeProperty = new UbiProperty(this, "IncrSize", UbiInteger.Int32Domain
						, UbiProperty.Flags.Mandatory);

			// Every property flagged Volatile in this file is also marked with SetIsResult, as
			// here.
			TypeProperty = new UbiProperty(this, "Type", UbiCSharpEnum.Domain.MakeDomain(typeof(LocationType), false)
                        , UbiProperty.Flags.Volatile 
						| UbiProperty.Flags.Mandatory);
			TypeProperty.SetIsResult();

			// Unlike its siblings, this uses the overload that takes a second name string. Its
			// default is set to true just below.
			MultiCacheProperty = new UbiProperty(this, "MultiCache", "MultiCache", UbiBoolean.DefaultDomain
						, UbiProperty.Flags.Mandatory);

			MultiCacheProperty.DefaultValue = true;

			PadProperty = new UbiProperty(this, "Pad", UbiInteger.ByteDomain
						, UbiProperty.Flags.Mandatory);

			// Resolved by looking up the IdServerLocation value in the ISbfDbServerLocation
			// primary key, so it depends on that mandatory Guid being set.
			ServerLocationProperty = new UbiProperty(this, "ServerLocation", UbiBaseObject.DefaultDomain,
                                "ISbfDbServerLocation.IdxPrimaryKey(IdServerLocation)", UbiProperty.Flags.Mandatory);

			// Gathers every cache location whose IdDbLocation equals this object's InstanceId,
			// through the index built in SbfDbCacheLocationModel. Renaming that index breaks this
			// expression.
			CacheLocationsProperty = new UbiProperty(this, "CacheLocations",
                                      UbiCollection.DefaultDomain,
                                      "ISbfDbCacheLocation.IdxDbLocationId(InstanceId)");

			// Single-property index over IdServerLocation. It must be built after that property
			// exists.
			IdxServerLocationIndex = new UbiIndex(this, "IdxServerLocation", new[] { IdServerLocationProperty }, false, true, "", true);
			// Declares that IdServerLocation holds an InstanceId of an ISbfTenantTransactable,
			// which matches its Guid domain.
			IdServerLocationProperty.PropertyReferences = new UbiPropertyThunk[] {
				new UbiPropertyThunk(this.WorldObject, "ISbfTenantTransactable", "InstanceId")
			};
			// Same string as the external name passed to the base constructor.
			this.TableName = "SbfDbLocation";
			// Empty hook, called last so that it sees every property and index already built.
			ConstructorUserCode();
        }

        #endregion

		/// <summary>
		/// Creates a new UbiList of ISbfDbLocation objects
		/// </summary>
		public UbiList<ISbfDbLocation> NewCollection()
		{
			// The cast expects the base to return a UbiList<ISbfDbLocation>, as the override below
			// builds. Any other collection type throws InvalidCastException.
			return (UbiList<ISbfDbLocation>)base.NewCollection();
		}

		/// <summary>
		/// Passes every argument through unchanged and only fixes the element type of the list.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ISbfDbLocation>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			// The key is the namespace-qualified interface name, not the model or table name.
			return "Sage.Components.Tenant.Model.Cache.ISbfDbLocation";
		}
		#region ResourceManager

        /// <summary>
        /// Returns the <see cref="ResourceManager"/> for this model.
        /// </summary>
		public override ResourceManager GetResourceManager()
        { 
            // Shared with SbfDbCacheLocationModel, so both models read their strings from one
            // resource set.
            return CacheBaseStrings.ResourceManager;
        }

		#endregion
		private void ConstructorUserCode() {
		}


	}

    #endregion

    #region SbfDbCacheLocationModel

    /// <summary>
    /// Abstract model of one cache hosted in a database location, with stored naming columns and
    /// volatile runtime results.
    /// </summary>
    [Serializable]
    public abstract class SbfDbCacheLocationModel : SbfTenantTransactableModel
    {
        #region Public Fields

        public readonly UbiProperty CacheNameProperty;
        public readonly UbiProperty IdDbLocationProperty;
        public readonly UbiProperty DbNameProperty;
        public readonly UbiProperty SchemaNameProperty;
        public readonly UbiProperty WorldNameProperty;
        public readonly UbiProperty WorldVersionProperty;
        public readonly UbiProperty CacheIdProperty;
        public readonly UbiProperty CacheInstantiatedProperty;
        public readonly UbiProperty CacheWorldProperty;
        public readonly UbiProperty ConnectionInfoProperty;
        public readonly UbiProperty DbLocationProperty;
        public readonly UbiIndex IdxDbLocationIdIndex;


        #endregion


        #region Constructors

        /// <summary>
        /// Mandatory strings are CacheName, DbName, WorldName and WorldVersion. SchemaName is the
        /// only optional string and uses the longer Make overload.
        /// </summary>
        protected SbfDbCacheLocationModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "SbfDbCacheLocation")
        {
			CacheNameProperty = new UbiProperty(this, "CacheName", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.CmpRaw, UbiString.Domain.CharConstraintEnum.None)
						, UbiProperty.Flags.Mandatory);

			IdDbLocationProperty = new UbiProperty(this, "IdDbLocation", UbiGuid.DefaultDomain
						, UbiProperty.Flags.Mandatory);

			DbNameProperty = new UbiProperty(this, "DbName", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.CmpRaw, UbiString.Domain.CharConstraintEnum.None)
						, UbiProperty.Flags.Mandatory);

			SchemaNameProperty = new UbiProperty(this, "SchemaName", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.CmpRaw, UbiString.Domain.CharConstraintEnum.None, false, true));
			WorldNameProperty = new UbiProperty(this, "WorldName", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.CmpRaw, UbiString.Domain.CharConstraintEnum.None)
						, UbiProperty.Flags.Mandatory);

			WorldVersionProperty = new UbiProperty(this, "WorldVersion", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.CmpRaw, UbiString.Domain.CharConstraintEnum.None)
						, UbiProperty.Flags.Mandatory);

			// The domain comes from the SbfCacheId type rather than a primitive domain. The value
			// is volatile and result-flagged, like the three properties after it.
			CacheIdProperty = new UbiProperty(this, "CacheId", UbiDomain.ForType(typeof(SbfCacheId))
                        , UbiProperty.Flags.Volatile 
						| UbiProperty.Flags.Mandatory);
			CacheIdProperty.SetIsResult();

			CacheInstantiatedProperty = new UbiProperty(this, "CacheInstantiated", UbiBoolean.DefaultDomain
                        , UbiProperty.Flags.Volatile 
						| UbiProperty.Flags.Mandatory);
			CacheInstantiatedProperty.SetIsResult();

			CacheWorldProperty = new UbiProperty(this, "CacheWorld", UbiDomain.ForType(typeof(UbiBaseWorld))
                        , UbiProperty.Flags.Volatile );
			CacheWorldProperty.SetIsResult();

			// Fully qualified type for the connection details. Like CacheWorld, it is volatile but
			// not mandatory.
			ConnectionInfoProperty = new UbiProperty(this, "ConnectionInfo", UbiDomain.ForType(typeof(Valdera.Kernel.Sql.SbfSqlConnectionInfo))
                        , UbiProperty.Flags.Volatile );
			ConnectionInfoProperty.SetIsResult();

			// The inverse of CacheLocations on SbfDbLocationModel. It finds the owning database
			// location from IdDbLocation through the ISbfDbLocation primary key.
			DbLocationProperty = new UbiProperty(this, "DbLocation", UbiBaseObject.DefaultDomain,
                                "ISbfDbLocation.IdxPrimaryKey(IdDbLocation)", UbiProperty.Flags.Mandatory);

			// This is the index that the CacheLocations expression names, so its name and its
			// single property IdDbLocation must stay in step with that expression.
			IdxDbLocationIdIndex = new UbiIndex(this, "IdxDbLocationId", new[] { IdDbLocationProperty }, false, true, "", true);
			// IdDbLocation holds an InstanceId, so matching it against a database location's
			// InstanceId links the two models.
			IdDbLocationProperty.PropertyReferences = new UbiPropertyThunk[] {
				new UbiPropertyThunk(this.WorldObject, "ISbfTenantTransactable", "InstanceId")
			};
			this.TableName = "SbfDbCacheLocation";
			ConstructorUserCode();
        }

        #endregion

		/// <summary>
		/// Creates a new UbiList of ISbfDbCacheLocation objects
		/// </summary>
		public UbiList<ISbfDbCacheLocation> NewCollection()
		{
			// Same cast rule as in SbfDbLocationModel: the base must return a
			// UbiList<ISbfDbCacheLocation>, or the cast throws.
			return (UbiList<ISbfDbCacheLocation>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ISbfDbCacheLocation>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			// Registers under the cache location interface name. It must differ from the
			// SbfDbLocation key.
			return "Sage.Components.Tenant.Model.Cache.ISbfDbCacheLocation";
		}
		#region ResourceManager

        /// <summary>
        /// Returns the <see cref="ResourceManager"/> for this model.
        /// </summary>
		public override ResourceManager GetResourceManager()
        { 
            return CacheBaseStrings.ResourceManager;
        }

		#endregion
		private void ConstructorUserCode() {
		}


    }

    #endregion
}
