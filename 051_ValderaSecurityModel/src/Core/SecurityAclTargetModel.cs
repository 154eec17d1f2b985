/*
 * Declares the metadata for the SecurityAclTarget object class. The constructor registers four
 * properties and one index with the model, points InstanceIdACL at the InstanceId of
 * ISecuritySecurityTransactable, and sets the table name. Two properties are GUIDs, FactoryTarget
 * is a case-insensitive string of at most 100 characters, and Acl is a collection described by a
 * string naming SecurityAcl's IdxPrimaryKey over InstanceIdACL. The NewCollection overloads yield
 * typed UbiList<SecurityAclTarget> lists. Defining CODE_ANALYSIS keeps the SuppressMessage
 * attributes, which are conditional on that symbol, in the compiled assembly.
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
	/// Model for the domain Valdera.Security.Model.Core.&lt;c&gt;SecurityAclTargetModel&lt;/c&gt; .
	/// </summary>
	/// <remarks>
	/// This model class cannot be directly instantiated.  It is provided
	///  as a public interface to the corresponding object class.		
	/// </remarks>
	[Serializable()]
	[SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
	public abstract class SecurityAclTargetModel : SecuritySecurityTransactableModel
	{

		/// <summary>
		/// GUID of the related ACL; it is the only key of IdxByAcl and the id the Acl property's
		/// path string uses.
		/// </summary>
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty InstanceIdACLProperty;

		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty InstanceIdTargetProperty;

		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty FactoryTargetProperty;

		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty AclProperty;

		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		public readonly UbiIndex IdxByAclIndex;
		#region Constructor
		/// <summary>
		/// Default constructor.
		/// </summary>
		protected SecurityAclTargetModel(
			UbiBaseWorld world,
			Type type,
			string name
		) : base(world, type, name, "AclTarget")
		{
			InstanceIdACLProperty = new UbiProperty(
				this,
				"InstanceIdACL",
				UbiGuid.DefaultDomain,
				UbiProperty.Flags.UIRestricted
			);
			InstanceIdTargetProperty = new UbiProperty(
				this,
				"InstanceIdTarget",
				UbiGuid.DefaultDomain,
				UbiProperty.Flags.UIRestricted
			);
			FactoryTargetProperty = new UbiProperty(
				this,
				"FactoryTarget",
				UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None),
				UbiProperty.Flags.UIRestricted
			);
			AclProperty = new UbiProperty(
				this,
				"Acl",
				UbiCollection.DefaultDomain,
				typeof(SecurityAcl).Name + ".IdxPrimaryKey(InstanceIdACL)"
			);

			// Built after the properties because it takes InstanceIdACLProperty in its key array;
			// created earlier, it would receive a null field.
			IdxByAclIndex = new UbiIndex(
				this,
				"IdxByAcl",
				new UbiProperty[] { InstanceIdACLProperty },
				false,
				true,
				"",
				true);

			// Assigned after the property exists and the base constructor has set up WorldObject;
			// the thunk names the interface and its InstanceId property as strings, not as typed
			// members.
			InstanceIdACLProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "ISecuritySecurityTransactable", "InstanceId") };
			TableName = "SecurityAclTarget";
			// Runs last, so the empty hook sees every field and TableName already set.
			ConstructorUserCode();
		}
		#endregion
		#region NewCollection Factory Method
		/// <summary>
		/// Factory method that creates a collection of &lt;see cref="SecurityAclTarget"/&gt; values.
		/// </summary>
		public new UbiList<SecurityAclTarget> NewCollection()
		{
			// The explicit cast throws InvalidCastException if the base returns anything other
			// than a UbiList<SecurityAclTarget>; being declared with new, this version applies
			// only to calls made through this type.
			return (UbiList<SecurityAclTarget>)base.NewCollection();
		}

		/// <summary>
		/// Factory method that creates a collection of &lt;see cref="SecurityAclTarget"/&gt; values.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<SecurityAclTarget>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion

		/// <summary>
		/// See &lt;see cref="UbiBaseObject.GetDefaultRegistrationKey"/&gt;
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// Combines the namespace with the object class name SecurityAclTarget, not this
			// model's own name.
			return "Valdera.Security.Model.Core.SecurityAclTarget";
		}

		///<summary>
		///  Returns the resource manager for this domain's resources.
		///</summary>
		public override ResourceManager GetResourceManager()
		{
			// Shared by the other security core models, so every lookup goes to one resource set.
			return SecurityCoreBaseStrings.ResourceManager;
		}

		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		void ConstructorUserCode()
		{
		}
	}
}
