/*
 * Shows validation errors in a window built on the payroll error page: ShowErrors assigns the
 * label callback, passes this form and its list box to the shared summary loader, then calls Show.
 * Closing the window tells that shared loader to close its errors.
 */
using Janus.Windows.GridEX;


namespace AlteTra.Desktop.Forms.Tools.Templates
{
	internal class PaieValidationSummary : PaieErreursPage, Valdera.Winforms.Controls.Validators.IUbiValidationSummaryForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListBox _listBox;
		public Valdera.Winforms.Controls.Validators.UbiValidationSummary.GetObjectLabelDelegate GetObjectLabel { get; set; }
		/// <summary>
		/// Both texts live in the base page, so these properties read and write Titre and Title
		/// directly.
		/// </summary>
		public string ErrorMessage { get => Titre; set => Titre = value; }
		public string ErrorTitle { get => Title; set => Title = value; }
		public Valdera.Kernel.Core.UbiErrorContainer ErrorContainer { get; set; }
		public System.Collections.Generic.List<Valdera.Winforms.Controls.Validators.UbiBaseValidator> Errors { get; set; }

		public void ShowErrors()
		{
			// Reassigned on every call, so any callback set beforehand is replaced before loading.
			GetObjectLabel = AlteTra.Velnefen.Main.PaieErrorMessageProvider.GetPaieObjectLabel;
			Valdera.Winforms.Controls.Validators.UbiValidationSummaryForm.LoadErrors(this, _listBox);
			Show();
		}

		public PaieValidationSummary()
			: base(null)
		{
			// The list box exists only after InitializeComponent, so font and colour must follow
			// it.
			InitializeComponent();
			_listBox.Font = PaieFontHelper.NewPaieFont_Input();
			_listBox.ForeColor = CstColors.ForeColor_Input;
		}

		protected override void OnClosed(System.EventArgs e)
		{
			base.OnClosed(e);
			Valdera.Winforms.Controls.Validators.UbiValidationSummaryForm.CloseErrors();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// InitializeComponent never assigns components, so this null check is needed.
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			_listBox = new System.Windows.Forms.ListBox();
			this.PnFicheContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).BeginInit();
			this.PnContenu.SuspendLayout();
			this.PnActions.SuspendLayout();
			this.SuspendLayout();
			// 
			// PnFicheContainer
			// 
			this.PnFicheContainer.Controls.Add(this._listBox);
			this.PnFicheContainer.Controls.SetChildIndex(this._listBox, 0);
			// 
			// BtOK
			// 
			this.BtOK.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
			// 
			// _listBox
			// 
			this._listBox.BackColor = System.Drawing.SystemColors.Window;
			this._listBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._listBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this._listBox.FormattingEnabled = true;
			this._listBox.HorizontalScrollbar = true;
			this._listBox.Location = new System.Drawing.Point(1, 1);
			this._listBox.Name = "_listBox";
			this._listBox.Size = new System.Drawing.Size(651, 169);
			this._listBox.TabIndex = 1;
			// 
			// PaieValidationSummary
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(674, 289);
			this.Name = "PaieValidationSummary";
			this.Text = "PaieValidationSummary";
			this.PnFicheContainer.ResumeLayout(false);
			this.PnFicheContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.BindingSource)).EndInit();
			this.PnContenu.ResumeLayout(false);
			this.PnActions.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
