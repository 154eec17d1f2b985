namespace Valdera.Security.Model.Core {
	using System ;
	using System.ComponentModel ;
	using System.Diagnostics.CodeAnalysis ;
	using System.Security.Principal ;

	using Valdera.Kernel ;
	using Valdera.Kernel.DateTime ;
	using Valdera.Kernel.Meta ;

	using Valdera.Security.Model.Main ;

	/// <summary>
	/// <p>
	/// This is the interface defining the SecurityPassport class.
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
	public interface SecurityPassport : ISecuritySecurityTransactable, IIdentity {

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
		/// Gets or sets the Email property value.
		/// </p>
		/// <p>
		/// Email
		/// </p>
		/// </summary>

		string Email { get; set; }

		/// <summary>
		/// <p>
		/// Gets or sets the LastLogin property value.
		/// </p>
		/// <p>
		/// LastLogin
		/// </p>
		/// </summary>

		UbiTimestamp LastLogin { get; set; }

		/// <summary>
		/// <p>
		/// Gets or sets the LoginCode property value.
		/// </p>
		/// <p>
		/// LoginCode
		/// </p>
		/// </summary>

		string LoginCode { get; set; }

		/// <summary>
		/// <p>
		/// Gets or sets the Password property value.
		/// </p>
		/// <p>
		/// Password
		/// </p>
		/// </summary>

		string Password { get; set; }

		/// <summary>
		/// <p>
		/// Gets or sets the FirstName property value.
		/// </p>
		/// <p>
		/// FirstName
		/// </p>
		/// </summary>

		string FirstName { get; set; }

		/// <summary>
		/// <p>
		/// Gets or sets the WindowsAccount property value.
		/// </p>
		/// <p>
		/// WindowsAccount
		/// </p>
		/// </summary>

		string WindowsAccount { get; set; }

		/// <summary>
		/// <p>
		/// Gets or sets the LastName property value.
		/// </p>
		/// <p>
		/// LastName
		/// </p>
		/// </summary>

		string LastName { get; set; }

		/// <summary>
		/// <p>
		/// Gets or sets the IsLocked property value.
		/// </p>
		/// <p>
		/// IsLocked
		/// </p>
		/// </summary>

		bool IsLocked { get; set; }

		/// <summary>
		/// <p>
		/// Gets or sets the PhoneNumber property value.
		/// </p>
		/// <p>
		/// PhoneNumber
		/// </p>
		/// </summary>

		string PhoneNumber { get; set; }

		/// <summary>
		/// <p>
		/// Gets or sets the PasswordCompat property value.
		/// </p>
		/// <p>
		/// PasswordCompat
		/// </p>
		/// </summary>

		string PasswordCompat { get; set; }

		/// <summary>
		/// <p>
		/// Gets or sets the IsEnabled property value.
		/// </p>
		/// <p>
		/// IsEnabled
		/// </p>
		/// </summary>

		bool IsEnabled { get; set; }

		/// <summary>
		/// <p>
		/// Gets or sets the SageId property value.
		/// </p>
		/// <p>
		/// SageId
		/// </p>
		/// </summary>

		System.Nullable<System.Guid> SageId { get; set; }

		/// <summary>
		/// <p>
		/// Gets or sets the LastIP property value.
		/// </p>
		/// <p>
		/// LastIP
		/// </p>
		/// </summary>

		string LastIP { get; set; }

		/// <summary>
		/// <p>
		/// Gets or sets the Civility property value.
		/// </p>
		/// <p>
		/// Civility
		/// </p>
		/// </summary>

		SecurityCivilityType Civility { get; set; }

		/// <summary>
		/// <p>
		/// Gets or sets the Theme property value.
		/// </p>
		/// <p>
		/// Theme
		/// </p>
		/// </summary>

		string Theme { get; set; }
		#region methodsOfClass
		/// <summary>
		/// <p>
		/// Gets or sets the User related object by its InstanceId.
		/// </p>
		/// </summary>

		[Browsable(false)]
		SecurityUser User { get; set; }

		/// <summary>
		/// <p>
		/// Checks if the user instance has been granted a given access right.
		/// </p>
		/// </summary>
		/// <param name="accessRight">
		/// <p>
		/// A SecurityAccessRight instance
		/// </p>
		/// </param>
		/// <return>
		/// <p>
		/// True if the user has been granted a given access right, false otherwise.
		/// </p>
		/// </return>

		bool IsGranted(SecurityAccessRight accessRight);
		#endregion
		#region overridedClassMethod
		#endregion
	}
}
