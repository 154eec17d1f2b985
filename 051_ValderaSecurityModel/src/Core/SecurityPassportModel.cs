/*
 * Describes the passport entity to the framework's metadata layer in the same way as the
 * access-right model. The four-argument constructor creates seventeen property descriptors owned
 * by this model, then builds three indexes over Email, WindowsAccount and SageId, makes LoginCode
 * a secondary key and sets the table name. It finally runs ConstructorUserCode, which adjusts two
 * of the descriptors. The indexes and the secondary key take the descriptor fields as array
 * elements, so they must be built after those fields are assigned. The factory members return
 * typed lists of SecurityPassport and supply the registration key and resource strings.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;

namespace Valdera.Security.Model.Core
{
    [Serializable, SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
    public abstract class SecurityPassportModel : Valdera.Security.Model.Main.SecuritySecurityTransactableModel
    {
        /// <summary>
        /// Assigned once in the four-argument constructor; the descriptor and index fields below
        /// follow the same rule.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty IsBuiltInProperty;

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty EmailProperty;

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty LastLoginProperty;

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty LoginCodeProperty;

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty PasswordProperty;

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty FirstNameProperty;

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty WindowsAccountProperty;

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty LastNameProperty;

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty IsLockedProperty;

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty PhoneNumberProperty;

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty PasswordCompatProperty;

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty IsEnabledProperty;

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty SageIdProperty;

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty LastIPProperty;

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty CivilityProperty;

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty ThemeProperty;

        [SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public readonly UbiProperty UserProperty;

        /// <summary>
        /// Index fields are built in the same constructor, after every descriptor they reference.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public readonly UbiIndex ByEmailIndex;

        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public readonly UbiIndex IDX_PassportByWindowsLoginIndex;

        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"), SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
        public readonly UbiIndex BySageIdIndex;

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected SecurityPassportModel(UbiBaseWorld world, Type type)
            : this(world, type, "SecurityPassport", "Passport")
        {
            // Set after the full four-argument chain, including ConstructorUserCode, so the model
            // is abstract only when built through this overload.
            IsAbstract = true;
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected SecurityPassportModel(UbiBaseWorld world, Type type, string name, string externalName)
            : base(world, type, name, externalName)
        {
            // IsBuiltIn, IsLocked and IsEnabled are all mandatory booleans; IsEnabled also gets a
            // default of true in ConstructorUserCode.
            IsBuiltInProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IsBuiltIn", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
            // Email, LoginCode, FirstName and LastName share this exact string domain call and
            // numeric flags value. Password uses the same flags value with the password domain
            // instead.
            EmailProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Email", Valdera.Kernel.Core.UbiString.Domain.Make(150, (Valdera.Kernel.Core.UbiString.Domain.CmpEnum)2, 0), (Valdera.Kernel.Meta.UbiProperty.Flags)129L);
            // LastLogin takes only a domain and no flags argument; ConstructorUserCode later sets
            // SkipCheckCollisions on this property alone.
            LastLoginProperty = new Valdera.Kernel.Meta.UbiProperty(this, "LastLogin", Valdera.Kernel.DateTime.UbiTimestamp.DefaultDomain);
            LoginCodeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "LoginCode", Valdera.Kernel.Core.UbiString.Domain.Make(150, (Valdera.Kernel.Core.UbiString.Domain.CmpEnum)2, 0), (Valdera.Kernel.Meta.UbiProperty.Flags)129L);
            PasswordProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Password", Valdera.Kernel.Core.UbiPassword.DefaultDomain, (Valdera.Kernel.Meta.UbiProperty.Flags)129L);
            FirstNameProperty = new Valdera.Kernel.Meta.UbiProperty(this, "FirstName", Valdera.Kernel.Core.UbiString.Domain.Make(150, (Valdera.Kernel.Core.UbiString.Domain.CmpEnum)2, 0), (Valdera.Kernel.Meta.UbiProperty.Flags)129L);
            // WindowsAccount, PhoneNumber and LastIP use the five-argument Make with false and
            // true as trailing arguments and pass no flags, unlike the other string properties.
            WindowsAccountProperty = new Valdera.Kernel.Meta.UbiProperty(this, "WindowsAccount", Valdera.Kernel.Core.UbiString.Domain.Make(150, (Valdera.Kernel.Core.UbiString.Domain.CmpEnum)2, 0, false, true));
            LastNameProperty = new Valdera.Kernel.Meta.UbiProperty(this, "LastName", Valdera.Kernel.Core.UbiString.Domain.Make(150, (Valdera.Kernel.Core.UbiString.Domain.CmpEnum)2, 0), (Valdera.Kernel.Meta.UbiProperty.Flags)129L);
            IsLockedProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IsLocked", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
            PhoneNumberProperty = new Valdera.Kernel.Meta.UbiProperty(this, "PhoneNumber", Valdera.Kernel.Core.UbiString.Domain.Make(30, (Valdera.Kernel.Core.UbiString.Domain.CmpEnum)2, 0, false, true));
            // PasswordCompat is marked Mandatory by name, while Password above uses the numeric
            // flags value; the two also have different domains.
            PasswordCompatProperty = new Valdera.Kernel.Meta.UbiProperty(this, "PasswordCompat", Valdera.Kernel.Core.UbiString.Domain.Make(40, (Valdera.Kernel.Core.UbiString.Domain.CmpEnum)2, 0), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
            IsEnabledProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IsEnabled", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
            // SageId uses the nullable Guid domain and is the key of BySageIdIndex below.
            SageIdProperty = new Valdera.Kernel.Meta.UbiProperty(this, "SageId", Valdera.Kernel.Core.UbiGuid.NullableDomain);
            LastIPProperty = new Valdera.Kernel.Meta.UbiProperty(this, "LastIP", Valdera.Kernel.Core.UbiString.Domain.Make(40, (Valdera.Kernel.Core.UbiString.Domain.CmpEnum)2, 0, false, true));
            // Civility is mandatory and holds a SecurityCivilityType value through an enum domain.
            CivilityProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Civility", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(Valdera.Security.Model.Core.SecurityCivilityType), false), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
            ThemeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Theme", Valdera.Kernel.Core.UbiString.Domain.Make(100, (Valdera.Kernel.Core.UbiString.Domain.CmpEnum)2, 0), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
            // User names its domain by a type string through UbiDomainThunk instead of passing a
            // domain object. Its text selects the SecurityUser whose ByPassportId entry matches
            // this passport's InstanceId. Both strings are resolved only at run time, so renames
            // of SecurityUser or that index must also be made here.
            UserProperty = new Valdera.Kernel.Meta.UbiProperty(this, "User", new UbiDomainThunk("Valdera.Security.Model.Core.SecurityUser"), "SecurityUser.ByPassportId(InstanceId)", (Valdera.Kernel.Meta.UbiProperty.Flags)257L);
            // ByEmail differs from IDX_PassportByWindowsLogin and BySageId only in its first
            // boolean argument, which is true here and false for the other two; the remaining
            // arguments are the same for all three.
            ByEmailIndex = new UbiIndex(this, "ByEmail", new Valdera.Kernel.Meta.UbiProperty[1] {
        EmailProperty
      }, true, true, "", true);
            IDX_PassportByWindowsLoginIndex = new UbiIndex(this, "IDX_PassportByWindowsLogin", new Valdera.Kernel.Meta.UbiProperty[1] {
        WindowsAccountProperty
      }, false, true, "", true);
            BySageIdIndex = new UbiIndex(this, "BySageId", new Valdera.Kernel.Meta.UbiProperty[1] { SageIdProperty }, false, true, "", true);
            // LoginCode, not Email, is the secondary key. This call must come after
            // LoginCodeProperty is assigned, because the array captures the field's value at this
            // point.
            MakeSecondaryKey(new Valdera.Kernel.Meta.UbiProperty[1] 
      { LoginCodeProperty }, true);
            TableName = "SecurityPassport";
            // Must stay last: ConstructorUserCode dereferences LastLoginProperty and
            // IsEnabledProperty and would throw NullReferenceException if it ran before they are
            // assigned.
            ConstructorUserCode();
        }

        //Begin Of Factory members

        public UbiList<Valdera.Security.Model.Core.SecurityPassport> NewCollection()
        {
            // Casts through object so the compiler accepts the conversion from the base return
            // type. At run time it throws InvalidCastException unless the base call yields a
            // UbiList of SecurityPassport, which is the type the override below builds.
            UbiList<Valdera.Security.Model.Core.SecurityPassport> coll = (UbiList<Valdera.Security.Model.Core.SecurityPassport>)(object)base.NewCollection();
            return coll;
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Forwards every argument unchanged and makes this model the list's owner.
            return new UbiList<Valdera.Security.Model.Core.SecurityPassport>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            // Registers under the entity type's full name rather than this model's.
            return "Valdera.Security.Model.Core.SecurityPassport";
        }

        public override System.Resources.ResourceManager GetResourceManager()
        {
            // Uses the same resource manager as the access-right model.
            return global::Valdera.Security.Model.Core.SecurityCoreBaseStrings.ResourceManager;
        }

        //End Of Factory members

        /// <summary>
        /// This method is called from the constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private void ConstructorUserCode()
        {
            // Only LastLogin gets SkipCheckCollisions in this class; every other descriptor keeps
            // whatever the framework sets by default.
            LastLoginProperty.SkipCheckCollisions = true;
            // Gives the mandatory IsEnabled property a default of true, so a passport is enabled
            // unless a caller sets it otherwise.
            IsEnabledProperty.DefaultValue = true;
        }
    }
}
