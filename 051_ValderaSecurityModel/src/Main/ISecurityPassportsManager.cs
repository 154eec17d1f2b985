namespace Valdera.Security.Model.Main {
	using Valdera.Kernel.Collections ;

	using Valdera.Security.Model.Core ;

	public interface ISecurityPassportsManager {
		/// <summary>
		/// Creates a new passport instance. The lookups below return null when nothing matches.
		/// </summary>
		SecurityPassport CreatePassport();

		/// <summary>
		/// <p>
		/// Returns a security passport instance given its e-mail address as parameter or null if the user for that e-mail address does not exist.
		/// </p>
		/// </summary>

		SecurityPassport GetPassportFromEMailAddress(string email);

		/// <summary>
		/// <p>
		/// Returns a security passport instance given its login code as parameter or null if the user for that login code does not exist.
		/// </p>
		/// </summary>

		SecurityPassport GetPassport(string loginCode);

		/// <summary>
		/// <p>
		/// Returns the security passport instances given their Windows account as parameter.
		/// </p>
		/// </summary>

		UbiList<SecurityPassport> GetPassportByWindowsLogin(string windowsAccount);
	}
}
