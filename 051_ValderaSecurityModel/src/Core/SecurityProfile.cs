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
	/// This is the interface defining the SecurityProfile class.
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
	public interface SecurityProfile : ISecuritySecurityTransactable {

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

		/// <summary>
		/// <p>
		/// Gets or sets the ParentProfileId property value.
		/// </p>
		/// <p>
		/// ParentProfile
		/// </p>
		/// </summary>

		System.Nullable<System.Guid> ParentProfileId { get; set; }
		#region methodsOfClass
		/// <summary>
		/// <p>
		/// 	Add a Roles related object by its instanceId. 
		/// If none exists a new one is automatically created.
		/// </p>
		/// </summary>

		SecurityProfileToRoleLink AddRoles(SecurityRole role);

		/// <summary>
		/// <p>
		/// Result of the Roles relationship query
		/// </p>
		/// </summary>

		[Browsable(false)]
		UbiList<SecurityRole> Roles { get; }

		/// <summary>
		/// <p>
		/// Result of the LinksToRoles relationship query
		/// </p>
		/// </summary>

		[Browsable(false)]
		UbiList<SecurityProfileToRoleLink> LinksToRoles { get; }

		/// <summary>
		/// Returns the link to the role with the given id among this profile's role links. The key
		/// is the role id, not the link's own id.
		/// </summary>
		SecurityProfileToRoleLink GetFromLinksToRoles(System.Guid roleId);

		/// <summary>
		/// <p>
		/// Result of the Users relationship query
		/// </p>
		/// </summary>

		[Browsable(false)]
		UbiList<SecurityUser> Users { get; }

		/// <summary>
		/// Looks up a user among the Users relationship by the profile id the user carries. Every
		/// user in this list shares this profile's id, so the key does not pick out one user.
		/// </summary>
		SecurityUser GetFromUsers(System.Nullable<System.Guid> profileId);

		/// <summary>
		/// <p>
		/// Gets or sets the ParentProfile related object by its InstanceId.
		/// </p>
		/// </summary>

		[Browsable(false)]
		SecurityProfile ParentProfile { get; set; }

		/// <summary>
		/// <p>
		/// 	Add a User related object by its instanceId. 
		/// If none exists a new one is automatically created.
		/// </p>
		/// </summary>

		SecurityUserToProfileLink AddUser(SecurityUser user);

		/// <summary>
		/// <p>
		/// Result of the User relationship query
		/// </p>
		/// </summary>

		[Browsable(false)]
		UbiList<SecurityUser> User { get; }

		/// <summary>
		/// <p>
		/// Result of the LinksToUser relationship query
		/// </p>
		/// </summary>

		[Browsable(false)]
		UbiList<SecurityUserToProfileLink> LinksToUser { get; }

		/// <summary>
		/// Returns the user-to-profile link for the given user instance id. A user linked to this
		/// profile in more than one securable context has more than one such link.
		/// </summary>
		SecurityUserToProfileLink GetFromLinksToUser(System.Guid userInstanceId);

		/// <summary>
		/// <p>
		/// Result of the ChildProfiles relationship query
		/// </p>
		/// </summary>

		[Browsable(false)]
		UbiList<SecurityProfile> ChildProfiles { get; }

		/// <summary>
		/// Looks up a child profile by its parent profile id. Every child shares this profile's id
		/// as parent, so the key does not pick out one child.
		/// </summary>
		SecurityProfile GetFromChildProfiles(System.Nullable<System.Guid> parentProfileId);

		/// <summary>
		/// <p>
		/// Checks if the profile instance has been granted a given access right.
		/// </p>
		/// </summary>
		/// <param name="accessRight">
		/// <p>
		/// A SecurityAccessRight instance
		/// </p>
		/// </param>
		/// <return>
		/// <p>
		/// True if the profile has been granted a given access right, false otherwise.
		/// </p>
		/// </return>

		bool GrantsAccessTo(SecurityAccessRight accessRight);

		/// <summary>
		/// <p>
		/// Checks if the parent profile is right enough to be granted to this instance.
		/// </p>
		/// </summary>
		/// <param name="roleName">
		/// <p>
		/// The role name which profile we need to know if its belongs to it
		/// </p>
		/// </param>
		/// <return>
		/// <p>
		/// True if the profile has the right to access the role.
		/// </p>
		/// </return>

		bool IsInRole(string roleName);

		/// <summary>
		/// <p>
		/// Allow binding of permission to manipulate the Profile instance
		/// </p>
		/// </summary>

		UbiPermission AddPermissions(UbiPermission permissions);

		/// <summary>
		/// Links the role to this profile through the given manager, with the link's State taken
		/// from the tri-state value. This differs from AddRoles, which takes no state.
		/// </summary>
		SecurityProfileToRoleLink AddRole(ISecurityCoreManager manager, SecurityRole role, SbfTriState state);
		#endregion
	}
}
