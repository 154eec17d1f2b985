/*
 * Defines the abstract metadata for per-user setting records, passing "Setting" to the
 * transactable base. The constructor builds five properties and one index, links the user id to
 * the transactable InstanceId, names the table and calls an empty hook. The remaining members
 * mirror the audit model: typed SecuritySetting collections, a registration key and the shared
 * core resource manager.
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
    /// Abstract, so a concrete subclass supplies the world, runtime type and name.
    /// </summary>
    [Serializable, SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
    public abstract class SecuritySettingModel : SecuritySecurityTransactableModel
    {
        /// <summary>
        /// Each descriptor field is assigned exactly once, in the constructor below.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public readonly UbiProperty InstancedIdUserProperty;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public readonly UbiProperty NameProperty;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public readonly UbiProperty ValueProperty;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public readonly UbiProperty BigValueProperty;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public readonly UbiProperty UserProperty;
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public readonly UbiIndex IdxInstanceIdUserIndex;

        protected SecuritySettingModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "Setting")
        {
            // Unlike the audit model's nullable user id, this one uses UbiGuid.DefaultDomain and
            // carries the UniqueFormat and IsInvisible flags.
            InstancedIdUserProperty = new UbiProperty(this, "InstancedIdUser", UbiGuid.DefaultDomain, UbiProperty.Flags.UniqueFormat | UbiProperty.Flags.IsInvisible);
            // Name allows up to 250 characters, compared case-insensitively, with no leading
            // space.
            NameProperty = new UbiProperty(this, "Name", UbiString.Domain.Make(250, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.NoLeadingSpace), UbiProperty.Flags.UniqueFormat | UbiProperty.Flags.IsInvisible);
            // Value is capped at 255 characters. Longer content has to go in BigValue.
            ValueProperty = new UbiProperty(this, "Value", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.NoLeadingSpace, false, true));
            // BigValue uses a memo domain instead of a length-limited string.
            BigValueProperty = new UbiProperty(this, "BigValue", UbiMemo.Domain.Make(true));
            // The lookup text ties User to SecurityUser.IdxPrimaryKey, keyed on InstancedIdUser,
            // and adds the UniqueFormat flag.
            UserProperty = new UbiProperty(this, "User", UbiBaseObject.DefaultDomain, "SecurityUser.IdxPrimaryKey(InstancedIdUser)", UbiProperty.Flags.UniqueFormat);
            // Same shape as the audit index, except that the second boolean argument is true here.
            IdxInstanceIdUserIndex = new UbiIndex(this, "IdxInstanceIdUser", new UbiProperty[] { InstancedIdUserProperty }, false, true, "", true);
            InstancedIdUserProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "ISecuritySecurityTransactable", "InstanceId") };
            TableName = "SecuritySetting";
            // Runs after every field and the table name are set.
            ConstructorUserCode();
        }

        /// <summary>
        /// Throws InvalidCastException unless the base overload yields a
        /// UbiList&lt;SecuritySetting&gt;.
        /// </summary>
        public UbiList<SecuritySetting> NewCollection()
        {
            return (UbiList<SecuritySetting>)base.NewCollection();
        }

        /// <summary>
        /// Passes all arguments straight into a new UbiList&lt;SecuritySetting&gt; owned by this
        /// model.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<SecuritySetting>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            // The key names the SecuritySetting record type.
            return "Valdera.Security.Model.Core.SecuritySetting";
        }

        public override ResourceManager GetResourceManager()
        {
            return SecurityCoreBaseStrings.ResourceManager;
        }

        /// <summary>
        /// Empty hook, called as the constructor's final step.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private void ConstructorUserCode()
        {
        }
    }
}
