/*
 * Declares the metadata for security users: stored and calculated properties, four indexes and key
 * references, all created once in the four-argument constructor and exposed as public readonly
 * fields. Scalar Guid properties hold keys (ProfileId, PassportId, ParentID). Navigation
 * properties resolve those keys through expression strings that name another model's index, and
 * collection properties look up rows whose index key equals this user's InstanceId. Indexes are
 * built after the properties they cover, and property references are attached last. Parent and
 * ChildsUser form a self-referencing tree through ParentID and ParentIdxIndex.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using UbiDomainThunk = Valdera.Kernel.Meta.UbiDomainThunk;
using UbiExpression = Valdera.Kernel.Expressions.UbiExpression;
using UbiPropertyThunk = Valdera.Kernel.Meta.UbiPropertyThunk;

namespace Valdera.Security.Model.Core
{
	[Serializable]
	[SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
	public abstract class SecurityUserModel : SecuritySecEntityModel
	{

		/// <summary>
		/// Each of these fields is assigned once in the four-argument constructor below and is null
		/// until that constructor has run.
		/// </summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty ProfileIdProperty ;
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty IsBuiltInProperty ;
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty PassportIdProperty ;
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty ParentIDProperty ;
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty LinksToAccessRightsProperty ;
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty LinksToRolesProperty ;
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty ParentProperty ;
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty ChildsUserProperty ;
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty AuditsProperty ;
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty SettingsProperty ;
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty LinksToProfilesProperty ;
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty PassportProperty ;
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty ProfileProperty ;
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		public readonly UbiIndex ByProfileIdIndex ;
		
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		public readonly UbiIndex ByBuiltInIndex ;
		
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		public readonly UbiIndex ByPassportIdIndex ;
		
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		public readonly UbiIndex ParentIdxIndex ;
		
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected SecurityUserModel(UbiBaseWorld world, System.Type type)
		: this(world, type, "SecurityUser", "User")
		{
			// Runs after the chained constructor, so only this path both gets the defaults
			// "SecurityUser"/"User" and sets IsAbstract = true.
			IsAbstract = true;
		}

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected SecurityUserModel(UbiBaseWorld world, System.Type type, string name, string externalName)
			: base(world, type, name, externalName)
		{
			// Nullable Guid with no flags, unlike IsBuiltIn and PassportId, which both carry
			// IsStored.
			ProfileIdProperty = new UbiProperty(this, "ProfileId", UbiGuid.NullableDomain);
			IsBuiltInProperty = new UbiProperty(this, "IsBuiltIn", UbiBoolean.DefaultDomain, UbiProperty.Flags.IsStored);
			// Marked Nonnull and IsStored, and covered by ByPassportIdIndex, the only index whose
			// fourth argument is true.
			PassportIdProperty = new UbiProperty(this, "PassportId", UbiGuid.DefaultDomain, UbiProperty.Flags.Nonnull | UbiProperty.Flags.IsStored);
			ParentIDProperty = new UbiProperty(this, "ParentID", UbiGuid.NullableDomain);
			// Calculated collection: the expression reads SecurityUserToAccessRightLink through
			// its IdxSecondaryKey, with this user's InstanceId first and a wildcard in the second
			// position. LinksToRoles uses the same shape, and LinksToProfiles uses two wildcards.
			LinksToAccessRightsProperty = new UbiProperty(this, "LinksToAccessRights", UbiCollection.DefaultDomain, "SecurityUserToAccessRightLink.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Calculated);
			LinksToRolesProperty = new UbiProperty(this, "LinksToRoles", UbiCollection.DefaultDomain, "SecurityUserToRoleLink.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Calculated);
			// The domain is given as a thunk by full type name rather than a domain object. The
			// target is another SecurityUser, found through IdxPrimaryKey using this row's
			// ParentID.
			ParentProperty = new UbiProperty(this, "Parent", new UbiDomainThunk("Valdera.Security.Model.Core.SecurityUser"), "SecurityUser.IdxPrimaryKey(ParentID)", UbiProperty.Flags.PrimaryKey);
			// Reverse of Parent: it looks up users whose ParentIdx key equals this InstanceId, so
			// ParentIdxIndex must keep the name ParentIdx for this string to resolve.
			ChildsUserProperty = new UbiProperty(this, "ChildsUser", UbiCollection.DefaultDomain, "SecurityUser.ParentIdx(InstanceId)");
			// Audits and Settings follow the same pattern against the index named in each
			// expression, keyed on this user's InstanceId.
			AuditsProperty = new UbiProperty(this, "Audits", UbiCollection.DefaultDomain, "SecurityAudit.IdxInstanceIdUser(InstanceId)");
			SettingsProperty = new UbiProperty(this, "Settings", UbiCollection.DefaultDomain, "SecuritySetting.IdxInstanceIdUser(InstanceId)");
			LinksToProfilesProperty = new UbiProperty(this, "LinksToProfiles", UbiCollection.DefaultDomain, "SecurityUserToProfileLink.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.Calculated);
			// Built like Parent, but also flagged IsStored.
			PassportProperty = new UbiProperty(this, "Passport", new UbiDomainThunk("Valdera.Security.Model.Core.SecurityPassport"), "SecurityPassport.IdxPrimaryKey(PassportId)", UbiProperty.Flags.PrimaryKey | UbiProperty.Flags.IsStored);
			// Typed with the generic UbiBaseObject domain instead of a thunk, and resolved through
			// SecurityProfile.IdxPrimaryKey using ProfileId.
			ProfileProperty = new UbiProperty(this, "Profile", UbiBaseObject.DefaultDomain, "SecurityProfile.IdxPrimaryKey(ProfileId)");
			// Indexes come after the properties because each one takes its property array. The
			// fifth argument is true only for the two indexes over nullable Guids, ProfileId and
			// ParentID.
			ByProfileIdIndex = new UbiIndex(this, "ByProfileId", new UbiProperty[] { ProfileIdProperty }, false, true, "", true);
			ByBuiltInIndex = new UbiIndex(this, "ByBuiltIn", new UbiProperty[] { IsBuiltInProperty }, false, false, "", true);
			ByPassportIdIndex = new UbiIndex(this, "ByPassportId", new UbiProperty[] { PassportIdProperty }, true, false, "", true);
			ParentIdxIndex = new UbiIndex(this, "ParentIdx", new UbiProperty[] { ParentIDProperty }, false, true, "", true);
			// Each of the three Guid keys points to the InstanceId property of
			// ISecuritySecurityTransactable, named through a thunk.
			ProfileIdProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "ISecuritySecurityTransactable", "InstanceId") };
			PassportIdProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "ISecuritySecurityTransactable", "InstanceId") };
			ParentIDProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "ISecuritySecurityTransactable", "InstanceId") };
			TableName = "SecurityUser";
			ConstructorUserCode();
		}

		public UbiList<SecurityUser> NewCollection()
		{
			// Casts through UbiCollection to the typed list; InvalidCastException results if the
			// base collection is any other type.
			return (UbiList<SecurityUser>)(UbiCollection)base.NewCollection();
		}

		public override UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<SecurityUser>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			// Matches the full type name used by the UbiDomainThunk for Parent above.
			return "Valdera.Security.Model.Core.SecurityUser";
		}

		public override ResourceManager GetResourceManager()
		{
			return SecurityCoreBaseStrings.ResourceManager;
		}

		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		private void ConstructorUserCode()
		{
		}
	}
}
