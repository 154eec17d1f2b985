/*
 * Modal dialog that asks for a grid template name. The caller may preset ProfileName, shows the
 * form, and reads ProfileName back only when the result is DialogResult.OK. Clicking OK or
 * pressing Enter, through AcceptButton, runs the validation, and the form's KeyDown handler closes
 * it on Escape without setting OK.
 */
using System;
using System.Windows.Forms;
using AlteTra.Winforms.Controls;

namespace AlteTra.Desktop.Forms.Tools
{
	///<summary>
	/// Formulaire pour demander un nom de modèle de grille qui doit être sauvegardé.
	///</summary>
	public class PreferenceName : BaseForm
	{
		#region Fields
		private System.ComponentModel.IContainer components;
		private PaieTextBox _textBoxName;
		private PaieButton _buttonValidate;
		private PaieLabel _LabelWarning;
		#endregion

		#region Constructor
		public PreferenceName()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Constructeur du formulaire.
		/// </summary>
		/// <param name="title">Le titre à afficher.</param>
		public PreferenceName(string title)
		{
			InitializeComponent();
			this.Text = title;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Le nom du profil.
		/// </summary>
		public string ProfileName
		{
			get
			{
				return _textBoxName.Text;
			}
			set
			{
				_textBoxName.Text = value;
			}
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Lorsque le bouton validation du nom de profil est cliqué.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _buttonValidate_Click(object sender, EventArgs e)
		{
			// An empty name keeps the dialog open and shows the warning instead. A name made only
			// of spaces still passes, because only a length of zero is checked.
			if (_textBoxName.Text.Length == 0)
			{
				_LabelWarning.Text = "Veuillez entrer un nom de profil de saisie";
				return;
			}
			// Setting OK before Close makes ShowDialog return OK, which tells the caller that
			// ProfileName holds an accepted name.
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Fermeture du formulaire si clic sur la touche "escape".
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GridProfileName_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}
		#endregion

		#region Methods
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this._textBoxName = new AlteTra.Desktop.Forms.Tools.PaieTextBox();
			this._buttonValidate = new AlteTra.Desktop.Forms.Tools.PaieButton();
			this._LabelWarning = new AlteTra.Desktop.Forms.Tools.PaieLabel();
			this.SuspendLayout();
			// 
			// _textBoxName
			// 
			this._textBoxName.Font = new System.Drawing.Font("Tahoma", 9F);
			this._textBoxName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._textBoxName.Location = new System.Drawing.Point(12, 12);
			this._textBoxName.Name = "_textBoxName";
			this._textBoxName.Size = new System.Drawing.Size(267, 22);
			this._textBoxName.TabIndex = 0;
			this._textBoxName.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// _buttonValidate
			// 
			this._buttonValidate.Location = new System.Drawing.Point(285, 12);
			this._buttonValidate.Name = "_buttonValidate";
			this._buttonValidate.Size = new System.Drawing.Size(75, 23);
			this._buttonValidate.TabIndex = 1;
			this._buttonValidate.Text = "OK";
			this._buttonValidate.Click += new System.EventHandler(this._buttonValidate_Click);
			// 
			// _LabelWarning
			// 
			this._LabelWarning.AutoSize = true;
			this._LabelWarning.Font = new System.Drawing.Font("Tahoma", 9F);
			this._LabelWarning.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
			this._LabelWarning.Location = new System.Drawing.Point(12, 41);
			this._LabelWarning.Name = "_LabelWarning";
			this._LabelWarning.Size = new System.Drawing.Size(0, 14);
			this._LabelWarning.TabIndex = 2;
			// 
			// GridProfileName
			// 
			this.AcceptButton = this._buttonValidate;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(372, 64);
			this.Controls.Add(this._LabelWarning);
			this.Controls.Add(this._buttonValidate);
			this.Controls.Add(this._textBoxName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "GridProfileName";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Nom du modèle de grille";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridProfileName_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
