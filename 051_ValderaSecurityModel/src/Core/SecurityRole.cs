namespace Valdera.Security.Model.Core {
	using System ;
	using System.ComponentModel ;
	using System.Diagnostics.CodeAnalysis ;

	using Valdera.Kernel ;
	using Valdera.Kernel.Collections ;
	using Valdera.Kernel.Core ;
	using Valdera.Kernel.Meta ;
	using Valdera.Kernel.Security ;

	using Valdera.Security.Model.Main ;

	/// <summary>
	/// <p>
	/// This is the interface defining the SecurityRole class.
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
	public interface SecurityRole : ISecuritySecurityTransactable {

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
		/// Gets or sets the Name property value.
		/// </p>
		/// <p>
		/// Name
		/// </p>
		/// </summary>

		string Name { get; set; }
		#region methodsOfClass
		/// <summary>
		/// <p>
		/// 	Add a AccessRights related object by its instanceId. 
		/// If none exists a new one is automatically created.
		/// </p>
		/// </summary>

		SecurityRoleToAccessRightLink AddAccessRights(SecurityAccessRight accessRight);

		/// <summary>
		/// <p>
		/// Result of the AccessRights relationship query
		/// </p>
		/// </summary>

		[Browsable(false)]
		UbiList<SecurityAccessRight> AccessRights { get; }

		/// <summary>
		/// <p>
		/// Result of the LinksToAccessRights relationship query
		/// </p>
		/// </summary>

		[Browsable(false)]
		UbiList<SecurityRoleToAccessRightLink> LinksToAccessRights { get; }

		/// <summary>
		/// Returns the link whose AccessRightId matches the given id. The key is the access right
		/// id, not the link's own id.
		/// </summary>
		SecurityRoleToAccessRightLink GetFromLinksToAccessRights(System.Guid accessRightId);

		/// <summary>
		/// <p>
		/// 	Add a Users related object by its instanceId. 
		/// If none exists a new one is automatically created.
		/// </p>
		/// </summary>

		SecurityUserToRoleLink AddUsers(SecurityUser user);

		/// <summary>
		/// <p>
		/// Result of the Users relationship query
		/// </p>
		/// </summary>

		[Browsable(false)]
		UbiList<SecurityUser> Users { get; }

		/// <summary>
		/// <p>
		/// Result of the LinksToUsers relationship query
		/// </p>
		/// </summary>

		[Browsable(false)]
		UbiList<SecurityUserToRoleLink> LinksToUsers { get; }

		/// <summary>
		/// Returns the user-to-role link for the given user id among this role's user links.
		/// </summary>
		SecurityUserToRoleLink GetFromLinksToUsers(System.Guid userId);

		/// <summary>
		/// <p>
		/// 	Add a Profiles related object by its instanceId. 
		/// If none exists a new one is automatically created.
		/// </p>
		/// </summary>

		SecurityProfileToRoleLink AddProfiles(SecurityProfile profile);

		/// <summary>
		/// <p>
		/// Result of the Profiles relationship query
		/// </p>
		/// </summary>

		[Browsable(false)]
		UbiList<SecurityProfile> Profiles { get; }

		/// <summary>
		/// <p>
		/// Result of the LinksToProfiles relationship query
		/// </p>
		/// </summary>

		[Browsable(false)]
		UbiList<SecurityProfileToRoleLink> LinksToProfiles { get; }

		/// <summary>
		/// Returns the profile-to-role link for the given profile id among this role's profile
		/// links.
		/// </summary>
		SecurityProfileToRoleLink GetFromLinksToProfiles(System.Guid profileId);

		/// <summary>
		/// <p>
		/// Checks if the role instance has been granted a given access right.
		/// </p>
		/// </summary>
		/// <param name="accessRight">
		/// <p>
		/// A SecurityAccessRight instance
		/// </p>
		/// </param>
		/// <return>
		/// <p>
		/// True if the role has been granted a given access right, false otherwise.
		/// </p>
		/// </return>

		bool GrantsAccessTo(SecurityAccessRight accessRight);

		/// <summary>
		/// Links the access right to this role through the given manager, with the link's State set
		/// from the tri-state value.
		/// </summary>
		SecurityRoleToAccessRightLink AddAccessRight(ISecurityCoreManager manager, SecurityAccessRight accessRight, SbfTriState state);

		/// <summary>
		/// Links the user to this role through the given manager. The link carries the given
		/// tri-state State.
		/// </summary>
		SecurityUserToRoleLink AddUser(ISecurityCoreManager manager, SecurityUser user, SbfTriState state);

		/// <summary>
		/// Links the profile to this role through the given manager, recording the tri-state State
		/// on the link.
		/// </summary>
		SecurityProfileToRoleLink AddProfile(ISecurityCoreManager manager, SecurityProfile profile, SbfTriState state);

		/// <summary>
		/// <p>
		/// Allow binding of permission to manipulate the Role instance
		/// </p>
		/// </summary>

		UbiPermission AddPermissions(UbiPermission permissions, SbfTriState state);
		#endregion
	}
}
