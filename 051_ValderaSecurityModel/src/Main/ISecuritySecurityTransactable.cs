namespace Valdera.Security.Model.Main {

	using System.Diagnostics.CodeAnalysis ;

	using Valdera.Kernel ;
	using Valdera.Kernel.Collections ;
	using Valdera.Kernel.Meta ;
	using Valdera.Kernel.Types ;

	using Valdera.Security.Model.Core ;

	/// <summary>
	/// <p>
	/// The root interface for all classes inside the security model.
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
	public interface ISecuritySecurityTransactable : UbiTransactable {

		/// <summary>
		/// <p>
		/// Gets or sets the MainManager property value. This a shortcut to get the Core Manager in the Universe main manager.
		/// </p>
		/// <p>
		/// MainManager
		/// </p>
		/// </summary>

		ISecurityMainManager MainManager { get; }
	}

}
