using System;
using Valdera.Kernel;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Sql;
using System.Security;
using Sage.Components.Tenant.Model.Main;


namespace Sage.Components.Tenant.Model.Cache
{
	/// <summary>
	/// Abstract metadata for the SbfDbServerLocation class: it declares each property's domain and
	/// flags and maps the class to the SbfDbServerLocation table; a concrete subclass supplies the
	/// type and name.
	/// </summary>
	[Serializable]
	public abstract class SbfDbServerLocationModel : SbfTenantTransactableModel
	{
		///	the relative Weight of this server for the setup process (ex. ratio=1 gives half the load of ratio=2 )
		public readonly UbiProperty RatioProperty;
		///	The dialect used to connect to the rdbms server
		public readonly UbiProperty DialectProperty;
		///	The login to use to connect to the rdbms server
		public readonly UbiProperty LoginProperty;
		///	The password to use to connect to the rdbms server
		public readonly UbiProperty PasswordProperty;
		///	The name of the rdbms server
		public readonly UbiProperty ServerNameProperty;
		///	Server Oracle,Server SQL
		public readonly UbiProperty ServerTypeProperty;
		///	enabled/disabled for setup
		public readonly UbiProperty EnabledProperty;
		///	The total size (in Giga Bytes) avalaible for DBs on that location
		public readonly UbiProperty TotalSizeProperty;
		///	all the db locations installed on this server
		public readonly UbiProperty DbLocationsProperty;
		

		/// <summary>
		/// The last base argument becomes the external name, while the table name is set separately
		/// below, so both must be kept in step when renaming.
		/// </summary>
		protected SbfDbServerLocationModel( UbiBaseWorld world, Type type, string name ):base(world, type, name, "SbfDbServerLocation")
		{
			// Owned properties
			RatioProperty = new UbiProperty( this, "Ratio", UbiInteger.Int32Domain, UbiProperty.Flags.None );
			// Dialect, Login and Password share the same numeric flag value and are all marked as
			// results, unlike the plain OWNED properties; change them together.
			DialectProperty = new UbiProperty( this, "Dialect", UbiDomain.ForType( typeof( SbfSqlDialect )), (UbiProperty.Flags)259 );
			DialectProperty.SetIsResult();
			// Logins compare case-insensitively and are limited to 255 characters.
			LoginProperty = new UbiProperty( this, "Login", UbiString.Domain.Make( 255, UbiString.Domain.CmpEnum.CmpUpper , UbiString.Domain.CharConstraintEnum.None ), (UbiProperty.Flags)259 );
			LoginProperty.SetIsResult();
			// The password's domain is SecureString, so the value is never held as a plain string
			// in the model.
			PasswordProperty = new UbiProperty( this, "Password", UbiDomain.ForType( typeof( SecureString )), (UbiProperty.Flags)259 );
			PasswordProperty.SetIsResult();
			// Server names compare case-insensitively, so two names that differ only in case count
			// as the same server.
			ServerNameProperty = new UbiProperty( this, "ServerName", UbiString.Domain.Make( 255, UbiString.Domain.CmpEnum.CmpUpper , UbiString.Domain.CharConstraintEnum.None ), UbiProperty.Flags.None );
			// The second argument is false here, as in every other enum domain built in this
			// model.
			ServerTypeProperty = new UbiProperty( this, "ServerType", UbiCSharpEnum.Domain.MakeDomain( typeof( DialectType ), false ), UbiProperty.Flags.None );
			EnabledProperty = new UbiProperty( this, "Enabled", UbiBoolean.DefaultDomain, UbiProperty.Flags.None );
			// Unlike ISbfDbLocation.TotalSize, this total is documented in gigabytes.
			TotalSizeProperty = new UbiProperty( this, "TotalSize", UbiInteger.Int32Domain, UbiProperty.Flags.None );
			// collection properties
			DbLocationsProperty = new UbiProperty( this, "DbLocations", UbiCollection.DefaultDomain, "ISbfDbLocation.IdxServerLocation(InstanceId)" );

			// Table name
			TableName = "SbfDbServerLocation";
			// The hook runs last, after every property and the table name are set, so custom code
			// can rely on them.
			ConstructorUserCode();
		}

		///	Created an UbiList of ISbfDbServerLocation
		public new UbiList<ISbfDbServerLocation> NewCollection()
		{ return (UbiList<ISbfDbServerLocation>)base.NewCollection(); }

		///	Created an UbiList of ISbfDbServerLocation
		public override UbiCollection NewCollection( object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly )
		{ return new UbiList<ISbfDbServerLocation>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly ); }

		///	Gets the default Key used to lookup this object in the IocRegistry
		protected override string GetDefaultRegistrationKey()
		{
			// This key must match the full name of the interface that the IoC registry resolves.
			return "Sage.Components.Tenant.Model.Cache.ISbfDbServerLocation";
		}

		///	Gets the CacheBaseStrings ResourceManager
		public override System.Resources.ResourceManager GetResourceManager()
		{
			// Cache-package classes take their localized strings from CacheBaseStrings.
			return CacheBaseStrings.ResourceManager;
		}

		/// <summary>
		/// Empty extension hook for custom constructor logic.
		/// </summary>
		private void ConstructorUserCode()
		{
		}

	}

}
