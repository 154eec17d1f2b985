#region Using directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.Resources;

using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Security.Model.Main;

using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using UbiProp = Valdera.Kernel.Meta.UbiProperty;
using DomThunk = Valdera.Kernel.Meta.UbiDomainThunk;
#endregion

namespace Valdera.Security.Model.Core
{
	//------ Class SecurityUserToRoleLinkModel ------

	#region Class SecurityUserToRoleLinkModel

	/// <summary>
	/// <para><c>SecurityUserToRoleLink</c> is a model class.</para>
	/// <para>None. Defaults to none of the 'Unlocked', 'OverridableL10N', or 'DynamicLinkLib' options.</para>
	/// </summary>
	[
		Serializable,
		SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")
	]
	public abstract class SecurityUserToRoleLinkModel :
		SecuritySecurityTransactableModel,
		IUbiExtendedIndirectionFactory
	{
		#region Properties

		#region IsBuiltInProperty

		/// <summary>Registers the <c>IsBuiltIn</c> property with the <c>SecurityUserToRoleLink</c> class.</summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"),
		SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProp IsBuiltInProperty;
		#endregion  IsBuiltInProperty

		#region UserIdProperty

		/// <summary>Registers the <c>UserId</c> property with the <c>SecurityUserToRoleLink</c> class.</summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"),
		SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProp UserIdProperty;
		#endregion  UserIdProperty

		#region RoleIdProperty

		/// <summary>Registers the <c>RoleId</c> property with the <c>SecurityUserToRoleLink</c> class.</summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"),
		SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProp RoleIdProperty;
		#endregion  RoleIdProperty

		#region StateProperty

		/// <summary>Registers the <c>State</c> property with the <c>SecurityUserToRoleLink</c> class.</summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"),
		SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProp StateProperty;
		#endregion  StateProperty

		#region LinkToRoleProperty

		/// <summary>Registers the <c>LinkToRole</c> linkage property with the <c>SecurityUserToRoleLink</c> class.</summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"),
		SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProp LinkToRoleProperty;
		#endregion  LinkToRoleProperty

		#region LinkToUserProperty

		/// <summary>Registers the <c>LinkToUser</c> linkage property with the <c>SecurityUserToRoleLink</c> class.</summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"),
		SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProp LinkToUserProperty;
		#endregion  LinkToUserProperty
		#endregion // Properties

		#region Indices

		#region ByRoleIndex

		/// <summary>Registers the <c>ByRole</c> index with the <c>SecurityUserToRoleLink</c> class.</summary>
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"),
		SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		public readonly UbiIndex ByRoleIndex;
		#endregion  ByRoleIndex
		#endregion  Indices

		// SecurityUserToRoleLink.SecurityUserToRoleLinkModel() Constructor

		/// <summary>
		/// <c>SecurityUserToRoleLinkModel</c> constructor.
		/// </summary>
		/// <param name="world">The UbiBaseWorld this UbiMetaClass belongs to.</param>
		/// <param name="type">The type of the class being modeled.</param>
		/// <param name="name">The name of the class being modeled.</param>
		protected SecurityUserToRoleLinkModel(UbiBaseWorld world, Type type, String name) : base(world, type, name, "UserToRoleLink")
		{
			// Don't try to use world.infoBlockGetterMethod here as it may not be set up yet.
			IsBuiltInProperty = new UbiProp(
				this, "IsBuiltIn", UbiBoolean.DefaultDomain, UbiProp.Flags.None);
			// UserId and RoleId are the two key columns of this link; both use the Guid domain,
			// and the link properties below resolve them against the primary keys of SecurityUser
			// and SecurityRole.
			UserIdProperty = new UbiProp(
				this, "UserId", UbiGuid.DefaultDomain, UbiProp.Flags.None);
			RoleIdProperty = new UbiProp(
				this, "RoleId", UbiGuid.DefaultDomain, UbiProp.Flags.None);
			// State uses the SbfTriState enum domain, so a link holds one of that enum's three
			// values rather than a plain true or false.
			StateProperty = new UbiProp(
				this, "State", UbiCSharpEnum.Domain.MakeDomain(typeof(SbfTriState), false), UbiProp.Flags.None);
			// The target class is named by string through a domain thunk instead of typeof, so
			// SecurityRole need not be set up when this model is built. The lookup text
			// "SecurityRole.IdxPrimaryKey(RoleId)" has to keep naming RoleId exactly as registered
			// above, and SqlNotNull makes the role reference required in storage.
			LinkToRoleProperty = new UbiProp(
				this, "LinkToRole", new DomThunk("Valdera.Security.Model.Core.SecurityRole"), "SecurityRole.IdxPrimaryKey(RoleId)", UbiProp.Flags.Link | UbiProp.Flags.SqlNotNull);
			// Same pattern for the user side: UserId is looked up through SecurityUser's primary
			// key, and a link row cannot be stored without a user.
			LinkToUserProperty = new UbiProp(
				this, "LinkToUser", new DomThunk("Valdera.Security.Model.Core.SecurityUser"), "SecurityUser.IdxPrimaryKey(UserId)", UbiProp.Flags.Link | UbiProp.Flags.SqlNotNull);
			
			
			// ByRole keys on RoleId first and UserId second, so all users of one role are
			// adjacent; together with the secondary key below, the pair is indexed from both ends.
			ByRoleIndex = new UbiIndex(this, "ByRole", new UbiProp[] { RoleIdProperty, UserIdProperty }, true, true, "", true);
			// The secondary key holds the same two columns in the opposite order, UserId then
			// RoleId, so all roles of one user are adjacent. Keep the two orders mirrored when
			// adding or renaming a key column.
			MakeSecondaryKey(new UbiProp[] { UserIdProperty, RoleIdProperty }, true);
			
			// Table name of the stored links; renaming it changes where existing rows are read
			// from.
			TableName = "SecurityUserToRoleLink";
			// Runs last, after every property, index and key exists, so any code placed in it may
			// refer to them.
			ConstructorUserCode();
		} // SecurityUserToRoleLinkModel()



		/// <summary>A concrete implementation of <c>IUbiIndirectionFactory</c> method. Gets the linkage property.</summary>
		public UbiProp GetIndirectionProperty(bool reverse)
		{
			// Forward direction (reverse false) goes from this link to the role; reverse goes to
			// the user. This must agree with GetIndirectionPKProperties for the same flag.
			return (reverse ? LinkToUserProperty : LinkToRoleProperty);
		}

		/// <summary>A concrete implementation of <c>IUbiIndirectionFactory</c> method. Gets the indirection's PK's.</summary>
		public UbiProp[] GetIndirectionPKProperties(bool reverse)
		{
			// Returns the key column that goes with the link chosen by GetIndirectionProperty for
			// the same flag: RoleId forward, UserId in reverse. A new array is built on each call.
			return (reverse
				? new UbiProp[] { UserIdProperty }
				: new UbiProp[] { RoleIdProperty });
		}

		/// <summary>Explicitly implements <c>UbiMetaDomain.NewCollection</c> to return a <c>SecurityUserToRoleLinkList</c>.</summary>
		/// <returns>The newly created <c>SecurityUserToRoleLinkList</c>.</returns>
		public new UbiList<SecurityUserToRoleLink> NewCollection()
		{
			// The cast holds because the overload below always builds a UbiList of this link type.
			return (UbiList<SecurityUserToRoleLink>)base.NewCollection();
		} // NewCollection()

		/// <summary>Explicitly implements <c>UbiMetaDomain.NewCollection</c> to return a <c>SecurityUserToRoleLinkList</c>.</summary>
		/// <param name="contents">Values to initialize the new collection with; null if no initial values.</param>
		/// <param name="sortExpressions">Expressions the new collection should initially be sorted by (null if none).</param>
		/// <param name="sortBits">Polarities of the sort expressions (in same order as sortExpressions).</param>
		/// <param name="restrictingValues">An array of values against which to restrict the result; 'null' if there are none.</param>
		/// <param name="readOnly">If true, the collection will be defined as a ReadOnlyCollection.
		/// Note that this flag is used when V-Stores are implemented as databases, but does not apply to memory V-Stores.</param>
		/// <returns>The newly created <c>SecurityUserToRoleLinkList</c>.</returns>
		public override UbiCollection NewCollection(
			object[] contents,
			UbiExpression[] sortExpressions,
			int sortBits,
			object[] restrictingValues,
			bool readOnly
		)
		{
			return new UbiList<SecurityUserToRoleLink>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		} // NewCollection()

		/// <summary>Explicitly overrided. Returns the initial value for the class's RegistrationStoreKey.</summary>
		/// <returns>The initial reference key value.</returns>
		protected override String GetDefaultRegistrationKey()
		{
			// Registration key matching the full type name of the link class; changing it changes
			// how the class is keyed in the registration store.
			return "Valdera.Security.Model.Core.SecurityUserToRoleLink";
		}

		/// <summary>Explicitly overridded. Gets the <c>ResourceManager</c> for this <c>UbiMetaClass</c>.</summary>
		/// <returns>The <c>ResourceManager</c> for this <c>UbiMetaClass</c>, or null if doesn't have one.</returns>
		public override ResourceManager GetResourceManager()
		{
			return SecurityCoreBaseStrings.ResourceManager;
		}
		
		[
			SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")
		]
		private void ConstructorUserCode()
		{
			// Variables: none.
		}
		
	} // Class SecurityUserToRoleLinkModel
	#endregion  Class SecurityUserToRoleLinkModel
} // Namespace Ubiquis.Security.Model.Core
