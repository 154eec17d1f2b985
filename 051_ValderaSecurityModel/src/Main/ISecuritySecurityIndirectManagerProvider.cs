namespace Valdera.Security.Model.Main {

	/// <summary>
	/// Gives indirect access to the security manager provider.
	/// </summary>
	public interface ISecuritySecurityIndirectManagerProvider {

		#region methodsOfClass
		/// <summary>
		/// <p>
		/// Gets or sets the SecurityManagerProvider property value.
		/// </p>
		/// <p>
		/// SecurityManagerProvider
		/// </p>
		/// </summary>

		ISecuritySecurityManagerProvider SecurityManagerProvider { get; }
		#endregion
 
	}

}
