namespace Valdera.Security.Model.Main {

	using Valdera.Kernel ;
	using Valdera.Kernel.Collections ;
	using Valdera.Kernel.Types ;

	using Valdera.Security.Model.Core ;

	/// <summary>
	/// Groups the managers for users, passports, profiles, access rights and the core manager in
	/// one place.
	/// </summary>
	public interface ISecuritySecurityManagerProvider {

		#region methodsOfClass
		/// <summary>
		/// <p>
		/// Gets or sets the UsersManager property value.
		/// </p>
		/// <p>
		/// UsersManager
		/// </p>
		/// </summary>

		ISecurityUsersManager UsersManager { get; }

		/// <summary>
		/// <p>
		/// Gets or sets the PassportsManager property value.
		/// </p>
		/// <p>
		/// PassportsManager
		/// </p>
		/// </summary>

		ISecurityPassportsManager PassportsManager { get; }

		/// <summary>
		/// <p>
		/// Gets or sets the ProfilesManager property value.
		/// </p>
		/// <p>
		/// ProfilesManager
		/// </p>
		/// </summary>

		ISecurityProfilesManager ProfilesManager { get; }

		/// <summary>
		/// <p>
		/// Gets or sets the AccessRightsManager property value.
		/// </p>
		/// <p>
		/// AccessRightsManager
		/// </p>
		/// </summary>

		ISecurityAccessRightsManager AccessRightsManager { get; }

		/// <summary>
		/// <p>
		/// Gets or sets the CoreManager property value.
		/// </p>
		/// <p>
		/// CoreManager
		/// </p>
		/// </summary>

		ISecurityCoreManager CoreManager { get; }
		#endregion
 
	}

}
