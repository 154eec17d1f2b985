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
	/// Model for the domain Valdera.Security.Model.Core.&lt;c&gt;SecuritySecEntityModel&lt;/c&gt; .
	/// </summary>
	/// <remarks>
	/// This model class cannot be directly instantiated.  It is provided
	///  as a public interface to the corresponding object class.		
	/// </remarks>
	[Serializable()]
	[SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
	public abstract class SecuritySecEntityModel : SecuritySecurityTransactableModel
	{

		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty GroupProperty;

		[SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes")]
		[SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
		public readonly UbiProperty AceProperty;
		#region Constructor
		/// <summary>
		/// Default constructor.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected SecuritySecEntityModel(
			UbiBaseWorld world,
			Type type
		) : this(world, type, "SecuritySecEntity", "SecEntity")
		{
			// Only the two-argument constructor makes the model abstract; the four-argument one is
			// for subclasses with their own names.
			IsAbstract = true;
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected SecuritySecEntityModel(
			UbiBaseWorld world,
			Type type,
			string name,
			string externalName
		) : base(world, type, name, externalName)
		{
			// Collects group memberships via SecurityGroupMember's IdxBySecEntity fed with this
			// entity's InstanceId, so the two names must stay in step.
			GroupProperty = new UbiProperty(
				this,
				"Group",
				UbiCollection.DefaultDomain,
				typeof(SecurityGroupMember).Name + ".IdxBySecEntity(InstanceId)"
			);
			// Collects entries via SecurityAce's IdxByACT fed with InstanceId; that index name
			// must exist on SecurityAce.
			AceProperty = new UbiProperty(
				this,
				"Ace",
				UbiCollection.DefaultDomain,
				typeof(SecurityAce).Name + ".IdxByACT(InstanceId)"
			);
			// Set after the collections are built and before custom code runs.
			TableName = "SecuritySecEntity";
			ConstructorUserCode();
		}
		#endregion
		#region NewCollection Factory Method
		/// <summary>
		/// Factory method that creates a collection of &lt;see cref="SecuritySecEntity"/&gt; values.
		/// </summary>
		public new UbiList<SecuritySecEntity> NewCollection()
		{
			// The cast holds only because the override below always returns a UbiList of
			// SecuritySecEntity.
			return (UbiList<SecuritySecEntity>)base.NewCollection();
		}

		/// <summary>
		/// Factory method that creates a collection of &lt;see cref="SecuritySecEntity"/&gt; values.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<SecuritySecEntity>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion

		/// <summary>
		/// See &lt;see cref="UbiBaseObject.GetDefaultRegistrationKey"/&gt;
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "Valdera.Security.Model.Core.SecuritySecEntity";
		}

		///<summary>
		///  Returns the resource manager for this domain's resources.
		///</summary>
		public override ResourceManager GetResourceManager()
		{
			return SecurityCoreBaseStrings.ResourceManager;
		}

		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		void ConstructorUserCode()
		{
		}
	}
}
