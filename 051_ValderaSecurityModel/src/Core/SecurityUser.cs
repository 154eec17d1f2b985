namespace Valdera.Security.Model.Core {
	using System ;
	using System.ComponentModel ;
	using System.Diagnostics.CodeAnalysis ;
	using System.Xml ;

	using Valdera.Kernel ;
	using Valdera.Kernel.Collections ;
	using Valdera.Kernel.Core ;
	using Valdera.Kernel.Meta ;
	using Valdera.Kernel.Security ;

	using Valdera.Security.Model.Main ;

	/// <summary>
	/// <p>
	/// This is the interface defining the SecurityUser class.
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
	public interface SecurityUser : SecuritySecEntity {

		/// <summary>
		/// <p>
		/// Gets or sets the ProfileId property value.
		/// </p>
		/// <p>
		/// Profile
		/// </p>
		/// </summary>

		System.Nullable<System.Guid> ProfileId { get; set; }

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
		/// Gets or sets the PassportId property value.
		/// </p>
		/// <p>
		/// PassportId
		/// </p>
		/// </summary>

		System.Guid PassportId { get; set; }

		/// <summary>
		/// <p>
		/// Gets or sets the ParentID property value.
		/// </p>
		/// <p>
		/// ParentID
		/// </p>
		/// </summary>

		System.Nullable<System.Guid> ParentID { get; set; }
		#region methodsOfClass
		/// <summary>
		/// <p>
		/// 	Add a SpecificAccessRights related object by its instanceId. 
		/// If none exists a new one is automatically created.
		/// </p>
		/// </summary>

		SecurityUserToAccessRightLink AddSpecificAccessRights(SecurityAccessRight accessRight);

		/// <summary>
		/// <p>
		/// Result of the SpecificAccessRights relationship query
		/// </p>
		/// </summary>

		[Browsable(false)]
		UbiList<SecurityAccessRight> SpecificAccessRights { get; }

		/// <summary>
		/// <p>
		/// Result of the LinksToAccessRights relationship query
		/// </p>
		/// </summary>

		[Browsable(false)]
		UbiList<SecurityUserToAccessRightLink> LinksToAccessRights { get; }

		/// <summary>
		/// Returns the user-to-access-right link whose AccessRightId matches the given id. These
		/// links hold rights granted to this user directly, apart from roles and profiles.
		/// </summary>
		SecurityUserToAccessRightLink GetFromLinksToAccessRights(System.Guid accessRightId);

		/// <summary>
		/// <p>
		/// 	Add a Roles related object by its instanceId. 
		/// If none exists a new one is automatically created.
		/// </p>
		/// </summary>

		SecurityUserToRoleLink AddRoles(SecurityRole role);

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
		UbiList<SecurityUserToRoleLink> LinksToRoles { get; }

		/// <summary>
		/// Returns the user-to-role link for the given role id.
		/// </summary>
		SecurityUserToRoleLink GetFromLinksToRoles(System.Guid roleId);

		/// <summary>
		/// <p>
		/// Gets or sets the Parent related object by its InstanceId.
		/// </p>
		/// </summary>

		[Browsable(false)]
		SecurityUser Parent { get; set; }

		/// <summary>
		/// <p>
		/// Result of the ChildsUser relationship query
		/// </p>
		/// </summary>

		[Browsable(false)]
		UbiList<SecurityUser> ChildsUser { get; }

		/// <summary>
		/// Looks up a child user by its parent id. Every child shares this user's id as ParentID,
		/// so the key does not pick out one child.
		/// </summary>
		SecurityUser GetFromChildsUser(System.Nullable<System.Guid> parentID);

		/// <summary>
		/// <p>
		/// Result of the Audits relationship query
		/// </p>
		/// </summary>

		[Browsable(false)]
		UbiList<SecurityAudit> Audits { get; }

		/// <summary>
		/// Looks up an audit entry by user instance id. Every audit in this list belongs to this
		/// user, so the key does not pick out one entry.
		/// </summary>
		SecurityAudit GetFromAudits(System.Nullable<System.Guid> instanceIdUser);

		/// <summary>
		/// <p>
		/// Result of the Settings relationship query
		/// </p>
		/// </summary>

		[Browsable(false)]
		UbiList<SecuritySetting> Settings { get; }

		/// <summary>
		/// Looks up a setting by user instance id. Every setting in this list belongs to this user,
		/// so the key does not pick out one setting.
		/// </summary>
		SecuritySetting GetFromSettings(System.Guid instancedIdUser);

		/// <summary>
		/// <p>
		/// 	Add a Profiles related object by its instanceId. 
		/// If none exists a new one is automatically created.
		/// </p>
		/// </summary>

		SecurityUserToProfileLink AddProfiles(SecurityProfile profile);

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
		UbiList<SecurityUserToProfileLink> LinksToProfiles { get; }

		/// <summary>
		/// A user can hold the same profile in several securable contexts, so both the context
		/// source id and the profile id are needed to find one link.
		/// </summary>
		SecurityUserToProfileLink GetFromLinksToProfiles(System.Guid securableContextSourceId, System.Guid profileInstanceId);

		/// <summary>
		/// <p>
		/// Gets or sets the Passport related object by its InstanceId.
		/// </p>
		/// </summary>

		[Browsable(false)]
		SecurityPassport Passport { get; set; }

		/// <summary>
		/// <p>
		/// Gets or sets the Profile related object by its InstanceId.
		/// </p>
		/// </summary>

		[Browsable(false)]
		SecurityProfile Profile { get; set; }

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

		/// <summary>
		/// <p>
		/// Checks if the user instance has been granted a given access right.
		/// </p>
		/// </summary>
		/// <param name="securedResource">
		/// <p>
		/// A ISecuritySecuredResource instance
		/// </p>
		/// </param>
		/// <return>
		/// <p>
		/// True if the user has been granted a given access right, false otherwise.
		/// </p>
		/// </return>

		bool IsGranted(ISecuritySecuredResource securedResource);

		/// <summary>
		/// <p>
		/// Checks if the parent user instance is in the role referenced by its name.
		/// </p>
		/// </summary>
		/// <param name="roleName">
		/// <p>
		/// A string containing the name of the role
		/// </p>
		/// </param>
		/// <return>
		/// <p>
		/// True if the user is in the role, false otherwise.
		/// </p>
		/// </return>

		bool IsInRole(string roleName);

		/// <summary>
		/// <p>
		/// 	create an audit entry and populate it with given data. 
		/// Reclaim instance of the createdt entry afterwards.
		/// </p>
		/// </summary>

		void CreateAuditEntry(SecurityAuditEventType eventType, string eventName, XmlDocument data);

		/// <summary>
		/// Grants the access right to this user directly through the given manager, with the link's
		/// State set from the tri-state value.
		/// </summary>
		SecurityUserToAccessRightLink AddSpecificAccessRight(ISecurityCoreManager manager, SecurityAccessRight accessRight, SbfTriState state);

		/// <summary>
		/// Links the role to this user through the given manager, recording the tri-state State on
		/// the link.
		/// </summary>
		SecurityUserToRoleLink AddRole(ISecurityCoreManager manager, SecurityRole role, SbfTriState state);

		/// <summary>
		/// <p>
		/// returns the operating company of the user.
		/// </p>
		/// </summary>

		SecurityOperatingCompagny OperatingCompagny { get; }

		/// <summary>
		/// <p>
		/// returns a string built from a mix of user level.
		/// </p>
		/// </summary>

		string UserContext { get; }

		/// <summary>
		/// <p>
		/// Instantiate principal for this user
		/// </p>
		/// </summary>

		IUbiPrincipal GetPrincipal();

		/// <summary>
		/// <p>
		/// Indicates if user has a given role
		/// </p>
		/// </summary>

		bool HasRole(SecurityRole role);

		/// <summary>
		/// <p>
		/// Return complete EICAR computed permissions on the user.
		/// </p>
		/// </summary>

		UbiPermission GetPermissions();
		#endregion
	}
}
