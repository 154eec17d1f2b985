/*
 * Describes the access-right entity to the framework's metadata layer. The four-argument
 * constructor creates six property descriptors owned by this model, makes Name a secondary key and
 * sets the table name. The factory members return typed lists of SecurityAccessRight and supply
 * the registration key and resource strings. The two-argument constructor chains to the
 * four-argument one with fixed names and marks the model abstract only afterwards, so subclasses
 * that call the four-argument constructor directly are not made abstract by it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Security;
using Valdera.Kernel.Domains;

namespace Valdera.Security.Model.Core
{
    [Serializable, SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
    public abstract class SecurityAccessRightModel : Valdera.Security.Model.Main.SecuritySecurityTransactableModel
    {

        /// <summary>
        /// Assigned once in the four-argument constructor, which passes this model as the owner of
        /// each descriptor; the other descriptor fields follow the same rule.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty IsBuiltInProperty;

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty NameProperty;

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty PermissionProperty;

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty LinksToUsersProperty;

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty LinksToRolesProperty;

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty AceProperty;

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private void ConstructorUserCode()
        {
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected SecurityAccessRightModel(UbiBaseWorld world, Type type)
            : this(world, type, "SecurityAccessRight", "AccessRight")
        {
            // Runs after the whole four-argument constructor, ConstructorUserCode included, so
            // nothing in that chain sees the flag set.
            IsAbstract = true;
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected SecurityAccessRightModel(UbiBaseWorld world, Type type, string name, string externalName)
            : base(world, type, name, externalName)
        {
            IsBuiltInProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IsBuiltIn", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
            NameProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Name", Valdera.Kernel.Core.UbiString.Domain.Make(150, (Valdera.Kernel.Core.UbiString.Domain.CmpEnum)2, 0), (Valdera.Kernel.Meta.UbiProperty.Flags)129L);
            PermissionProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Permission", Kernel.Meta.UbiDomain.ForType(typeof(Valdera.Kernel.Security.UbiPermission)), (Valdera.Kernel.Meta.UbiProperty.Flags)387L);
            PermissionProperty.SetIsResult();
            // The text argument selects link records through
            // SecurityUserToAccessRightLink.ByAccessRight by this instance's InstanceId. Because
            // it is a string, the compiler does not check it, so renaming that type or index
            // breaks it only at run time.
            LinksToUsersProperty = new Valdera.Kernel.Meta.UbiProperty(this, "LinksToUsers", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "SecurityUserToAccessRightLink.ByAccessRight(InstanceId,*)", Valdera.Kernel.Meta.UbiProperty.Flags.Vital);
            LinksToRolesProperty = new Valdera.Kernel.Meta.UbiProperty(this, "LinksToRoles", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "SecurityRoleToAccessRightLink.ByAccessRight(InstanceId,*)", Valdera.Kernel.Meta.UbiProperty.Flags.Vital);
            // Ace follows the same pattern through SecurityAce.IdxByACR but is built without a
            // flags argument, unlike the two link collections marked Vital.
            AceProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Ace", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "SecurityAce.IdxByACR(InstanceId)");
            // Must follow the assignment of NameProperty, since the array captures the field's
            // current value and would otherwise hold null.
            MakeSecondaryKey(new Valdera.Kernel.Meta.UbiProperty[1] 
      { NameProperty }, true);
            TableName = "SecurityAccessRight";
            // Called last, once every descriptor exists; its body is empty in this class.
            ConstructorUserCode();
        }

        //Begin Of Factory members

        public UbiList<Valdera.Security.Model.Core.SecurityAccessRight> NewCollection()
        {
            // Casts through object so the compiler accepts the conversion from the base return
            // type. At run time it throws InvalidCastException unless the base call yields a
            // UbiList of SecurityAccessRight, which is the type the override below builds.
            UbiList<Valdera.Security.Model.Core.SecurityAccessRight> coll = (UbiList<Valdera.Security.Model.Core.SecurityAccessRight>)(object)base.NewCollection();
            return coll;
        }
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Forwards every argument unchanged and makes this model the list's owner.
            return new UbiList<Valdera.Security.Model.Core.SecurityAccessRight>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            // The key is the entity type's full name, not this model's.
            return "Valdera.Security.Model.Core.SecurityAccessRight";
        }

        public override System.Resources.ResourceManager GetResourceManager()
        {
            return global::Valdera.Security.Model.Core.SecurityCoreBaseStrings.ResourceManager;
        }
        //End Of Factory members
    }
}
