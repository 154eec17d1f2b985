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
	/// The class is used to follow which named enitity is handled by which host.
	/// No tracking exists between named entities and servers which are not the current.
	/// </summary>
	[Serializable]
	public abstract class SbfTrackingModel : Sage.Components.Tenant.Model.Main.SbfTenantTransactableModel
	{
		/// ID of the named entiity tracked
		public readonly UbiProperty EntityInstanceIdProperty;
		/// ID of the host tracking
		public readonly UbiProperty HostInstanceIdProperty;
		

		/// <summary>
		/// Metadata for SbfTracking; both ends of the link are indexed.
		/// </summary>
		protected SbfTrackingModel( UbiBaseWorld world, Type type, string name ):base(world, type, name, "SbfTracking")
		{
			// Owned properties
			EntityInstanceIdProperty = new UbiProperty( this, "EntityInstanceId", UbiGuid.DefaultDomain, (UbiProperty.Flags)1025 );
			// The index IdxEntity serves lookups by entity.
			EntityInstanceIdProperty.SetIsIndexAttribute( "IdxEntity" );
			// Same indexed flag value as the entity id.
			HostInstanceIdProperty = new UbiProperty( this, "HostInstanceId", UbiGuid.DefaultDomain, (UbiProperty.Flags)1025 );
			// The index IdxHost serves lookups by host.
			HostInstanceIdProperty.SetIsIndexAttribute( "IdxHost" );

			// Table name
			TableName = "SbfTracking";
			// Runs after the indexes are set.
			ConstructorUserCode();
		}

		///	Created an UbiList of ISbfTracking
		public new UbiList<ISbfTracking> NewCollection()
		{ return (UbiList<ISbfTracking>)base.NewCollection(); }

		///	Created an UbiList of ISbfTracking
		public override UbiCollection NewCollection( object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly )
		{ return new UbiList<ISbfTracking>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly ); }

		///	Gets the default Key used to lookup this object in the IocRegistry
		protected override string GetDefaultRegistrationKey()
		{
			// IoC key for ISbfTracking.
			return "Sage.Components.Tenant.Model.Application.ISbfTracking";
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
