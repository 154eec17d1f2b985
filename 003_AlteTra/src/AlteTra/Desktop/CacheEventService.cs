/*
 * Asks the user for privileged database credentials when the cache needs them, by showing a modal
 * login form with an explanatory message. It returns the entered login and password, or an empty
 * login and empty SecureString if the dialog is not confirmed.
 */
using Valdera.Kernel.Meta;
using Valdera.Kernel.Services;
using Valdera.Winforms.Controls;

namespace AlteTra.Desktop
{
	#region Classe CacheEventService
	internal class CacheEventService: ISbfCacheEventService
	{
		#region Membres ISbfCacheEventService
		/// <summary>
		/// Dans ce cas-ci, appelle simplement le dialogue de login avec le username et mot de passe
		/// </summary>
		public void NeedPrivilegedDbCredentials(out string login, out System.Security.SecureString password)
		{

            SbfLoginForm f = new SbfLoginForm();
			f.Message = "L'application a besoin de mettre à jour le schéma de la base de donnée, mais les droits de l'utilisateur actuel sont insuffisant. Merci d'indiquer un compte d'utilisateur ayant les privileges SQL suffisant";

			// Any result other than OK, including Cancel or closing the window, takes the else
			// branch.
			if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				login = f.Login;
				// Wrapping the plain password in a NetworkCredential with an empty user name and
				// reading SecurePassword turns the string into a SecureString.
				password = new System.Net.NetworkCredential("", f.Password).SecurePassword;
			}
			else
			{
				// Both out parameters must be assigned on every path, so a refused dialog gives
				// empty values rather than null.
				login = "";
				password = new System.Security.SecureString();
			}
			
		}		
		#endregion

		#region Membres ISbfService
		public string ServiceName
		{
			get { return "ISbfCacheEventService"; }
		}
		#endregion
		#region Constructor
		public CacheEventService()
			:
			base()
		{
		}
		#endregion

	}
    #endregion
}
