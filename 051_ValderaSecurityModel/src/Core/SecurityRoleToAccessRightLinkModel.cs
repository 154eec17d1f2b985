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
	//------ Class SecurityRoleToAccessRightLinkModel ------

	#region Class SecurityRoleToAccessRightLinkModel

	/// <summary>
	/// <para><c>SecurityRoleToAccessRightLink</c> is a model class.</para>
	/// <para>None. Defaults to none of the 'Unlocked', 'OverridableL10N', or 'DynamicLinkLib' options.</para>
	/// </summary>
	[
		Serializable,
		SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")
	]
	public abstract class SecurityRoleToAccessRightLinkModel :
		SecuritySecurityTransactableModel,
		IUbiExtendedIndirectionFactory
	{
		#region Properties

		#region IsBuiltInProperty

		/// <summary>Registers the <c>IsBuiltIn</c> property with the <c>SecurityRoleToAccessRightLink</c> class.</summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"),
		SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProp IsBuiltInProperty;
		#endregion  IsBuiltInProperty

		#region RoleIdProperty

		/// <summary>Registers the <c>RoleId</c> property with the <c>SecurityRoleToAccessRightLink</c> class.</summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"),
		SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProp RoleIdProperty;
		#endregion  RoleIdProperty

		#region AccessRightIdProperty

		/// <summary>Registers the <c>AccessRightId</c> property with the <c>SecurityRoleToAccessRightLink</c> class.</summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"),
		SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProp AccessRightIdProperty;
		#endregion  AccessRightIdProperty

		#region StateProperty

		/// <summary>Registers the <c>State</c> property with the <c>SecurityRoleToAccessRightLink</c> class.</summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"),
		SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProp StateProperty;
		#endregion  StateProperty

		#region LinkToAccessRightProperty

		/// <summary>Registers the <c>LinkToAccessRight</c> linkage property with the <c>SecurityRoleToAccessRightLink</c> class.</summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"),
		SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProp LinkToAccessRightProperty;
		#endregion  LinkToAccessRightProperty

		#region LinkToRoleProperty

		/// <summary>Registers the <c>LinkToRole</c> linkage property with the <c>SecurityRoleToAccessRightLink</c> class.</summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes"),
		SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProp LinkToRoleProperty;
		#endregion  LinkToRoleProperty
		#endregion // Properties

		#region Indices

		#region ByAccessRightIndex

		/// <summary>Registers the <c>ByAccessRight</c> index with the <c>SecurityRoleToAccessRightLink</c> class.</summary>
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"),
		SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		public readonly UbiIndex ByAccessRightIndex;
		#endregion  ByAccessRightIndex

		#region IdxRoleIndex

		/// <summary>Registers the <c>IdxRole</c> index with the <c>SecurityRoleToAccessRightLink</c> class.</summary>
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"),
		SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		public readonly UbiIndex IdxRoleIndex;
		#endregion  IdxRoleIndex
		#endregion  Indices

		// SecurityRoleToAccessRightLink.SecurityRoleToAccessRightLinkModel() Constructor

		/// <summary>
		/// <c>SecurityRoleToAccessRightLinkModel</c> constructor.
		/// </summary>
		/// <param name="world">The UbiBaseWorld this UbiMetaClass belongs to.</param>
		/// <param name="type">The type of the class being modeled.</param>
		/// <param name="name">The name of the class being modeled.</param>
		protected SecurityRoleToAccessRightLinkModel(UbiBaseWorld world, Type type, String name) : base(world, type, name, "RoleToAccessRightLink")
		{
			// Don't try to use world.infoBlockGetterMethod here as it may not be set up yet.
			IsBuiltInProperty = new UbiProp(
				this, "IsBuiltIn", UbiBoolean.DefaultDomain, UbiProp.Flags.None);
			// RoleId and AccessRightId are the Guid key pair of this link, resolved by the two
			// link properties below against SecurityRole and SecurityAccessRight primary keys.
			RoleIdProperty = new UbiProp(
				this, "RoleId", UbiGuid.DefaultDomain, UbiProp.Flags.None);
			AccessRightIdProperty = new UbiProp(
				this, "AccessRightId", UbiGuid.DefaultDomain, UbiProp.Flags.None);
			// State takes a value from the SbfTriState enum domain, which holds three values.
			StateProperty = new UbiProp(
				this, "State", UbiCSharpEnum.Domain.MakeDomain(typeof(SbfTriState), false), UbiProp.Flags.None);
			// Access right target named by string through a thunk so it is resolved later; the
			// lookup text must keep naming AccessRightId as registered above, and SqlNotNull makes
			// the reference required.
			LinkToAccessRightProperty = new UbiProp(
				this, "LinkToAccessRight", new DomThunk("Valdera.Security.Model.Core.SecurityAccessRight"), "SecurityAccessRight.IdxPrimaryKey(AccessRightId)", UbiProp.Flags.Link | UbiProp.Flags.SqlNotNull);
			// Role side of the link, looked up through SecurityRole's primary key by RoleId; also
			// required in storage.
			LinkToRoleProperty = new UbiProp(
				this, "LinkToRole", new DomThunk("Valdera.Security.Model.Core.SecurityRole"), "SecurityRole.IdxPrimaryKey(RoleId)", UbiProp.Flags.Link | UbiProp.Flags.SqlNotNull);
			
			
			// ByAccessRight orders by AccessRightId then RoleId, so all roles holding one right
			// are adjacent.
			ByAccessRightIndex = new UbiIndex(this, "ByAccessRight", new UbiProp[] { AccessRightIdProperty, RoleIdProperty }, true, true, "", true);
			// IdxRole covers RoleId alone. Its third argument is false where ByAccessRight passes
			// true, so it is built differently from the paired index; the secondary key below also
			// begins with RoleId.
			IdxRoleIndex = new UbiIndex(this, "IdxRole", new UbiProp[] { RoleIdProperty }, false, true, "", true);
			// The secondary key is RoleId then AccessRightId, the mirror of ByAccessRight; keep
			// both orders in step if key columns change.
			MakeSecondaryKey(new UbiProp[] { RoleIdProperty, AccessRightIdProperty }, true);
			
			// Stored table name; renaming it changes where existing link rows are read from.
			TableName = "SecurityRoleToAccessRightLink";
			// Called after every member is set, so code placed here may use the properties and
			// indexes.
			ConstructorUserCode();
		} // SecurityRoleToAccessRightLinkModel()



		/// <summary>A concrete implementation of <c>IUbiIndirectionFactory</c> method. Gets the linkage property.</summary>
		public UbiProp GetIndirectionProperty(bool reverse)
		{
			// Forward (reverse false) reaches the access right; reverse reaches the role. This
			// must agree with the key columns returned for the same flag below.
			return (reverse ? LinkToRoleProperty : LinkToAccessRightProperty);
		}

		/// <summary>A concrete implementation of <c>IUbiIndirectionFactory</c> method. Gets the indirection's PK's.</summary>
		public UbiProp[] GetIndirectionPKProperties(bool reverse)
		{
			// Key column paired with the link chosen for the same flag: AccessRightId forward,
			// RoleId in reverse. A new array is returned on each call.
			return (reverse
				? new UbiProp[] { RoleIdProperty }
				: new UbiProp[] { AccessRightIdProperty });
		}

		/// <summary>Explicitly implements <c>UbiMetaDomain.NewCollection</c> to return a <c>SecurityRoleToAccessRightLinkList</c>.</summary>
		/// <returns>The newly created <c>SecurityRoleToAccessRightLinkList</c>.</returns>
		public new UbiList<SecurityRoleToAccessRightLink> NewCollection()
		{
			// The cast is valid because the overload below always creates a UbiList of this link
			// type.
			return (UbiList<SecurityRoleToAccessRightLink>)base.NewCollection();
		} // NewCollection()

		/// <summary>Explicitly implements <c>UbiMetaDomain.NewCollection</c> to return a <c>SecurityRoleToAccessRightLinkList</c>.</summary>
		/// <param name="contents">Values to initialize the new collection with; null if no initial values.</param>
		/// <param name="sortExpressions">Expressions the new collection should initially be sorted by (null if none).</param>
		/// <param name="sortBits">Polarities of the sort expressions (in same order as sortExpressions).</param>
		/// <param name="restrictingValues">An array of values against which to restrict the result; 'null' if there are none.</param>
		/// <param name="readOnly">If true, the collection will be defined as a ReadOnlyCollection.
		/// Note that this flag is used when V-Stores are implemented as databases, but does not apply to memory V-Stores.</param>
		/// <returns>The newly created <c>SecurityRoleToAccessRightLinkList</c>.</returns>
		public override UbiCollection NewCollection(
			object[] contents,
			UbiExpression[] sortExpressions,
			int sortBits,
			object[] restrictingValues,
			bool readOnly
		)
		{
			return new UbiList<SecurityRoleToAccessRightLink>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		} // NewCollection()

		/// <summary>Explicitly overrided. Returns the initial value for the class's RegistrationStoreKey.</summary>
		/// <returns>The initial reference key value.</returns>
		protected override String GetDefaultRegistrationKey()
		{
			// Full type name used as the initial registration key; it is what this class is
			// registered under.
			return "Valdera.Security.Model.Core.SecurityRoleToAccessRightLink";
		}

		/// <summary>Explicitly overridded. Gets the <c>ResourceManager</c> for this <c>UbiMetaClass</c>.</summary>
		/// <returns>The <c>ResourceManager</c> for this <c>UbiMetaClass</c>, or null if doesn't have one.</returns>
		public override ResourceManager GetResourceManager()
		{
			// Strings for this model come from the security core resource set shared by these link
			// classes.
			return SecurityCoreBaseStrings.ResourceManager;
		}
		
		[
			SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")
		]
		private void ConstructorUserCode()
		{
			// Variables: none.
		}
		
	} // Class SecurityRoleToAccessRightLinkModel
	#endregion  Class SecurityRoleToAccessRightLinkModel
} // Namespace Ubiquis.Security.Model.Core
