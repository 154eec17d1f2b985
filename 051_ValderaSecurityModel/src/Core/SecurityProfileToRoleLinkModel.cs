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
	//------ Class SecurityProfileToRoleLinkModel ------

	#region Class SecurityProfileToRoleLinkModel

	/// <summary>
	/// <para><c>SecurityProfileToRoleLink</c> is a model class.</para>
	/// <para>None. Defaults to none of the 'Unlocked', 'OverridableL10N', or 'DynamicLinkLib' options.</para>
	/// </summary>
	[
		Serializable,
		SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")
	]
	public abstract class SecurityProfileToRoleLinkModel :
		SecuritySecurityTransactableModel,
		IUbiExtendedIndirectionFactory
	{
		#region Properties

		#region IsBuiltInProperty

		/// <summary>Registers the <c>IsBuiltIn</c> property with the <c>SecurityProfileToRoleLink</c> class.</summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"),
		SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProp IsBuiltInProperty;
		#endregion  IsBuiltInProperty

		#region ProfileIdProperty

		/// <summary>Registers the <c>ProfileId</c> property with the <c>SecurityProfileToRoleLink</c> class.</summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"),
		SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProp ProfileIdProperty;
		#endregion  ProfileIdProperty

		#region RoleIdProperty

		/// <summary>Registers the <c>RoleId</c> property with the <c>SecurityProfileToRoleLink</c> class.</summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"),
		SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProp RoleIdProperty;
		#endregion  RoleIdProperty

		#region StateProperty

		/// <summary>Registers the <c>State</c> property with the <c>SecurityProfileToRoleLink</c> class.</summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"),
		SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProp StateProperty;
		#endregion  StateProperty

		#region LinkToRoleProperty

		/// <summary>Registers the <c>LinkToRole</c> linkage property with the <c>SecurityProfileToRoleLink</c> class.</summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"),
		SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProp LinkToRoleProperty;
		#endregion  LinkToRoleProperty

		#region LinkToProfileProperty

		/// <summary>Registers the <c>LinkToProfile</c> linkage property with the <c>SecurityProfileToRoleLink</c> class.</summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"),
		SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProp LinkToProfileProperty;
		#endregion  LinkToProfileProperty
		#endregion // Properties

		#region Indices

		#region ByRoleIndex

		/// <summary>Registers the <c>ByRole</c> index with the <c>SecurityProfileToRoleLink</c> class.</summary>
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"),
		SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		public readonly UbiIndex ByRoleIndex;
		#endregion  ByRoleIndex

		#region IdxProfileIndex

		/// <summary>Registers the <c>IdxProfile</c> index with the <c>SecurityProfileToRoleLink</c> class.</summary>
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"),
		SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		public readonly UbiIndex IdxProfileIndex;
		#endregion  IdxProfileIndex
		#endregion  Indices

		// SecurityProfileToRoleLink.SecurityProfileToRoleLinkModel() Constructor

		/// <summary>
		/// <c>SecurityProfileToRoleLinkModel</c> constructor.
		/// </summary>
		/// <param name="world">The UbiBaseWorld this UbiMetaClass belongs to.</param>
		/// <param name="type">The type of the class being modeled.</param>
		/// <param name="name">The name of the class being modeled.</param>
		protected SecurityProfileToRoleLinkModel(UbiBaseWorld world, Type type, String name) : base(world, type, name, "ProfileToRoleLink")
		{
			// Don't try to use world.infoBlockGetterMethod here as it may not be set up yet.
			IsBuiltInProperty = new UbiProp(
				this, "IsBuiltIn", UbiBoolean.DefaultDomain, UbiProp.Flags.None);
			// ProfileId and RoleId form this link's Guid key pair, resolved below against
			// SecurityProfile and SecurityRole primary keys.
			ProfileIdProperty = new UbiProp(
				this, "ProfileId", UbiGuid.DefaultDomain, UbiProp.Flags.None);
			RoleIdProperty = new UbiProp(
				this, "RoleId", UbiGuid.DefaultDomain, UbiProp.Flags.None);
			// State uses the SbfTriState enum domain, so it holds one of that enum's three values.
			StateProperty = new UbiProp(
				this, "State", UbiCSharpEnum.Domain.MakeDomain(typeof(SbfTriState), false), UbiProp.Flags.None);
			// Role side named by string through a thunk and looked up by RoleId; the text must
			// match the registered property name, and SqlNotNull makes the reference required.
			LinkToRoleProperty = new UbiProp(
				this, "LinkToRole", new DomThunk("Valdera.Security.Model.Core.SecurityRole"), "SecurityRole.IdxPrimaryKey(RoleId)", UbiProp.Flags.Link | UbiProp.Flags.SqlNotNull);
			// Profile side looked up through SecurityProfile's primary key by ProfileId; also
			// required in storage.
			LinkToProfileProperty = new UbiProp(
				this, "LinkToProfile", new DomThunk("Valdera.Security.Model.Core.SecurityProfile"), "SecurityProfile.IdxPrimaryKey(ProfileId)", UbiProp.Flags.Link | UbiProp.Flags.SqlNotNull);
			
			
			// ByRole orders by RoleId then ProfileId, so all profiles using one role are adjacent.
			ByRoleIndex = new UbiIndex(this, "ByRole", new UbiProp[] { RoleIdProperty, ProfileIdProperty }, true, true, "", true);
			// IdxProfile covers ProfileId alone, with false as its third argument where ByRole
			// passes true; the secondary key below also starts with ProfileId.
			IdxProfileIndex = new UbiIndex(this, "IdxProfile", new UbiProp[] { ProfileIdProperty }, false, true, "", true);
			// The secondary key is ProfileId then RoleId, the mirror of ByRole; change both
			// together.
			MakeSecondaryKey(new UbiProp[] { ProfileIdProperty, RoleIdProperty }, true);
			
			// Stored table name for profile-to-role links.
			TableName = "SecurityProfileToRoleLink";
			// Runs after all members exist, so code placed here can use them.
			ConstructorUserCode();
		} // SecurityProfileToRoleLinkModel()



		/// <summary>A concrete implementation of <c>IUbiIndirectionFactory</c> method. Gets the linkage property.</summary>
		public UbiProp GetIndirectionProperty(bool reverse)
		{
			// Forward (reverse false) reaches the role; reverse reaches the profile. This must
			// stay paired with the key columns below.
			return (reverse ? LinkToProfileProperty : LinkToRoleProperty);
		}

		/// <summary>A concrete implementation of <c>IUbiIndirectionFactory</c> method. Gets the indirection's PK's.</summary>
		public UbiProp[] GetIndirectionPKProperties(bool reverse)
		{
			// RoleId forward and ProfileId in reverse, matching the link returned for the same
			// flag; a new array is built on each call.
			return (reverse
				? new UbiProp[] { ProfileIdProperty }
				: new UbiProp[] { RoleIdProperty });
		}

		/// <summary>Explicitly implements <c>UbiMetaDomain.NewCollection</c> to return a <c>SecurityProfileToRoleLinkList</c>.</summary>
		/// <returns>The newly created <c>SecurityProfileToRoleLinkList</c>.</returns>
		public new UbiList<SecurityProfileToRoleLink> NewCollection()
		{
			// The cast holds because the overload below always returns a UbiList of this link
			// type.
			return (UbiList<SecurityProfileToRoleLink>)base.NewCollection();
		} // NewCollection()

		/// <summary>Explicitly implements <c>UbiMetaDomain.NewCollection</c> to return a <c>SecurityProfileToRoleLinkList</c>.</summary>
		/// <param name="contents">Values to initialize the new collection with; null if no initial values.</param>
		/// <param name="sortExpressions">Expressions the new collection should initially be sorted by (null if none).</param>
		/// <param name="sortBits">Polarities of the sort expressions (in same order as sortExpressions).</param>
		/// <param name="restrictingValues">An array of values against which to restrict the result; 'null' if there are none.</param>
		/// <param name="readOnly">If true, the collection will be defined as a ReadOnlyCollection.
		/// Note that this flag is used when V-Stores are implemented as databases, but does not apply to memory V-Stores.</param>
		/// <returns>The newly created <c>SecurityProfileToRoleLinkList</c>.</returns>
		public override UbiCollection NewCollection(
			object[] contents,
			UbiExpression[] sortExpressions,
			int sortBits,
			object[] restrictingValues,
			bool readOnly
		)
		{
			return new UbiList<SecurityProfileToRoleLink>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		} // NewCollection()

		/// <summary>Explicitly overrided. Returns the initial value for the class's RegistrationStoreKey.</summary>
		/// <returns>The initial reference key value.</returns>
		protected override String GetDefaultRegistrationKey()
		{
			// Full type name used as the initial registration key for this class.
			return "Valdera.Security.Model.Core.SecurityProfileToRoleLink";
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
		
	} // Class SecurityProfileToRoleLinkModel
	#endregion  Class SecurityProfileToRoleLinkModel
} // Namespace Ubiquis.Security.Model.Core
