/*
 * A WinForms dialog for editing a password policy model. The constructor creates a
 * PasswordPolicyPresenter, which subscribes to Load and Saving. On Load the presenter assigns the
 * model to PasswordPolicy, which binds the checkbox and seven text boxes to the model's
 * properties. Pressing OK raises Saving; the presenter calls ValidateParameters and either cancels
 * the event or saves the bound model. ValidateParameters checks five fields against fixed bounds
 * and marks failing fields through errorProvider1. The checkbox state enables or disables all the
 * text boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.ErrorProviderExt;
using CalneLia.Kernel.Core.Gui.Forms;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.Kernel.Gui.Forms
{
    public class PasswordPolicyForm : WWindow, IPasswordPolicyView
    {
        #region Attributes

        private readonly PasswordPolicyPresenter presenter;
        private Kernel.Model.PasswordPolicyModel passwordPolicy;

        #endregion Attributes

        #region C'tor

        public PasswordPolicyForm()
        {
            // The presenter is built before InitializeComponent, but it only subscribes to events
            // here. Its handlers run later, when Load or Saving is raised.
            presenter = new PasswordPolicyPresenter(this);
            InitializeComponent();
        }
        #endregion C'tor

        #region IPasswordPolicyView members

        public Kernel.Model.PasswordPolicyModel PasswordPolicy
        {
            get { return passwordPolicy; }
            set { SetPasswordPolicyModel(value); }
        }

        /// <summary>
        /// Forwards the interface event to the form's own Load event, so the presenter's
        /// subscription attaches to Form.Load.
        /// </summary>
        event EventHandler IPasswordPolicyView.Load
        {
            add { Load += value; }
            remove { Load -= value; }
        }

        /// <summary>
        /// Text bindings use formatting so values convert between the text box string and the model
        /// property type. The checkbox binds Checked to IsActivated directly.
        /// </summary>
        void SetPasswordPolicyModel(Kernel.Model.PasswordPolicyModel passwordPolicy)
        {
            this.passwordPolicy = passwordPolicy;
            cbIsActivated.DataBindings.Add(new Binding("Checked", PasswordPolicy, "IsActivated"));

            tbMinimumPasswordLength.DataBindings.Add(new Binding("Text", PasswordPolicy, "MinimumPasswordLength", true));
            tbMinimumNumericChars.DataBindings.Add(new Binding("Text", PasswordPolicy, "MinimumNumericChars", true));
            tbMinimumAlphaChars.DataBindings.Add(new Binding("Text", PasswordPolicy, "MinimumAlphaChars", true));
            tbMinimumSpecialChars.DataBindings.Add(new Binding("Text", PasswordPolicy, "MinimumSpecialChars", true));
            tbMinimumUpperCaseChars.DataBindings.Add(new Binding("Text", PasswordPolicy, "MinimumUpperCaseChars", true));
            tbExpirationDayNumber.DataBindings.Add(new Binding("Text", PasswordPolicy, "ExpirationDayNumber", true));
            tbEnforcePasswordHistory.DataBindings.Add(new Binding("Text", PasswordPolicy, "EnforcePasswordHistory", true));
        }

        public void ClearErrors()
        {
            errorProvider1.Clear();
        }

        /// <summary>
        /// The message is looked up in PasswordPolicyResource under the enum value's name. Values
        /// without a case set no error.
        /// </summary>
        public void ShowError(PasswordPolicyError error, string errorMessage = null)
        {
            switch (error)
            {
                case PasswordPolicyError.MinimumPasswordLengthRequieredError:
                    errorProvider1.SetError(tbMinimumPasswordLength, PasswordPolicyResource.ResourceManager.GetString(error.ToString()));
                    break;
                case PasswordPolicyError.MinimumNumericCharsRequieredError:
                    errorProvider1.SetError(tbMinimumNumericChars, PasswordPolicyResource.ResourceManager.GetString(error.ToString()));
                    break;
                case PasswordPolicyError.MinimumAlphaCharsRequieredError:
                    errorProvider1.SetError(tbMinimumAlphaChars, PasswordPolicyResource.ResourceManager.GetString(error.ToString()));
                    break;
                case PasswordPolicyError.ExpirationDayNumberRequieredError:
                    errorProvider1.SetError(tbExpirationDayNumber, PasswordPolicyResource.ResourceManager.GetString(error.ToString()));
                    break;
                case PasswordPolicyError.EnforcePasswordHistoryError:
                    errorProvider1.SetError(tbEnforcePasswordHistory, PasswordPolicyResource.ResourceManager.GetString(error.ToString()));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Errors are cleared first, so only current failures are shown. Every check runs, so
        /// several fields can be marked at once. Bounds: length ≥ 7, numeric ≥ 1, alpha ≥ 1,
        /// history ≥ 3, expiration ≤ 90. Special and upper-case counts are not checked.
        /// </summary>
        public bool ValidateParameters()
        {
            ClearErrors();
            var isOk = true;

            var minLength = 0;
            // TryParse leaves 0 on blank or non-numeric text, so such input fails here because 0 <
            // 7.
            _ = int.TryParse(tbMinimumPasswordLength.Text, out minLength);
            if (minLength < 7)
            {
                isOk = false;
                ShowError(PasswordPolicyError.MinimumPasswordLengthRequieredError);
            }

            var minCarNum = 0;
            _ = int.TryParse(tbMinimumNumericChars.Text, out minCarNum);
            if (minCarNum < 1)
            {
                isOk = false;
                ShowError(PasswordPolicyError.MinimumNumericCharsRequieredError);
            }

            var minCarAlpha = 0;
            _ = int.TryParse(tbMinimumAlphaChars.Text, out minCarAlpha);
            if (minCarAlpha < 1)
            {
                isOk = false;
                ShowError(PasswordPolicyError.MinimumAlphaCharsRequieredError);
            }

            var expValue = 0;
            _ = int.TryParse(tbExpirationDayNumber.Text, out expValue);
            // Only an upper bound is checked: blank text parses to 0 and passes, as does any
            // negative number.
            if (expValue > 90)
            {
                isOk = false;
                ShowError(PasswordPolicyError.ExpirationDayNumberRequieredError);
            }

            var histValue = 0;
            _ = int.TryParse(tbEnforcePasswordHistory.Text, out histValue);
            if (histValue < 3)
            {
                isOk = false;
                ShowError(PasswordPolicyError.EnforcePasswordHistoryError);
            }
            return isOk;
        }
        #endregion IPasswordPolicyView members

        #region Events

        public event EventHandler<CancelEventArgs> Saving;
        /// <summary>
        /// Handlers set e.Cancel to keep the dialog open when saving must not proceed.
        /// </summary>
        private void OnSaving(CancelEventArgs e)
        {
            Saving?.Invoke(this, e);
        }

        /// <summary>
        /// btnOk has no DialogResult of its own, so the dialog closes with OK only through this
        /// handler and only when no Saving handler cancelled.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            CancelEventArgs args = new CancelEventArgs();
            OnSaving(args);

            if (!args.Cancel)
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Each of the seven policy text boxes follows the checkbox, so an inactive policy leaves
        /// every field read-only.
        /// </summary>
        private void CbIsActivated_CheckedChanged(object sender, EventArgs e)
        {
            tbEnforcePasswordHistory.Enabled = cbIsActivated.Checked;
            tbExpirationDayNumber.Enabled = cbIsActivated.Checked;
            tbMinimumSpecialChars.Enabled = cbIsActivated.Checked;
            tbMinimumUpperCaseChars.Enabled = cbIsActivated.Checked;
            tbMinimumAlphaChars.Enabled = cbIsActivated.Checked;
            tbMinimumNumericChars.Enabled = cbIsActivated.Checked;
            tbMinimumPasswordLength.Enabled = cbIsActivated.Checked;
        }

        /// <summary>
        /// Revalidates every field, not only the sender. e.Cancel is left untouched, so focus can
        /// still leave an invalid field.
        /// </summary>
        private void Parameter_Validating(object sender, CancelEventArgs e)
        {
            ValidateParameters();
        }
        #endregion Events

        #region Designer

        /// <summary>
        /// Owns errorProvider1, which is created with this container and disposed with it in
        /// Dispose.
        /// </summary>
        private IContainer components;
        private WButton btnCancel;
        private WButton btnOk;
        private Panel panel1;
        private WLabel wLabel7;
        private WLabel wLabel6;
        private WLabel wLabel5;
        private WLabel wLabel4;
        private WLabel wLabel3;
        private WLabel wLabel2;
        private WText tbExpirationDayNumber;
        private WText tbMinimumSpecialChars;
        private WText tbMinimumUpperCaseChars;
        private WText tbMinimumAlphaChars;
        private WText tbMinimumNumericChars;
        private WText tbMinimumPasswordLength;
        private WLabel wLabel1;
        private WCheck cbIsActivated;
        private ErrorProviderEx errorProvider1;
        private WLabel wLabel9;
        private WText tbEnforcePasswordHistory;
        private WLabel wLabel10;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. btnCancel carries DialogResult.Cancel and is the CancelButton; btnOk
        /// is the AcceptButton and is wired to btnOk_Click.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(PasswordPolicyForm));
            btnCancel = new WButton();
            btnOk = new WButton();
            panel1 = new Panel();
            wLabel10 = new WLabel();
            wLabel9 = new WLabel();
            tbEnforcePasswordHistory = new WText();
            wLabel7 = new WLabel();
            wLabel6 = new WLabel();
            wLabel5 = new WLabel();
            wLabel4 = new WLabel();
            wLabel3 = new WLabel();
            wLabel2 = new WLabel();
            tbExpirationDayNumber = new WText();
            tbMinimumSpecialChars = new WText();
            tbMinimumUpperCaseChars = new WText();
            tbMinimumAlphaChars = new WText();
            tbMinimumNumericChars = new WText();
            tbMinimumPasswordLength = new WText();
            wLabel1 = new WLabel();
            cbIsActivated = new WCheck();
            errorProvider1 = new ErrorProviderEx(components);
            panel1.SuspendLayout();
            ((ISupportInitialize)errorProvider1).BeginInit();
            SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.ButtonType = ButtonType.Cancel;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            btnCancel.Tag = resources.GetObject("btnCancel.Tag");
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            resources.ApplyResources(btnOk, "btnOk");
            btnOk.ButtonType = ButtonType.Ok;
            btnOk.Name = "btnOk";
            btnOk.Tag = resources.GetObject("btnOk.Tag");
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.Window;
            panel1.Controls.Add(wLabel10);
            panel1.Controls.Add(wLabel9);
            panel1.Controls.Add(tbEnforcePasswordHistory);
            panel1.Controls.Add(wLabel7);
            panel1.Controls.Add(wLabel6);
            panel1.Controls.Add(wLabel5);
            panel1.Controls.Add(wLabel4);
            panel1.Controls.Add(wLabel3);
            panel1.Controls.Add(wLabel2);
            panel1.Controls.Add(tbExpirationDayNumber);
            panel1.Controls.Add(tbMinimumSpecialChars);
            panel1.Controls.Add(tbMinimumUpperCaseChars);
            panel1.Controls.Add(tbMinimumAlphaChars);
            panel1.Controls.Add(tbMinimumNumericChars);
            panel1.Controls.Add(tbMinimumPasswordLength);
            panel1.Controls.Add(wLabel1);
            panel1.Controls.Add(cbIsActivated);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // wLabel10
            // 
            resources.ApplyResources(wLabel10, "wLabel10");
            wLabel10.IsFooter = false;
            wLabel10.IsHeader = false;
            wLabel10.Name = "wLabel10";
            wLabel10.RoundedCorner = RoundedCorner.None;
            wLabel10.Tag = resources.GetObject("wLabel10.Tag");
            // 
            // wLabel9
            // 
            resources.ApplyResources(wLabel9, "wLabel9");
            wLabel9.IsFooter = false;
            wLabel9.IsHeader = false;
            wLabel9.Name = "wLabel9";
            wLabel9.RoundedCorner = RoundedCorner.None;
            wLabel9.Tag = resources.GetObject("wLabel9.Tag");
            // 
            // tbEnforcePasswordHistory
            // 
            resources.ApplyResources(tbEnforcePasswordHistory, "tbEnforcePasswordHistory");
            tbEnforcePasswordHistory.Name = "tbEnforcePasswordHistory";
            tbEnforcePasswordHistory.TabKeyIsInput = false;
            tbEnforcePasswordHistory.Tag = resources.GetObject("tbEnforcePasswordHistory.Tag");
            // 
            // wLabel7
            // 
            resources.ApplyResources(wLabel7, "wLabel7");
            wLabel7.IsFooter = false;
            wLabel7.IsHeader = false;
            wLabel7.Name = "wLabel7";
            wLabel7.RoundedCorner = RoundedCorner.None;
            wLabel7.Tag = resources.GetObject("wLabel7.Tag");
            // 
            // wLabel6
            // 
            resources.ApplyResources(wLabel6, "wLabel6");
            wLabel6.IsFooter = false;
            wLabel6.IsHeader = false;
            wLabel6.Name = "wLabel6";
            wLabel6.RoundedCorner = RoundedCorner.None;
            wLabel6.Tag = resources.GetObject("wLabel6.Tag");
            // 
            // wLabel5
            // 
            resources.ApplyResources(wLabel5, "wLabel5");
            wLabel5.IsFooter = false;
            wLabel5.IsHeader = false;
            wLabel5.Name = "wLabel5";
            wLabel5.RoundedCorner = RoundedCorner.None;
            wLabel5.Tag = resources.GetObject("wLabel5.Tag");
            // 
            // wLabel4
            // 
            resources.ApplyResources(wLabel4, "wLabel4");
            wLabel4.IsFooter = false;
            wLabel4.IsHeader = false;
            wLabel4.Name = "wLabel4";
            wLabel4.RoundedCorner = RoundedCorner.None;
            wLabel4.Tag = resources.GetObject("wLabel4.Tag");
            // 
            // wLabel3
            // 
            resources.ApplyResources(wLabel3, "wLabel3");
            wLabel3.IsFooter = false;
            wLabel3.IsHeader = false;
            wLabel3.Name = "wLabel3";
            wLabel3.RoundedCorner = RoundedCorner.None;
            wLabel3.Tag = resources.GetObject("wLabel3.Tag");
            // 
            // wLabel2
            // 
            resources.ApplyResources(wLabel2, "wLabel2");
            wLabel2.IsFooter = false;
            wLabel2.IsHeader = false;
            wLabel2.Name = "wLabel2";
            wLabel2.RoundedCorner = RoundedCorner.None;
            wLabel2.Tag = resources.GetObject("wLabel2.Tag");
            // 
            // tbExpirationDayNumber
            // 
            resources.ApplyResources(tbExpirationDayNumber, "tbExpirationDayNumber");
            tbExpirationDayNumber.Name = "tbExpirationDayNumber";
            tbExpirationDayNumber.TabKeyIsInput = false;
            tbExpirationDayNumber.Tag = resources.GetObject("tbExpirationDayNumber.Tag");
            // 
            // tbMinimumSpecialChars
            // 
            resources.ApplyResources(tbMinimumSpecialChars, "tbMinimumSpecialChars");
            tbMinimumSpecialChars.Name = "tbMinimumSpecialChars";
            tbMinimumSpecialChars.TabKeyIsInput = false;
            tbMinimumSpecialChars.Tag = resources.GetObject("tbMinimumSpecialChars.Tag");
            // 
            // tbMinimumUpperCaseChars
            // 
            resources.ApplyResources(tbMinimumUpperCaseChars, "tbMinimumUpperCaseChars");
            tbMinimumUpperCaseChars.Name = "tbMinimumUpperCaseChars";
            tbMinimumUpperCaseChars.TabKeyIsInput = false;
            tbMinimumUpperCaseChars.Tag = resources.GetObject("tbMinimumUpperCaseChars.Tag");
            // 
            // tbMinimumAlphaChars
            // 
            resources.ApplyResources(tbMinimumAlphaChars, "tbMinimumAlphaChars");
            tbMinimumAlphaChars.Name = "tbMinimumAlphaChars";
            tbMinimumAlphaChars.TabKeyIsInput = false;
            tbMinimumAlphaChars.Tag = resources.GetObject("tbMinimumAlphaChars.Tag");
            // 
            // tbMinimumNumericChars
            // 
            resources.ApplyResources(tbMinimumNumericChars, "tbMinimumNumericChars");
            tbMinimumNumericChars.Name = "tbMinimumNumericChars";
            tbMinimumNumericChars.TabKeyIsInput = false;
            tbMinimumNumericChars.Tag = resources.GetObject("tbMinimumNumericChars.Tag");
            // 
            // tbMinimumPasswordLength
            // 
            resources.ApplyResources(tbMinimumPasswordLength, "tbMinimumPasswordLength");
            tbMinimumPasswordLength.Name = "tbMinimumPasswordLength";
            tbMinimumPasswordLength.TabKeyIsInput = false;
            tbMinimumPasswordLength.Tag = resources.GetObject("tbMinimumPasswordLength.Tag");
            // 
            // wLabel1
            // 
            resources.ApplyResources(wLabel1, "wLabel1");
            wLabel1.BorderStyle = BorderStyle.Fixed3D;
            wLabel1.IsFooter = false;
            wLabel1.IsHeader = false;
            wLabel1.Name = "wLabel1";
            wLabel1.RoundedCorner = RoundedCorner.None;
            wLabel1.Tag = resources.GetObject("wLabel1.Tag");
            // 
            // cbIsActivated
            // 
            resources.ApplyResources(cbIsActivated, "cbIsActivated");
            cbIsActivated.AutoCheck = false;
            cbIsActivated.CheckOnTextClick = false;
            cbIsActivated.Name = "cbIsActivated";
            cbIsActivated.Tag = resources.GetObject("cbIsActivated.Tag");
            cbIsActivated.UseVisualStyleBackColor = true;
            cbIsActivated.CheckedChanged += new EventHandler(CbIsActivated_CheckedChanged);
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // PasswordPolicyForm
            // 
            AcceptButton = btnOk;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            Controls.Add(panel1);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Name = "PasswordPolicyForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)errorProvider1).EndInit();
            ResumeLayout(false);
        }
        #endregion Designer
    }
}
