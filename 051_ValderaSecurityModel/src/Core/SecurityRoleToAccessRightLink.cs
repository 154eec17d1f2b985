namespace Valdera.Security.Model.Core {
	using System ;
	using System.ComponentModel ;
	using System.Diagnostics.CodeAnalysis ;

	using Valdera.Kernel ;
	using Valdera.Kernel.Core ;
	using Valdera.Kernel.Meta ;

	using Valdera.Security.Model.Main ;

	/// <summary>
	/// <p>
	/// This is the interface defining the SecurityRoleToAccessRightLink class.
	/// The implementation of this interface is automatically generated
	/// in the file SecurityModelManager.generated.cs by the Universe Model Editor,
	/// using the templates SecurityModelManager.cs.vm and SecurityModelManager.cs.base.vm.
	/// You should not modify the implementation class.
	/// Instead you should place your code in the file SecurityModelManager.custom.cs.
	/// The easiest way to generate the custom stub for a proxy class is to ctrl-double-click
	/// the class name in the Universe Model Editor's UBM Browser.
	/// </p>
	/// <p>
	/// If you need to manipulate the class from a Java client program,
	/// you should do this through a bean proxy class automatically
	/// generated from the class JavaBeanTemplate.java.vm found in
	/// the Universe Model Editor's "templates" subdirectory.
	/// </p>
	///
	/// </summary>

	//the SuppressMessage attribute is based on reflection, we need to suppress the
	//"missing serialization methods" errors on idispatchable objects
	[SuppressMessageAttribute("Microsoft.Usage", "CA2240:ImplementISerializableCorrectly")]
	public interface SecurityRoleToAccessRightLink : ISecuritySecurityTransactable {

		/// <summary>
		/// <p>
		/// Gets or sets the IsBuiltIn property value.
		/// </p>
		/// <p>
		/// Returns true if object is builtin, false otherwise
		/// </p>
		/// </summary>

		bool IsBuiltIn { get; set; }

		/// <summary>
		/// <p>
		/// Gets or sets the RoleId property value.
		/// </p>
		/// <p>
		/// RoleId
		/// </p>
		/// </summary>

		System.Guid RoleId { get; set; }

		/// <summary>
		/// <p>
		/// Gets or sets the AccessRightId property value.
		/// </p>
		/// <p>
		/// AccessRightId
		/// </p>
		/// </summary>

		System.Guid AccessRightId { get; set; }

		/// <summary>
		/// <p>
		/// Gets or sets the State property value.
		/// </p>
		/// <p>
		/// State
		/// </p>
		/// </summary>

		SbfTriState State { get; set; }
		#region methodsOfClass
		/// <summary>
		/// <p>
		/// Gets or sets the LinkToRole related object by its InstanceId.
		/// </p>
		/// </summary>

		[Browsable(false)]
		SecurityRole LinkToRole { get; }

		/// <summary>
		/// <p>
		/// Gets or sets the LinkToAccessRight related object by its InstanceId.
		/// </p>
		/// </summary>

		[Browsable(false)]
		SecurityAccessRight LinkToAccessRight { get; }
		#endregion
	}
}
