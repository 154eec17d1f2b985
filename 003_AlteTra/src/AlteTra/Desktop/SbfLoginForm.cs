/*
 * Login box: the caller sets Message, shows the form and reads Login and Password back. The OK and
 * Annuler buttons close it with their DialogResult, and Enter and Escape map to them.
 */
using System.Windows.Forms;

namespace AlteTra.Desktop
{
	/// <summary>
	/// Asks for a database login and password, under a message saying why.
	/// </summary>
	internal class SbfLoginForm : Form
	{
		private readonly Label _lbMessage = new Label { Dock = DockStyle.Top, Height = 60 };
		private readonly TextBox _tbLogin = new TextBox { Dock = DockStyle.Top };
		private readonly TextBox _tbPassword = new TextBox { Dock = DockStyle.Top, UseSystemPasswordChar = true };

		public SbfLoginForm()
		{
			Text = "Connexion";
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new System.Drawing.Size(400, 190);
			var btOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
			var btAnnuler = new Button { Text = "Annuler", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
			// The AddRange order sets the layout because the last control docks first. From the
			// top come the message, the Utilisateur label and box, then the Mot de passe label and
			// box. OK sits at the very bottom, with Annuler just above it.
			Controls.AddRange(new Control[] { btAnnuler, btOk, _tbPassword, new Label { Text = "Mot de passe", Dock = DockStyle.Top },
				_tbLogin, new Label { Text = "Utilisateur", Dock = DockStyle.Top }, _lbMessage });
			AcceptButton = btOk;
			CancelButton = btAnnuler;
		}

		public string Message
		{
			get { return _lbMessage.Text; }
			set { _lbMessage.Text = value; }
		}

		public string Login
		{
			get { return _tbLogin.Text; }
		}

		public string Password
		{
			get { return _tbPassword.Text; }
		}
	}
}
