using System;
using Valdera.Kernel;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Sql;



namespace Sage.Components.Tenant.Model.Main
{
	///	Define common Tranasctable class properties
	[Serializable]
	public abstract class SbfTenantTransactableModel : UbiBaseObject.Factory
	{
		///	The unique ID of the object-only used when it is created inside a transaction
		public readonly UbiProperty InstanceIdProperty;

		/// <summary>
		/// Every tenant transactable class gets a Guid InstanceId as its single-column primary key,
		/// IdxPrimaryKey.
		/// </summary>
		protected SbfTenantTransactableModel( UbiBaseWorld world, Type type, string name, string externalName ):base(world,type, name)
		{
			// External name used for this class, separate from the table name.
			ExternalName = externalName;
			// The flag value differs from OWNED; it is kept as written.
			InstanceIdProperty = new UbiProperty( this, "InstanceId", UbiGuid.DefaultDomain, (UbiProperty.Flags)257 );
			// The key must be created after InstanceIdProperty exists.
			MakePrimaryKey( "IdxPrimaryKey", new UbiProperty[]{ InstanceIdProperty }, "" );
			// Primary keys are Guids rather than numeric sequences.
			UseGuidAsPK = true;

			// Runs after the key is defined, so custom code can rely on it.
			ConstructorUserCode();
		}
		/// <summary>
		/// Empty extension hook.
		/// </summary>
		private void ConstructorUserCode()
		{
		}
	}
}
