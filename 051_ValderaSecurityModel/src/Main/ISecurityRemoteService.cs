namespace Valdera.Security.Model.Main {

	using System.Xml;

	using Valdera.Kernel.Remoting ;

	using Valdera.Security.Model.Core ;

	/// <summary>
	/// Remote entry points for the security checks. Each call identifies its user, profile, role or
	/// passport by a remote key and runs within the given remoting context.
	/// </summary>
	public interface ISecurityRemoteService : UbiRemoteService {
		/// <summary>
		/// <p>
		/// A user context service to determine if a user instance is granted to a given right.
		/// </p>
		/// </summary>

		bool UserIsGranted(UbiRemotingContext context, UbiRemoteKey userInstanceKey, UbiRemoteKey accessRightKey);

		/// <summary>
		/// <p>
		/// A user context service to determine if a user instance is granted to a given right.
		/// </p>
		/// </summary>

		bool UserIsGranted(UbiRemotingContext context, UbiRemoteKey userInstanceKey, ISecuritySecuredResource securedResource);

		/// <summary>
		/// <p>
		/// A user context service to determine if a user instance is in a given role. See the security engine specification for more information.
		/// </p>
		/// </summary>

		bool UserIsInRole(UbiRemotingContext context, UbiRemoteKey userInstanceKey, string roleName);

		/// <summary>
		/// <p>
		/// Create a new audit entry and place it into the Sfm audit structure. An Space id must be provided that must match the one on the server side.
		/// </p>
		/// </summary>

		void UserCreateAuditEntry(UbiRemotingContext context, UbiRemoteKey userInstanceKey, SecurityAuditEventType eventType, string eventName, XmlDocument data);

		/// <summary>
		/// <p>
		/// A user context service to determine if a profile instance grants rights to a given access right. See the security engine specification for more information.
		/// A user context service must be provided to establish the security of the user context which profile is the target of the call.
		/// </p>
		/// </summary>

		bool ProfileGrantsAccessTo(UbiRemotingContext context, UbiRemoteKey profileInstanceKey, UbiRemoteKey accessRightKey);

		/// <summary>
		/// <p>
		/// A user context service to determine if a profile instance is member of a given role. See the security engine specification for more information.
		/// A user context service must be provided to establish the security of the user context which profile is the target of the call.
		/// </p>
		/// </summary>

		bool ProfileIsInRole(UbiRemotingContext context, UbiRemoteKey profileInstanceKey, string roleName);

		/// <summary>
		/// <p>
		/// A user context service to determine if a role instance is granted to a given right. See the security engine specification for more information.
		/// A user context service must be provided to establish the security of the user context which role is the target of the call.
		/// </p>
		/// </summary>

		bool RoleGrantsAccessTo(UbiRemotingContext context, UbiRemoteKey roleInstanceKey, UbiRemoteKey accessRightKey);

		/// <summary>
		/// <p>
		/// A user context service to determine if a passport is granted to a given right. See the security engine specification for more information.
		/// A user context service must be provided to establish the security of the user context which passport is the target of the call.
		/// </p>
		/// </summary>

		bool PassportIsGranted(UbiRemotingContext context, UbiRemoteKey passportInstanceKey, UbiRemoteKey accessRightKey);
	}
}
