/*
 * Modal wait dialog that requests a SageID access token for a client code and keeps the result for
 * the caller. Once the form is shown, a background thread calls SSOConnectHelper.ControlAccesToken
 * and stores the outcome in AuthenticationResult. It then closes the dialog on the UI thread,
 * showing an error box first on failure. The close button becomes "Annuler" and cancels the
 * pending request. RedirectToEdi then builds an EDI URL from the stored token and navigates to it.
 */
using AlteTra.Desktop.Forms.Tools;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Helpers;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.WebBrowser;
using AlteTra.Desktop.WebBrowser.SSO;
using Valdera.Kernel.Core;
using Sage.Common.Tools.Configuration;

namespace AlteTra.Desktop.Forms.Online
{
	internal class DemandeTokenOAuth : PaieFicheModale
	{
		private DemandeTokenOAuth() :
			this(null, null)
		{
		}

		public DemandeTokenOAuth(PaieForm owner, string codeClient) :
			base(PaieFiche.TypeFiche.Fermer, owner)
		{
			InitializeComponent();
			Titre = string.Empty;
			Title = "Suivi des envois";
			_codeClient = codeClient;
			// Only the first action button named _btFermer is relabelled and wired to cancel; the
			// loop stops there.
			foreach (Control control in PnActions.Controls)
			{
				PaieButton paieButton = control as PaieButton;
				if (paieButton != null)
				{
					if (paieButton.Name == "_btFermer")
					{
						paieButton.Text = "Annuler";
						paieButton.Click += CancelPendingRequest;
						break;
					}
				}
			}
			_lbInformation.Text = "Connexion en cours";
		}

		private void CancelPendingRequest(object sender, EventArgs e)
		{
			SSOConnectHelper.CancelPendingRequest();
		}

		public SageIdAuthorisationResult AuthenticationResult { get; private set; }

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Starting from OnShown keeps the UI responsive and guarantees a window handle exists
			// for the later BeginInvoke.
			new Thread(RequestAccessToken).Start();
		}

		private void RequestAccessToken()
		{
			string message = null;
			try
			{
				AuthenticationResult = (SSOConnectHelper.ControlAccesToken(true, _codeClient));
				// A null result and an unsuccessful result both count as failure.
				if (AuthenticationResult == null || !AuthenticationResult.Success)
				{
					message = "Echec du processus d'identification SageID.";
				}
			}
			catch (Exception ex)
			{
				UbiLog.Error("AZURE", "Echec du processus d'identification SSO");
				UbiLog.Error("AZURE", ex.Message);
				UbiLog.Debug("ControlAccesToken - Echec du processus d'identification SSO");
				UbiLog.Debug(ex.Message);
				message = "Une erreur s'est produite lors du processus d'identification SageID : " + ex.Message;
			}
			try
			{
				// BeginInvoke moves the message box and Close back to the UI thread; if the handle
				// is already gone it throws InvalidOperationException, which is ignored.
				BeginInvoke((MethodInvoker)delegate
				{
					if (message != null)
					{
						PaieMessageBoxHelper.PaieMessageBoxErreur(this, message);
					}
					Close();
				});
			}
			catch (InvalidOperationException)
			{
			}
		}

		internal void RedirectToEdi()
		{
			// Needs a non-null AuthenticationResult, so call it only after a completed request.
			string url = EdiHelper.CreateUrl(_codeClient, AuthenticationResult.AccessToken);
			bool booleanValue = SctConfiguration.GetBooleanValue("Debug.LocalEdiUrl.FromDsOnline", true);
			if (booleanValue)
			{
				// A URL with no query gets "?from_dsOnline=true"; one that already has a query
				// gets "&from_dsOnline=true".
				url += (url.Contains("?") ? "&" : "?") + "from_dsOnline=true";
			}
			string stringValue = SctConfiguration.GetStringValue("Debug.LocalEdiUrl.1", "");
			string stringValue2 = SctConfiguration.GetStringValue("Debug.LocalEdiUrl.2", "");
			// Every occurrence of the first setting is replaced, but only when both settings are
			// non-empty.
			if (!string.IsNullOrEmpty(stringValue) && !string.IsNullOrEmpty(stringValue2))
			{
				url = url.Replace(stringValue, stringValue2);
			}
			SSOConnectHelper.Navigate(url);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			_lbInformation = new PaieLabelNew();
			PnFicheContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)BindingSource).BeginInit();
			PnContenu.SuspendLayout();
			PnActions.SuspendLayout();
			SuspendLayout();
			PnFicheContainer.Controls.Add(_lbInformation);
			PnFicheContainer.Size = new Size(305, 84);
			BtOK.StateStyles.FormatStyle.ForeColor = Color.FromArgb(10, 10, 10);
			PnContenu.Size = new Size(325, 84);
			PnActions.Location = new Point(0, 84);
			PnActions.Size = new Size(325, 50);
			_lbInformation.AutoEllipsis = true;
			_lbInformation.AutoSize = true;
			_lbInformation.CustomStyle = PaieLabelNew.PaieStyle.None;
			_lbInformation.Font = new Font("Tahoma", 9f);
			_lbInformation.ForeColor = Color.FromArgb(77, 77, 77);
			_lbInformation.Location = new Point(34, 32);
			_lbInformation.Name = "_lbInformation";
			_lbInformation.Size = new Size(128, 14);
			_lbInformation.TabIndex = 0;
			_lbInformation.Text = "Message d'information";
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(325, 194);
			Name = "DemandeTokenOAuth";
			Text = "Demande de token OAuth";
			PnFicheContainer.ResumeLayout(false);
			PnFicheContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)BindingSource).EndInit();
			PnContenu.ResumeLayout(false);
			PnActions.ResumeLayout(false);
			ResumeLayout(false);
		}

		private string _codeClient;

		private IContainer components;

		private PaieLabelNew _lbInformation;
	}
}
