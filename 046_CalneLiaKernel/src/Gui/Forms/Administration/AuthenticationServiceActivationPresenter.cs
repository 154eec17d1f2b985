/*
 * Drives the activation dialog through its view interface. The constructor subscribes to the
 * view's events. On load, it fills in the localised message, the pending close message and a logo,
 * falling back to the system information icon. Activate delegates to the view's rights check and
 * editor opening, and closes the view on success. Cancel closes the view directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Core.Services.Auth;
using System.ServiceProcess;
using CalneLia.Kernel.Model.Site;
using System.Resources;

namespace CalneLia.Kernel.Gui.Forms.Administration
{
    public class AuthenticationServiceActivationPresenter : Presenter<IAuthenticationServiceActivationView>
    {
        private readonly IAuthService authService;

        public AuthenticationServiceActivationPresenter(IAuthenticationServiceActivationView view, IAuthService authService)
            : base(view)
        {
            this.authService = authService;
            View.Load += OnLoad;
            View.ActivateRequested += OnActivateRequested;
            View.CancelRequested += (s, e) => View.CloseView();
            View.Closed += (s, e) => { };
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // Texte principal localisé
            View.SetMainMessage(AuthenticationServiceActivationFormResource.AuthenticationServiceActivationFormMainMessage);
            View.PendingCloseMessage = AuthenticationServiceActivationFormResource.AuthenticationServiceActivationFormPendingCloseMessage;
            // Icône information utilisée comme logo
            var image = AuthenticationServiceActivationFormResource.information_24 as Image;
            if (image != null)
            {
                View.SetLogo(image);
            }
            else
            {
                View.SetLogo(SystemIcons.Information.ToBitmap());
            }
        }

        private void OnActivateRequested(object sender, EventArgs e)
        {
            try
            {
                // Ouverture de l'éditeur du service d'authentification
                if (View.ActivateAndOpenEditor())
                {
                    // Result has an internal setter only on the concrete form, so the cast is
                    // needed; other view implementations are just closed.
                    var form = View as AuthenticationServiceActivationForm;
                    if (form != null)
                    {
                        form.Result = AuthenticationServiceActivationForm.AuthenticationServiceActivationResult.Activated;
                    }
                    // ActivateAndOpenEditor has already set its suppress flag, so this close shows
                    // no pending message.
                    View.CloseView();
                }
            }
            catch (Exception)
            {
                View.ShowError("L'activation a échoué.");
            }
        }

        // L'ouverture de l'éditeur est gérée par la vue (ActivateAndOpenEditor)

    }
}
