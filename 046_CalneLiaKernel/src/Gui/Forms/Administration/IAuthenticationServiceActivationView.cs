/*
 * View for activating the authentication service. It raises activate and cancel requests, takes a
 * message, logo and button state from the caller, and shows errors or info. AsForm hands it over
 * as a Windows Forms Form.
 */
using CalneLia.Kernel.Core.Gui;
using System;
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Forms.Administration
{
    public interface IAuthenticationServiceActivationView : IView
    {
        event EventHandler ActivateRequested;

        event EventHandler CancelRequested;

        void SetMainMessage(string text);

        void SetLogo(System.Drawing.Image image);

        void SetActivateButtonEnabled(bool enabled);

        void ShowError(string message);

        void ShowInfo(string message);

        void CloseView();

        Form AsForm();
        bool ActivateAndOpenEditor();
        bool CheckAdministratorRights();

        string PendingCloseMessage { get; set; }
        event EventHandler Closed;
        void ConfigureForCollaborateur(string nomCollaborateur);
        bool DoNotRemindChecked { get; }

    }
}
