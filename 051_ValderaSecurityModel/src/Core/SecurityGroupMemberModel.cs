/*
 * Declares the metadata for the SecurityGroupMember object class, which pairs a group with a
 * security entity. Two GUID properties hold their instance ids, and the SecEntity and Group
 * reference properties are described by strings naming the IdxPrimaryKey of SecuritySecEntity and
 * SecurityGroup over those ids. Each id gets its own index, and both are pointed at the InstanceId
 * of ISecuritySecurityTransactable before the table name is set. SecuritySecEntityModel's Group
 * collection names SecurityGroupMember.IdxBySecEntity(InstanceId), so that index name is part of
 * its contract. The NewCollection overloads and remaining overrides follow the same pattern as the
 * AclTarget model.
 */
#define CODE_ANALYSIS
using System;
using System.Diagnostics.CodeAnalysis;
using System.Resources;

using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

using Valdera.Security.Model.Main;

namespace Valdera.Security.Model.Core
{
	/// <summary>
	/// Model for the domain Valdera.Security.Model.Core.&lt;c&gt;SecurityGroupMemberModel&lt;/c&gt; .
	/// </summary>
	/// <remarks>
	/// This model class cannot be directly instantiated.  It is provided
	///  as a public interface to the corresponding object class.		
	/// </remarks>
	[Serializable()]
	[SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
	public abstract class SecurityGroupMemberModel : SecuritySecurityTransactableModel
	{

		/// <summary>
		/// GUID of the owning group; key of IdxByGroup and the id used by the Group property's path
		/// string.
		/// </summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty InstanceIdGroupProperty;

		/// <summary>
		/// GUID of the member entity; key of IdxBySecEntity and the id used by the SecEntity
		/// property's path string.
		/// </summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty InstanceIdSecEntityProperty;

		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty SecEntityProperty;

		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty GroupProperty;

		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		public readonly UbiIndex IdxByGroupIndex;

		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		public readonly UbiIndex IdxBySecEntityIndex;
		#region Constructor
		/// <summary>
		/// Default constructor.
		/// </summary>
		protected SecurityGroupMemberModel(
			UbiBaseWorld world,
			Type type,
			string name
		) : base(world, type, name, "GroupMember")
		{
			InstanceIdGroupProperty = new UbiProperty(
				this,
				"InstanceIdGroup",
				UbiGuid.DefaultDomain,
				UbiProperty.Flags.UIRestricted
			);
			InstanceIdSecEntityProperty = new UbiProperty(
				this,
				"InstanceIdSecEntity",
				UbiGuid.DefaultDomain,
				UbiProperty.Flags.UIRestricted
			);
			// Its domain is a UbiDomainThunk naming SecuritySecEntity by string, unlike Group's
			// generic UbiBaseObject domain, and only this property also carries FilterBound.
			SecEntityProperty = new UbiProperty(
				this,
				"SecEntity",
				new UbiDomainThunk("Valdera.Security.Model.Core.SecuritySecEntity"),
				typeof(SecuritySecEntity).Name + ".IdxPrimaryKey(InstanceIdSecEntity)",
				UbiProperty.Flags.UIRestricted | UbiProperty.Flags.FilterBound
			);
			GroupProperty = new UbiProperty(
				this,
				"Group",
				UbiBaseObject.DefaultDomain,
				typeof(SecurityGroup).Name + ".IdxPrimaryKey(InstanceIdGroup)",
				UbiProperty.Flags.UIRestricted
			);

			// Both indexes come after the properties they key on; created earlier, they would
			// receive null fields.
			IdxByGroupIndex = new UbiIndex(
				this,
				"IdxByGroup",
				new UbiProperty[] { InstanceIdGroupProperty },
				false,
				true,
				"",
				true);

			IdxBySecEntityIndex = new UbiIndex(
				this,
				"IdxBySecEntity",
				new UbiProperty[] { InstanceIdSecEntityProperty },
				false,
				true,
				"",
				true);

			// Each id property gets its own identical thunk array referring to
			// ISecuritySecurityTransactable's InstanceId; the arrays are not shared between the
			// two.
			InstanceIdGroupProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "ISecuritySecurityTransactable", "InstanceId") };
			InstanceIdSecEntityProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "ISecuritySecurityTransactable", "InstanceId") };
			TableName = "SecurityGroupMember";
			ConstructorUserCode();
		}
		#endregion
		#region NewCollection Factory Method
		/// <summary>
		/// Factory method that creates a collection of &lt;see cref="SecurityGroupMember"/&gt; values.
		/// </summary>
		public new UbiList<SecurityGroupMember> NewCollection()
		{
			// Throws InvalidCastException unless the base produces a UbiList<SecurityGroupMember>.
			return (UbiList<SecurityGroupMember>)base.NewCollection();
		}

		/// <summary>
		/// Factory method that creates a collection of &lt;see cref="SecurityGroupMember"/&gt; values.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<SecurityGroupMember>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion

		/// <summary>
		/// See &lt;see cref="UbiBaseObject.GetDefaultRegistrationKey"/&gt;
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// Names the object class SecurityGroupMember in this namespace, not the model type.
			return "Valdera.Security.Model.Core.SecurityGroupMember";
		}

		///<summary>
		///  Returns the resource manager for this domain's resources.
		///</summary>
		public override ResourceManager GetResourceManager()
		{
			return SecurityCoreBaseStrings.ResourceManager;
		}

		/// <summary>
		/// Empty hook, called as the constructor's last step after TableName is set.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		void ConstructorUserCode()
		{
		}
	}
}
