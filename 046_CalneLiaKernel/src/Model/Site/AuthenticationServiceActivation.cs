/*
 * Handles two script messages on a Coala-language object by opening the authentication-service
 * activation form, and passes every other message to the base class. A message is matched by the
 * name of the Rubrique. For the collaborator variant, one argument popped from the value stack
 * supplies the collaborator code. In both cases the form is paired with a presenter built from the
 * site's AuthService before it is shown.
 */
using System;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Gui.Forms.Administration;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Site
{
	public class AuthenticationServiceActivation : ObjetLangageGOO
	{
		/// <summary>
		/// These names are compared with ==, which is ordinal and case-sensitive, so a name that
		/// differs only in case goes to the base class.
		/// </summary>
		private const string OpenAuthentificationServiceActivationMessage = "ouvrirFormMessageAuthentificationServiceActivation";
		private const string OpenAuthentificationServiceActivationForCollaborateurMessage = "ouvrirFormMessageAuthentificationServiceActivationCollaborateur";

		/// <summary>
		/// This static descriptor is created once and shared by all instances.
		/// </summary>
		public static AuthenticationServiceActivationClass authentificationServiceActivationClass = new AuthenticationServiceActivationClass();

		public override CalneLia.Kernel.Gui.Editors.EditeurGOO Editeur()
		{
			return null;
		}

		public override void ExecuterRubriqueVirtuelle(Rubrique rub, int uneDate, ValueStack stackValues)
		{
			// Every exception, base-class ones included, is passed on to the caller.
			try
			{
				string nom = rub.Nom;
				if (nom == OpenAuthentificationServiceActivationMessage)
				{
					AuthenticationServiceActivationForm authenticationServiceActivationForm = new AuthenticationServiceActivationForm();
					AuthenticationServiceActivationPresenter authenticationServiceActivationPresenter = new AuthenticationServiceActivationPresenter(authenticationServiceActivationForm, siteCoalaClass._LeSite().AuthService);
					authenticationServiceActivationForm.Show();
				}
				else if (nom == OpenAuthentificationServiceActivationForCollaborateurMessage)
				{
					string collaborateurCode = null;
					// The stack is read only when it is non-null and non-empty; otherwise
					// collaborateurCode stays null and the form still opens.
					if (stackValues != null && stackValues.Count > 0)
					{
						var collaborateur = stackValues.Pop();
						if (collaborateur is Collaborateur)
						{
							collaborateurCode = ((Collaborateur)collaborateur).Nom;
						}
						else
						{
							// A popped value that is neither a Collaborateur nor a string gives
							// null through the as cast.
							collaborateurCode = collaborateur as string;
						}
					}
					AuthenticationServiceActivationForm authenticationServiceActivationForm = new AuthenticationServiceActivationForm();
					// The form is configured before Show, so it opens already set for the
					// collaborator.
					authenticationServiceActivationForm.ConfigureForCollaborateur(collaborateurCode);
					AuthenticationServiceActivationPresenter authenticationServiceActivationPresenter = new AuthenticationServiceActivationPresenter(authenticationServiceActivationForm, siteCoalaClass._LeSite().AuthService);
					authenticationServiceActivationForm.Show();
				}
				else
				{
					base.ExecuterRubriqueVirtuelle(rub, uneDate, stackValues);
				}
			}
			catch (Exception)
			{
				throw;
			}
		}
	}
}
