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
	/// The SbfEntity class is used in the  tracking and affinity processes:<ul>
	///  <li> Tracking is a process to identify which host is dealing with a given named entity to pass control to the host
	///  taking the lead whenever interface or managers are called to provide the named entity.
	/// This tracking is done by comparing the name of the Host handling the control with the tracked host for the forced named entity</li>
	///  <li>Affinity is a way to speed up the process of finding the host to pass the call to. It allows finding the targetted host on the basis
	///  of the entity name alone. This avoid a cache query. </li>
	/// </ul>
	/// </summary>
	[Serializable]
	public abstract class SbfEntityModel : Sage.Components.Tenant.Model.Main.SbfTenantTransactableModel
	{
		/// externalized///An externalized name for the entity class SbfEntity
		public readonly UbiProperty NameProperty;
		

		/// <summary>
		/// Metadata for SbfEntity: a single indexed Name property.
		/// </summary>
		protected SbfEntityModel( UbiBaseWorld world, Type type, string name ):base(world, type, name, "SbfEntity")
		{
			// Owned properties
			NameProperty = new UbiProperty( this, "Name", UbiString.Domain.Make( 1024, UbiString.Domain.CmpEnum.CASE_INSENSITIVE ), (UbiProperty.Flags)1025 );
			// The index IdxName backs lookup by name, such as GetEntityByName.
			NameProperty.SetIsIndexAttribute( "IdxName" );

			// Table name
			TableName = "SbfEntity";
			// Runs after the property and table are set.
			ConstructorUserCode();
		}

		///	Created an UbiList of ISbfEntity
		public new UbiList<ISbfEntity> NewCollection()
		{ return (UbiList<ISbfEntity>)base.NewCollection(); }

		///	Created an UbiList of ISbfEntity
		public override UbiCollection NewCollection( object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly )
		{ return new UbiList<ISbfEntity>( this, contents, sortExpressions, sortBits, restrictingValues, readOnly ); }

		///	Gets the default Key used to lookup this object in the IocRegistry
		protected override string GetDefaultRegistrationKey()
		{
			// IoC key for ISbfEntity.
			return "Sage.Components.Tenant.Model.Application.ISbfEntity";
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
