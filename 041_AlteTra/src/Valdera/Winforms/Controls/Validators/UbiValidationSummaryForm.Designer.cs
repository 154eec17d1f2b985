namespace Valdera.Winforms.Controls.Validators
{
	/// <summary>
	/// Summary description for UbiValidationSummaryForm.
	/// </summary>
	public class UbiValidationSummaryForm : AlteTra.Winforms.Controls.BaseForm, IUbiValidationSummaryForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button _buttonOK;
		private System.Windows.Forms.Label LbErrorMessage;

		/// <summary>
		/// Gets or sets a delegate that retrieves a label for an object.
		/// </summary>
		public UbiValidationSummary.GetObjectLabelDelegate GetObjectLabel { get; set; }

		/// <summary>
		/// Gets or sets the ErrorMessage.
		/// </summary>
		/// <value>The error message.</value>
		public string ErrorMessage
		{
			get { return LbErrorMessage.Text; }
			set { LbErrorMessage.Text = value; }
		}

		/// <summary>
		/// Gets or sets the error title. This property actually sets the form title. 
		/// </summary>
		/// <value>The error title.</value>
		public string ErrorTitle
		{
			get { return Text; }
			set { Text = value; }
		}

		/// <summary>
		/// Gets or sets the Ubiquis error container.
		/// </summary>
		/// <value>Ubiquis error container.</value>
		public Kernel.Core.UbiErrorContainer ErrorContainer { get; set; }

		/// <summary>
		/// Gets or sets a collection of validators.
		/// </summary>
		/// <value>The errors.</value>
		public System.Collections.Generic.List<UbiBaseValidator> Errors { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="UbiValidationSummaryForm"/> class.
		/// </summary>
		public UbiValidationSummaryForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// On closed metot.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClosed(System.EventArgs e)
		{
			base.OnClosed (e);
			CloseErrors();
		}
		
		/// <summary>
		/// Shows the form with errors.
		/// </summary>
		public void ShowErrors()
		{
			LoadErrors(this, _listErrors);
			Show();
		}
		
		/// <summary>
		/// Closes all open UbiValidationSummary forms.
		/// </summary>
		public static void CloseErrors()
		{
			UbiValidationSummary.RemoveForm();
		}

		/// <summary>
		/// Displays errors.
		/// </summary>
		/// <param name="form">The form.</param>
		/// <param name="listErrors">The list of errors.</param>
		public static void LoadErrors(IUbiValidationSummaryForm form, System.Windows.Forms.ListBox listErrors)
		{
			listErrors.DoubleClick += new System.EventHandler(_listErrors_DoubleClick);			
			listErrors.DataSource = null;
			listErrors.Items.Clear();

			if (form.Errors != null)
			{
				listErrors.DisplayMember = "ErrorMessage";
				listErrors.DataSource = form.Errors;
			}

			if (form.ErrorContainer != null)
			{
				foreach (Kernel.Core.UbiError error in form.ErrorContainer.Errors)
				{
					if (!string.IsNullOrEmpty(error.DetailedMessage))
					{
						listErrors.Items.Add(error.DetailedMessage);
					}
					else
					{
						try
						{
							if (form.GetObjectLabel == null)
							{
								listErrors.Items.Add(string.Format(AlteTra.Winforms.Controls.Validators.UbiValidatorsStrings.UbiErrorMessage, error.Object, error.Property, error.Message));
							}
							else if ((error.Object != null) && (error.Property != null))
							{
								listErrors.Items.Add(string.Format(AlteTra.Winforms.Controls.Validators.UbiValidatorsStrings.UbiErrorMessageWithLabel, form.GetObjectLabel(error.Object), error.Property, error.Message));
							}
							else
							{
								listErrors.Items.Add(error.Message);
							}
						}
						catch
						{
							listErrors.Items.Add(string.Format(AlteTra.Winforms.Controls.Validators.UbiValidatorsStrings.UbiErrorMessage, null, null, error.Message));
						}
					}
				}
			}
		}

		private static void _listErrors_DoubleClick(object sender, System.EventArgs e)
		{
			System.Windows.Forms.ListBox list = (System.Windows.Forms.ListBox)sender;

			// Only bound validator can be displayed
			if (list.DataSource is System.Collections.Generic.List<UbiBaseValidator>)
			{
				// If the form could be validate, the control is store in the SelectedItem of the List
				UbiBaseValidator validator = list.SelectedItem as UbiBaseValidator;
				if (validator != null && validator.ControlToValidate != null)
				{
					validator.ControlToValidate.Focus();
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.PanelTop = new System.Windows.Forms.Panel();
			this.LbErrorMessage = new System.Windows.Forms.Label();
			this.PanelBottom = new System.Windows.Forms.Panel();
			this._buttonOK = new System.Windows.Forms.Button();
			this.PanelMiddle = new System.Windows.Forms.Panel();
			this._listErrors = new System.Windows.Forms.ListBox();
			this.PanelTop.SuspendLayout();
			this.PanelBottom.SuspendLayout();
			this.PanelMiddle.SuspendLayout();
			this.SuspendLayout();
			// 
			// PanelTop
			// 
			this.PanelTop.Controls.Add(this.LbErrorMessage);
			this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.PanelTop.Location = new System.Drawing.Point(0, 0);
			this.PanelTop.Name = "PanelTop";
			this.PanelTop.Size = new System.Drawing.Size(293, 44);
			this.PanelTop.TabIndex = 1;
			// 
			// LbErrorMessage
			// 
			this.LbErrorMessage.AutoSize = true;
			this.LbErrorMessage.Location = new System.Drawing.Point(13, 13);
			this.LbErrorMessage.Name = "LbErrorMessage";
			this.LbErrorMessage.Size = new System.Drawing.Size(75, 13);
			this.LbErrorMessage.TabIndex = 0;
			this.LbErrorMessage.Text = "Error Message";
			// 
			// PanelBottom
			// 
			this.PanelBottom.Controls.Add(this._buttonOK);
			this.PanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.PanelBottom.Location = new System.Drawing.Point(0, 233);
			this.PanelBottom.Name = "PanelBottom";
			this.PanelBottom.Size = new System.Drawing.Size(293, 50);
			this.PanelBottom.TabIndex = 2;
			// 
			// _buttonOK
			// 
			this._buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
							| System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right));
			this._buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._buttonOK.Location = new System.Drawing.Point(101, 15);
			this._buttonOK.Name = "_buttonOK";
			this._buttonOK.Size = new System.Drawing.Size(76, 23);
			this._buttonOK.TabIndex = 0;
			this._buttonOK.Text = "OK";
			this._buttonOK.UseVisualStyleBackColor = true;
			// 
			// PanelMiddle
			// 
			this.PanelMiddle.Controls.Add(this._listErrors);
			this.PanelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelMiddle.Location = new System.Drawing.Point(0, 44);
			this.PanelMiddle.Name = "PanelMiddle";
			this.PanelMiddle.Size = new System.Drawing.Size(293, 189);
			this.PanelMiddle.TabIndex = 3;
			// 
			// _listErrors
			// 
			this._listErrors.Dock = System.Windows.Forms.DockStyle.Fill;
			this._listErrors.FormattingEnabled = true;
			this._listErrors.Location = new System.Drawing.Point(0, 0);
			this._listErrors.Name = "_listErrors";
			this._listErrors.Size = new System.Drawing.Size(293, 186);
			this._listErrors.TabIndex = 1;
			// 
			// UbiValidationSummaryForm
			// 
			this.AcceptButton = this._buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(293, 283);
			this.Controls.Add(this.PanelMiddle);
			this.Controls.Add(this.PanelBottom);
			this.Controls.Add(this.PanelTop);
			this.Name = "UbiValidationSummaryForm";
			this.ShowInTaskbar = false;
			this.Text = "UbiSummaryValidator";
			this.PanelTop.ResumeLayout(false);
			this.PanelTop.PerformLayout();
			this.PanelBottom.ResumeLayout(false);
			this.PanelMiddle.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Since the original panels in original BaseForm would be hidden by other controls, these panels are redeclared to make sure they stay on top of the form.
		/// </summary>
		protected System.Windows.Forms.Panel PanelMiddle;
		/// <summary>
		/// Since the original panels in original BaseForm would be hidden by other controls, these panels are redeclared to make sure they stay on top of the form.
		/// </summary>
		protected System.Windows.Forms.Panel PanelTop;
		/// <summary>
		/// Since the original panels in original BaseForm would be hidden by other controls, these panels are redeclared to make sure they stay on top of the form.
		/// </summary>
		protected System.Windows.Forms.Panel PanelBottom;
		private System.Windows.Forms.ListBox _listErrors;
	}
}
