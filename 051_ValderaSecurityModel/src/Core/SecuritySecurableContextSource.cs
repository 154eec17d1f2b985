namespace Valdera.Security.Model.Core {
	using System ;
	using System.ComponentModel ;
	using System.Diagnostics.CodeAnalysis ;

	using Valdera.Kernel ;
	using Valdera.Kernel.Meta ;
	using Valdera.Kernel.Security ;

	using Valdera.Security.Model.Main ;

	/// <summary>
	/// <p>
	/// This is the interface defining the SecuritySecurableContextSource class.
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
	public interface SecuritySecurableContextSource : ISecuritySecurityTransactable, ISecurableContext {

		/// <summary>
		/// <p>
		/// Gets or sets the InstanceId property value.
		/// </p>
		/// <p>
		/// InstanceId
		/// </p>
		/// </summary>

		System.Guid InstanceId { get; }
		#region methodsOfClass
		#endregion
	}
}
