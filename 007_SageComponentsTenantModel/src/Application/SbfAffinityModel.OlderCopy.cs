using System;
using Valdera.Kernel;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Sql;



namespace Sage.Components.Tenant.Model.Application
{
	/// <summary>
	/// The <code>SbfAffinity</code> class defines objects which represents a link between the SbfEntity class and the SbfHost class.
	/// It enables linking a host and an entity so as to create affinity between a named entity in a host name.
	/// </summary>
	[Serializable]
	public abstract class SbfAffinityModel : Sage.Components.Tenant.Model.Main.SbfTenantTransactableModel
	{
		/// <summary>
		/// Entity end of the affinity, held as a plain Guid.
		/// </summary>
		public readonly UbiProperty SourceEntityInstanceIdProperty;
		/// <summary>
		/// Host end of the affinity; it uses the indexed flag value.
		/// </summary>
		public readonly UbiProperty TargetHostInstanceIdProperty;
		

		/// <summary>
		/// Table and external name are SbfAffinity.
		/// </summary>
		protected SbfAffinityModel( UbiBaseWorld world, Type type, string name ):base(world, type, name, "SbfAffinity")
		{
			// Owned properties
			SourceEntityInstanceIdProperty = new UbiProperty( this, "SourceEntityInstanceId", UbiGuid.DefaultDomain, UbiProperty.Flags.OWNED );
			// The same numeric flag value marks each property that is given an index right after
			// it.
			TargetHostInstanceIdProperty = new UbiProperty( this, "TargetHostInstanceId", UbiGuid.DefaultDomain, (UbiProperty.Flags)1025 );
			// The index IdxTarget lets affinities be looked up by host.
			TargetHostInstanceIdProperty.SetIsIndexAttribute( "IdxTarget" );

			// Table name
			TableName = "SbfAffinity";
			// Runs after the index is set.
			ConstructorUserCode();
		}

		///	Created an UbiList of ISbfAffinity
		public new UbiList<ISbfAffinity> NewCollection()
		{ return (UbiList<ISbfAffinity>)base.NewCollection(); }

		///	Created an UbiList of ISbfAffinity
		public override UbiCollection NewCollection( object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly )
		{ return new UbiList<ISbfAffinity>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly ); }

		///	Gets the default Key used to lookup this object in the IocRegistry
		protected override string GetDefaultRegistrationKey()
		{
			// IoC key for ISbfAffinity.
			return "Sage.Components.Tenant.Model.Application.ISbfAffinity";
		}

		///	Gets the ApplicationBaseStrings ResourceManager
		public override System.Resources.ResourceManager GetResourceManager()
		{
			// Application-package resources.
			return ApplicationBaseStrings.ResourceManager;
		}

		/// <summary>
		/// Empty extension hook.
		/// </summary>
		private void ConstructorUserCode()
		{
		}

	}

}
