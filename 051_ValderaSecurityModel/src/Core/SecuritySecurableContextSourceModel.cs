/*
 * Describes the metadata model for securable context source objects, plus a small holder that
 * pairs an object with an access right. The abstract model fixes its table name, registration key
 * and resource strings, and hands out typed UbiList collections. The two-argument constructor
 * supplies default names and marks the model abstract, chaining through the four-argument one. The
 * wrapper stands apart from the model, and its values are fixed at construction.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Security.Model.Main;

namespace Valdera.Security.Model.Core
{
    [Serializable]
    [SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
    public abstract class SecuritySecurableContextSourceModel : SecuritySecurityTransactableModel
    {
	[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
	private void ConstructorUserCode()
	{
}

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected SecuritySecurableContextSourceModel(UbiBaseWorld world, System.Type type)
				: this(world, type, "SecuritySecurableContextSource", "SecurableContextSource")
		{
			// Set after the chained constructor finishes, so a subclass that calls the
			// four-argument constructor directly is not marked abstract.
			IsAbstract = true;
		}

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected SecuritySecurableContextSourceModel(UbiBaseWorld world, System.Type type, string name, string externalName)
			: base(world, type, name, externalName)
		{
			TableName = "SecuritySecurableContextSource";
			ConstructorUserCode();
		}

		public UbiList<SecuritySecurableContextSource> NewCollection()
		{
			// Throws InvalidCastException if the base result is not a
			// UbiList<SecuritySecurableContextSource>; the override below builds exactly that
			// type.
			return (UbiList<SecuritySecurableContextSource>)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<SecuritySecurableContextSource>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "Valdera.Security.Model.Core.SecuritySecurableContextSource";
		}

		public override ResourceManager GetResourceManager()
		{
			return SecurityCoreBaseStrings.ResourceManager;
		}
	}

    public class SecuritySecuredResourceWrapper : ISecuritySecuredResource
    {
        public SecuritySecuredResourceWrapper(object instance, SecurityAccessRight accessRight)
        {
            Instance = instance;
            AccessRight = accessRight;
        }

        /// <summary>
        /// Internal, so only this assembly can read the wrapped object, while AccessRight is
        /// public.
        /// </summary>
        internal object Instance { get; }

        public SecurityAccessRight AccessRight { get; }
    }
}
