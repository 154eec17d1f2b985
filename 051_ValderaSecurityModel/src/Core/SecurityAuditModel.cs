/*
 * Defines the abstract metadata for audit records on top of SecuritySecurityTransactableModel,
 * passing "Audit" to the base constructor. The constructor creates seven property descriptors and
 * one index, each bound to this model. It then links the user id property to the transactable
 * InstanceId, sets the table name and calls an empty hook. The NewCollection pair, the
 * registration key and the resource manager override give callers typed SecurityAudit lists and
 * the shared core strings.
 */
using System;

using Valdera.Kernel.Expressions;

using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;

using Valdera.Security.Model.Main;
using System.Resources;
using System.Diagnostics.CodeAnalysis;
namespace Valdera.Security.Model.Core
{
    /// <summary>
    /// Abstract, so a concrete subclass must supply the world, runtime type and name that are
    /// passed through to the base.
    /// </summary>
    [Serializable, SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
    public abstract class SecurityAuditModel : SecuritySecurityTransactableModel
    {
        /// <summary>
        /// Each public readonly field is assigned once in the constructor; readonly stops
        /// reassigning the field but not changes to the descriptor object it refers to.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public readonly UbiProperty InstanceIdUserProperty;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public readonly UbiProperty TimeStampProperty;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public readonly UbiProperty EventProperty;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public readonly UbiProperty DataProperty;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public readonly UbiProperty EventTypeProperty;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public readonly UbiProperty IPProperty;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public readonly UbiProperty UserProperty;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public readonly UbiIndex IdxInstanceIdUserIndex;

        protected SecurityAuditModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "Audit")
        {
            // Uses the nullable Guid domain, whereas the setting model's user id uses
            // UbiGuid.DefaultDomain.
            InstanceIdUserProperty = new UbiProperty(this, "InstanceIdUser", UbiGuid.NullableDomain);
            TimeStampProperty = new UbiProperty(this, "TimeStamp", UbiTimestamp.NotNullableDomain, UbiProperty.Flags.UniqueFormat);
            // Event text is limited to 255 characters, compared case-insensitively and kept free
            // of a leading space.
            EventProperty = new UbiProperty(this, "Event", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.NoLeadingSpace, false, true));
            DataProperty = new UbiProperty(this, "Data", UbiXmlDocument.DefaultDomain);
            // EventType takes its values from the SecurityAuditEventType enum and carries both the
            // UniqueFormat and IsInvisible flags.
            EventTypeProperty = new UbiProperty(this, "EventType", UbiCSharpEnum.Domain.MakeDomain(typeof(SecurityAuditEventType), false), UbiProperty.Flags.UniqueFormat | UbiProperty.Flags.IsInvisible);
            // IP uses the same string settings as Event, but with a 40 character limit.
            IPProperty = new UbiProperty(this, "IP", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.NoLeadingSpace, false, true));
            // The text argument ties User to SecurityUser.IdxPrimaryKey, keyed on InstanceIdUser,
            // so the user is found from the stored id.
            UserProperty = new UbiProperty(this, "User", UbiBaseObject.DefaultDomain, "SecurityUser.IdxPrimaryKey(InstanceIdUser)");
            // The index covers InstanceIdUser alone.
            IdxInstanceIdUserIndex = new UbiIndex(this, "IdxInstanceIdUser", new UbiProperty[] { InstanceIdUserProperty }, false, false, "", true);
            InstanceIdUserProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "ISecuritySecurityTransactable", "InstanceId") };
            TableName = "SecurityAudit";
            // Runs last so the hook sees every field and the table name already assigned.
            ConstructorUserCode();
        }

        /// <summary>
        /// The cast succeeds only if the base overload returns a UbiList&lt;SecurityAudit&gt;, such
        /// as the list built by the override below; any other type throws InvalidCastException.
        /// </summary>
        public UbiList<SecurityAudit> NewCollection()
        {
            return (UbiList<SecurityAudit>)base.NewCollection();
        }

        /// <summary>
        /// Forwards every argument unchanged into a new UbiList&lt;SecurityAudit&gt; tied to this
        /// model.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<SecurityAudit>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// The key is the full name of the SecurityAudit record type, not of this model class.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            return "Valdera.Security.Model.Core.SecurityAudit";
        }

        /// <summary>
        /// Returns the static manager of SecurityCoreBaseStrings, the same one the setting model
        /// uses.
        /// </summary>
        public override ResourceManager GetResourceManager()
        {
            return SecurityCoreBaseStrings.ResourceManager;
        }

        /// <summary>
        /// Empty extension point, called at the end of the constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private void ConstructorUserCode()
        {
        }
    }
}
