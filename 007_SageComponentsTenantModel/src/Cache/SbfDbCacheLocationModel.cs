/*
 * Describes the SbfDbCacheLocation meta class. The constructor creates six owned properties, each
 * a sized string or a Guid, and sets a Definition expression on five of them; CacheName gets none.
 * Collections come back typed as UbiList<ISbfDbCacheLocation>. The registry key and the resource
 * manager are both taken from the cache namespace.
 */
using System;
using Valdera.Kernel;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Sql;
using Sage.Components.Tenant.Model.Main;


namespace Sage.Components.Tenant.Model.Cache
{
	/// <summary>
	/// Abstract; the base class adds the InstanceId primary key and sets the external name to
	/// SbfDbCacheLocation.
	/// </summary>
	[Serializable]
	public abstract class SbfDbCacheLocationModel : SbfTenantTransactableModel
	{
		///	WorldName + '_' + Utils.parse(CacheName,20,32)
		public readonly UbiProperty CacheNameProperty;
		///	DbLocation.InstanceId
		public readonly UbiProperty IdDbLocationProperty;
		///	DbLocation.BaseName + '_' +  ServerLocation.InstanceId
		public readonly UbiProperty DbNameProperty;
		///	'LOC' + Utils.parse(CacheName,1,9)
		public readonly UbiProperty SchemaNameProperty;
		///	Constant.MAIN_WORLD
		public readonly UbiProperty WorldNameProperty;
		///	Constant.DEFAULT_WORLD_VERSION
		public readonly UbiProperty WorldVersionProperty;
		

		/// <summary>
		/// Each Definition goes through the field assigned just before it, so a property must be
		/// created before its Definition is set.
		/// </summary>
		protected SbfDbCacheLocationModel( UbiBaseWorld world, Type type, string name ):base(world, type, name, "SbfDbCacheLocation")
		{
			// Owned properties
			CacheNameProperty = new UbiProperty( this, "CacheName", UbiString.Domain.Make( 255, UbiString.Domain.CmpEnum.CASE_INSENSITIVE ), UbiProperty.Flags.OWNED );
			// Its Definition ties this value to the linked DbLocation's InstanceId.
			IdDbLocationProperty = new UbiProperty( this, "IdDbLocation", UbiGuid.DefaultDomain, UbiProperty.Flags.OWNED );
			IdDbLocationProperty.Definition = "DbLocation.InstanceId";
			DbNameProperty = new UbiProperty( this, "DbName", UbiString.Domain.Make( 255, UbiString.Domain.CmpEnum.CASE_INSENSITIVE ), UbiProperty.Flags.OWNED );
			// The helper must run after DbNameProperty is assigned, because it writes through that
			// field.
			DbName_PropertyDefinition();
			SchemaNameProperty = new UbiProperty( this, "SchemaName", UbiString.Domain.Make( 255, UbiString.Domain.CmpEnum.CASE_INSENSITIVE ), UbiProperty.Flags.OWNED );
			// This is the only expression here that reads a sibling property, CacheName, which
			// gets no Definition of its own.
			SchemaNameProperty.Definition = "'LOC' + Utils.parse(CacheName,1,9)";
			// WorldName is capped at 4 characters and WorldVersion at 10, and both use default
			// comparison instead of the case-insensitive comparison used for the 255-character
			// names.
			WorldNameProperty = new UbiProperty( this, "WorldName", UbiString.Domain.Make( 4, UbiString.Domain.CmpEnum.DEFAULT ), UbiProperty.Flags.OWNED );
			WorldNameProperty.Definition = "Constant.MAIN_WORLD";
			WorldVersionProperty = new UbiProperty( this, "WorldVersion", UbiString.Domain.Make( 10, UbiString.Domain.CmpEnum.DEFAULT ), UbiProperty.Flags.OWNED );
			WorldVersionProperty.Definition = "Constant.DEFAULT_WORLD_VERSION";

			// Table name
			TableName = "SbfDbCacheLocation";
			// Runs last, so any code added there sees every property already built.
			ConstructorUserCode();
		}

		///	Created an UbiList of ISbfDbCacheLocation
		public new UbiList<ISbfDbCacheLocation> NewCollection()
		{ return (UbiList<ISbfDbCacheLocation>)base.NewCollection(); }

		///	Created an UbiList of ISbfDbCacheLocation
		public override UbiCollection NewCollection( object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly )
		{ return new UbiList<ISbfDbCacheLocation>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly ); }

		///	Gets the default Key used to lookup this object in the IocRegistry
		protected override string GetDefaultRegistrationKey()
		{
			// Matches ISbfDbCacheLocation's full name, and objects are looked up in the
			// IocRegistry under this key.
			return "Sage.Components.Tenant.Model.Cache.ISbfDbCacheLocation";
		}

		///	Gets the CacheBaseStrings ResourceManager
		public override System.Resources.ResourceManager GetResourceManager()
		{
			return CacheBaseStrings.ResourceManager;
		}

		private void ConstructorUserCode()
		{
		}

		/// <summary>
		/// Called once from the constructor, after DbNameProperty exists.
		/// </summary>
		private void DbName_PropertyDefinition()
		{
			DbNameProperty.Definition = "DbLocation.BaseName + '_' +  ServerLocation.InstanceId";
		}

	}

}
