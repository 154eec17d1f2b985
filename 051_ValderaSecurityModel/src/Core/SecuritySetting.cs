namespace Valdera.Security.Model.Core {
	using System ;
	using System.ComponentModel ;
	using System.Diagnostics.CodeAnalysis ;

	using Valdera.Kernel ;
	using Valdera.Kernel.Meta ;

	using Valdera.Security.Model.Main ;

	/// <summary>
	/// <p>
	/// This is the interface defining the SecuritySetting class.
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
	public interface SecuritySetting : ISecuritySecurityTransactable {

		/// <summary>
		/// <p>
		/// Description property
		/// </p>
		/// </summary>

		System.Guid InstancedIdUser { get; set; }

		/// <summary>
		/// <p>
		/// Description property
		/// </p>
		/// </summary>

		string Name { get; set; }

		/// <summary>
		/// <p>
		/// Description property
		/// </p>
		/// </summary>

		string Value { get; set; }

		/// <summary>
		/// <p>
		/// Description property
		/// </p>
		/// </summary>

		string BigValue { get; set; }
		#region methodsOfClass
		/// <summary>
		/// <p>
		/// Gets or sets the User related object by its InstanceId.
		/// </p>
		/// </summary>

		[Browsable(false)]
		SecurityUser User { get; set; }
		#endregion
	}
}
