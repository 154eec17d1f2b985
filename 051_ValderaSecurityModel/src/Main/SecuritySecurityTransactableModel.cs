/*
 * Base metadata for transactable security objects. Every model built on it gets a stored Guid
 * InstanceId as its primary key, registered under the index name IdxPrimaryKey, and an optional
 * list of GDPR-tagged properties. GdprProperty pairs a property with its GdprLevel.
 */
using System.Diagnostics.CodeAnalysis;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace Valdera.Security.Model.Main
{
	[System.Serializable, SuppressMessage("Microsoft.Usage", "CA2237:MarkISerializableTypesWithSerializable"), SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
	public abstract class SecuritySecurityTransactableModel : UbiBaseObject.Factory
	{
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty InstanceIdProperty ;
		public System.Collections.Generic.List<GdprProperty> GdprProperties;
		/// <summary>
		/// False both while GdprProperties is null and when the list is empty.
		/// </summary>
		public bool ContainsGdprProperties
		{
			get
			{
				return (GdprProperties != null && GdprProperties.Count > 0);
			}
		}
		protected SecuritySecurityTransactableModel(UbiBaseWorld world, System.Type type, string name, string externalName)
			: base(world, type, name)
		{
			ExternalName = externalName;
			InstanceIdProperty = new UbiProperty(this, "InstanceId", UbiGuid.DefaultDomain, UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.IsStored);
			// IdxPrimaryKey is the index name that expression strings in other models refer to,
			// e.g. "SecurityUser.IdxPrimaryKey(ParentID)".
			MakePrimaryKey("IdxPrimaryKey", new UbiProperty[] { InstanceIdProperty }, "");
			UseGuidAsPK = true;
			ConstructorUserCode();
		}
		/// <summary>
		/// Replaces any existing list with a new empty one; the constructor does not call it.
		/// </summary>
		protected virtual void AddGdprProperties()
        {
            GdprProperties = new System.Collections.Generic.List<GdprProperty>();
        }

		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		private void ConstructorUserCode()
		{
		}
	}

    public class GdprProperty
    {
        public readonly UbiProperty Property;
        public readonly GdprLevel Level;

        public GdprProperty(UbiProperty property, GdprLevel level)
        {
            Property = property;
            Level = level;
        }
    }
}
