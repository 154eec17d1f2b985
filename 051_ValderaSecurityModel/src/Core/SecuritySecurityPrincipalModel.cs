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
	/// Model for the domain Valdera.Security.Model.Core.&lt;c&gt;SecuritySecurityPrincipalModel&lt;/c&gt; .
	/// </summary>
	/// <remarks>
	/// This model class cannot be directly instantiated.  It is provided
	///  as a public interface to the corresponding object class.		
	/// </remarks>
	[Serializable()]
	[SuppressMessage("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
	public abstract class SecuritySecurityPrincipalModel : SecuritySecurityTransactableModel
	{

		#region Constructor
		/// <summary>
		/// Default constructor.
		/// </summary>
		protected SecuritySecurityPrincipalModel(
			UbiBaseWorld world,
			Type type
		) : this(world, type, "SecuritySecurityPrincipal", "SecurityPrincipal")
		{
			// Only this constructor marks the model abstract; subclasses that pass their own names
			// through the other constructor stay concrete.
			IsAbstract = true;
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		protected SecuritySecurityPrincipalModel(
			UbiBaseWorld world,
			Type type,
			string name,
			string externalName
		) : base(world, type, name, externalName)
		{
			// Every derived model keeps this table name unless it sets its own after this point.
			TableName = "SecuritySecurityPrincipal";
			// Runs after the table name is set, so custom code there sees it.
			_constructorUserCode();
		}
		#endregion
		#region NewCollection Factory Method
		/// <summary>
		/// Factory method that creates a collection of &lt;see cref="SecuritySecurityPrincipal"/&gt; values.
		/// </summary>
		public new UbiList<SecuritySecurityPrincipal> NewCollection()
		{
			// Relies on the override below to return a UbiList of SecuritySecurityPrincipal.
			return (UbiList<SecuritySecurityPrincipal>)base.NewCollection();
		}

		/// <summary>
		/// Factory method that creates a collection of &lt;see cref="SecuritySecurityPrincipal"/&gt; values.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<SecuritySecurityPrincipal>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion

		/// <summary>
		/// See &lt;see cref="UbiBaseObject.GetDefaultRegistrationKey"/&gt;
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// This key stays the same even when a subclass passes its own name and external name.
			return "Valdera.Security.Model.Core.SecuritySecurityPrincipal";
		}

		///<summary>
		///  Returns the resource manager for this domain's resources.
		///</summary>
		public override ResourceManager GetResourceManager()
		{
			return SecurityCoreBaseStrings.ResourceManager;
		}

		void _constructorUserCode()
		{
		}
	}
}
