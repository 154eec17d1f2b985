/*
 * Defines a serializable security object and its factory. The internal constructors pass the
 * static FACTORY to the base, so objects made without a factory argument belong to it, while the
 * protected constructors let subclasses pass their own factory. Each constructor ends at the
 * three-argument base call, with a null main manager when none is given. Factory.CreateObject
 * builds objects through the internal constructors, with or without a main manager.
 */
using Valdera.Kernel;
using Valdera.Kernel.Meta;

namespace Valdera.Security.Model.Main
{
    [System.Serializable]
    public class SecuritySerializableObject : UbiSerializableObject
    {
        protected SecuritySerializableObject(SecuritySerializableObject.Factory factory, object parent, UbiMainManager mainManager)
            : base(factory, parent, mainManager)
        {
        }

        protected SecuritySerializableObject(SecuritySerializableObject.Factory factory, object parent)
            : this(factory, parent, null)
        {
        }

        internal SecuritySerializableObject(object parent, UbiMainManager mainManager)
            : base(FACTORY, parent, mainManager)
        {
        }

        internal SecuritySerializableObject(object parent)
            : this(parent, null)
        {
        }

    	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1708:IdentifiersShouldDifferByMoreThanCase")]
		public static readonly Factory FACTORY = new Factory();
		[System.Serializable]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
		public class Factory : Valdera.Kernel.Meta.UbiSerializableObject.Factory
		{
			/// <summary>
			/// For derived factories, which supply their own name and type; the internal
			/// constructor below fixes both to SecuritySerializableObject.
			/// </summary>
			protected Factory(string name, System.Type type) : base(name, type)
			{}
			internal Factory() : base("SecuritySerializableObject", typeof(SecuritySerializableObject))
			{}
			public override Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent)
			{ return new SecuritySerializableObject(parent);}

			/// <summary>
			/// A virtual overload, unlike the override above, so derived factories can change how
			/// objects with a main manager are made.
			/// </summary>
			public virtual Valdera.Kernel.Meta.UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
			{ return new SecuritySerializableObject(parent, mainManager);}

		}
	}
}
