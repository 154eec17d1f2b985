using System;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Domains;

namespace Sage.Components.Tenant.Model.Main
{
	/// <summary>
	/// A serializable object bound to the tenant model; each instance is built through the single
	/// FACTORY.
	/// </summary>
	[Serializable]
	public class SbfTenantSerializableObject : UbiSerializableObject
	{
		///	The class definition of the object-uses for creating instances of SbfTenantSerializableObject
		[Serializable]
		public new class Factory : UbiSerializableObject.Factory
		{
			/// <summary>
			/// Subclasses pass their own name and type here.
			/// </summary>
			protected Factory( string name, Type type ):base(name, type)
			{}
			/// <summary>
			/// Internal, so only this assembly can create the singleton definition.
			/// </summary>
			internal Factory():base("SbfTenantSerializableObject", typeof(SbfTenantSerializableObject))
			{}

			/// <summary>
			/// Creates an instance attached to the parent, with no main manager.
			/// </summary>
			public override UbiSerializableObject CreateObject(object parent)
			{
				return new SbfTenantSerializableObject(parent);
			}

			/// <summary>
			/// Overload that also attaches the instance as a root object of mainManager.
			/// </summary>
			public virtual UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
			{
				return new SbfTenantSerializableObject(parent, mainManager);
			}
		}

		///	A unique instance of the SbfTenantSerializableObject class definition
		public static readonly Factory FACTORY = new Factory();

		/// <summary>
		/// All constructors end here; mainManager may be null.
		/// </summary>
		protected SbfTenantSerializableObject( Factory factory, object parent, UbiMainManager mainManager ):base(factory, parent, mainManager)
		{}

		/// <summary>
		/// A null manager means the instance is attached to the parent only.
		/// </summary>
		protected SbfTenantSerializableObject( Factory factory, object parent ):this( factory, parent, null )
		{}

		///	Constructor used by the Class definition to create a new instance
		///	which will be added to the given parent object or manager
		///	@param parent	the parent object to add this instance to
		///	@param mainManager	the manager to which this instance will be added  as root object
		internal SbfTenantSerializableObject( object parent, UbiMainManager mainManager ):base(FACTORY, parent, mainManager)
		{}

		///	Constructor used by the Class definition to create a new instance
		///	which will be added to the given parent object
		///	@param parent	the parent object to add this instance to
		internal SbfTenantSerializableObject( object parent ):this( parent, null )
		{}
	}
}
