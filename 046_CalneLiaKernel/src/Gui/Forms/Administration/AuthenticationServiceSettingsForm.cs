/*
 * Shows whether the site's authentication service is activated and lets the user activate it. The
 * constructor builds a presenter from the current site's services and the key management business
 * object, creates the controls, then wires the activation button to that presenter.
 * SetActivatedEntity fills the header, message, customer code and administrator email, and moves
 * the fields depending on the activation state. The notify methods report the activation outcome
 * in dialogs. The explicit IView members pass subscriptions and calls through to the form's own
 * events and methods.
 */
#pragma warning disable CA1416 // Valider la compatibilitÃ© de la plateforme>

namespace CalneLia.Kernel.Gui.Forms.Administration
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using CalneLia.Kernel.Business;
    using CalneLia.Kernel.Core.Gui;
    using CalneLia.Kernel.Core.Gui.Forms;
    using CalneLia.Kernel.Core.Gui.Widgets;
    using CalneLia.Kernel.Gui.Dialog;
    using CalneLia.Kernel.Gui.Editors;
    using CalneLia.Kernel.Model.Site;

    public class AuthenticationServiceSettingsForm : WWindow, IAuthentitcationServiceSettingsView, IView
    {
        private ResourceManager rm;
        private IContainer components;
        private WRichText lblActivationMessage;
        private WLabel authenticationServiceDescription;
        private WButton btnAuthenticationServiceActivation;
        private WLabel labelCodeClient;
        private WLabel idCodeClient;
        private WLabel labelEmailRef;
        private WLabel idEmailRef;

        public AuthenticationServiceSettingsForm()
        {
            this.Presenter = new AuthenticationServiceSettingsPresenter(
                this,
                SiteCoala.siteCoalaClass._LeSite().AuthService,
                KeyManagementBusiness.GetInstance(),
                SiteCoala.siteCoalaClass._LeSite().CoalaService,
                SiteCoala.siteCoalaClass._LeSite().ContactsService);

            // SetActivatedEntity reads its localized texts through this manager, so it must exist
            // before that method runs.
            rm = new ResourceManager(typeof(AuthenticationServiceSettingsForm));
            this.InitializeComponent();
            this.IsModal = false;

            // The button only exists once InitializeComponent has run, so subscribing before that
            // call would throw a NullReferenceException.
            this.btnAuthenticationServiceActivation.Click += this.ActivateAuthenticationService;
            this.Icon = EditeurGOO.editeurGOOClass._IconeProduit();
        }

        private bool IsModal { get; set; }

        private AuthenticationServiceSettingsPresenter Presenter { get; }

        private CalneLia.Core.Model.Contact.IEntityRole Entity { get; set; }

        public void SetModalMode(bool isModal)
        {
            this.IsModal = isModal;
        }

        /// <summary>
        /// The header is always shown in bold; its text and the rest of the layout depend on
        /// isActivated.
        /// </summary>
        public void SetActivatedEntity(bool isActivated, string octaveCode, string emailRef, string identifiant)
        {
            authenticationServiceDescription.Font = new Font(authenticationServiceDescription.Font.FontFamily, authenticationServiceDescription.Font.Size, FontStyle.Bold);
            authenticationServiceDescription.Text = isActivated ? rm.GetString("AuthenticationServiceAlreadyActivated") : rm.GetString("AuthenticationServiceForActivation");
            string part1 = rm.GetString("AuthenticationServiceActivationMessage_Part1");
            string underline = rm.GetString("AuthenticationServiceActivationMessage_Underline");
            string part2 = rm.GetString("AuthenticationServiceActivationMessage_Part2");
            // An activated service shows an empty message, and the message is hidden further down.
            lblActivationMessage.Text = isActivated ? "" : part1 + underline + Environment.NewLine + Environment.NewLine + part2;
            lblActivationMessage.SelectionColor = labelCodeClient.ForeColor;
            lblActivationMessage.BackColor = this.BackColor;
            lblActivationMessage.Font = labelCodeClient.Font;
            lblActivationMessage.ForeColor = labelCodeClient.ForeColor;
            // Applies an underline to a selected range that starts one character before the end of
            // part1 and spans underline.Length - 1 characters; for example, a part1 of 10
            // characters and an underline of 5 give Select(9, 4).
            lblActivationMessage.Select(part1.Length - 1, underline.Length - 1);
            lblActivationMessage.SelectionFont = new Font(lblActivationMessage.Font, FontStyle.Underline);

            lblActivationMessage.Visible = true;
            btnAuthenticationServiceActivation.Visible = !isActivated;
            authenticationServiceDescription.Visible = true;
            labelCodeClient.Visible = true;
            labelCodeClient.AutoSize = true;
            idCodeClient.Visible = true;
            idCodeClient.Text = octaveCode;
            labelEmailRef.Visible = true;
            labelEmailRef.AutoSize = true;
            idEmailRef.Visible = true;
            idEmailRef.Text = emailRef;

            // This branch overrides the visibility set above. Activation is offered only when the
            // service is inactive, and the button is enabled only when an administrator email is
            // present.
            if (isActivated)
            {
                lblActivationMessage.Visible = false;
                btnAuthenticationServiceActivation.Visible = false;
            }
            else
            {
                lblActivationMessage.Visible = true;
                btnAuthenticationServiceActivation.Visible = true;
                btnAuthenticationServiceActivation.Enabled = !String.IsNullOrWhiteSpace(idEmailRef.Text);
            }

            // With the message visible, the code row sits at y 200 and the email row at y 225.
            // With it hidden, they move to y 100 and 125, into the space the message left.
            int margin = lblActivationMessage.Visible ? 0 : -100;
            labelCodeClient.Location = new Point(10, 200 + margin);
            idCodeClient.Location = new Point(150, 200 + margin);
            labelEmailRef.Location = new Point(10, 225 + margin);
            idEmailRef.Location = new Point(175, 225 + margin);
        }

        public void NotifyActivateAuthenticationServiceFailed()
        {
            // Passing the owner makes the dialog appear over the window that opened this form.
            CoalaCommonDialog.MessageStop_(GuiResources.ActivateAuthenticationServiceFailed, null, this.Owner);
        }

        public void NotifyActivateAuthenticationService()
        {
            CoalaCommonDialog.MessageInfo_(GuiResources.ActivateAuthenticationService, null, this.Owner);
        }

        /// <summary>
        /// Disabling the button and pumping messages before the synchronous presenter call repaints
        /// it as disabled and blocks repeated clicks while the call runs. If the call throws, the
        /// line that re-enables the button is not reached.
        /// </summary>
        private void ActivateAuthenticationService(object sender, EventArgs e)
        {
            this.btnAuthenticationServiceActivation.Enabled = false;
            Application.DoEvents();
            this.Presenter.ActivateAuthenticationService();
            this.btnAuthenticationServiceActivation.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// ClientSize is set twice, and 800x599 is the final value. The button's Enabled state is
        /// computed before any email text is assigned, so it starts disabled unless the WLabel
        /// supplies default text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            //
            // Form
            //
            this.ClientSize = new Size(800, 450);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthenticationServiceSettingsForm));

            //
            // authenticationServiceDescription
            //
            this.authenticationServiceDescription = new WLabel();

            //
            // btnActivateAuthenticationService
            //
            this.btnAuthenticationServiceActivation = new WButton();

            //
            // lblActivationMessage
            //
            this.lblActivationMessage = new WRichText();

            //
            // labelCodeClient
            //
            this.labelCodeClient = new WLabel();

            //
            // idCodeClient
            //
            this.idCodeClient = new WLabel();

            //
            // labelEmailRef
            //
            this.labelEmailRef = new WLabel();


            //
            // idEmailRef
            //
            this.idEmailRef = new WLabel();

            this.SuspendLayout();

            // 
            // authenticationServiceDescription
            // 
            this.authenticationServiceDescription.Dock = DockStyle.Top;
            this.authenticationServiceDescription.IsFooter = false;
            this.authenticationServiceDescription.IsHeader = false;
            this.authenticationServiceDescription.IsTitle = false;
            this.authenticationServiceDescription.Location = new Point(10, 10);
            this.authenticationServiceDescription.Name = "authenticationServiceDescription";
            this.authenticationServiceDescription.RoundedCorner = RoundedCorner.None;
            this.authenticationServiceDescription.Size = new Size(780, 68);
            this.authenticationServiceDescription.TabIndex = 6;
            this.authenticationServiceDescription.TextAlign = ContentAlignment.MiddleLeft;

            // 
            // lblActivationMessage
            // 
            this.lblActivationMessage.AccessibleName = "lblActivationMessage";
            this.lblActivationMessage.BorderStyle = BorderStyle.None;
            this.lblActivationMessage.Cursor = Cursors.Arrow;
            this.lblActivationMessage.ForeColor = SystemColors.ControlText;
            this.lblActivationMessage.Location = new System.Drawing.Point(10, 100);
            this.lblActivationMessage.Margin = new System.Windows.Forms.Padding(2);
            this.lblActivationMessage.Name = "lblActivationMessage";
            this.lblActivationMessage.Size = new Size(1311, 68);
            this.lblActivationMessage.TabIndex = 4;

            // 
            // labelCodeClient
            // 
            this.labelCodeClient.AccessibleName = "labelCodeClient";
            this.labelCodeClient.IsFooter = false;
            this.labelCodeClient.IsHeader = false;
            this.labelCodeClient.IsTitle = false;
            this.labelCodeClient.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCodeClient.Name = "labelCodeClient";
            this.labelCodeClient.RoundedCorner = RoundedCorner.None;
            this.labelCodeClient.Size = new Size(162, 19);
            this.labelCodeClient.TabIndex = 0;
            this.labelCodeClient.TextAlign = ContentAlignment.MiddleLeft;
            this.labelCodeClient.Visible = false;
            this.labelCodeClient.Text = "Code client Sage : ";

            // 
            // idCodeClient
            // 
            this.idCodeClient.AccessibleName = "idCodeClient";
            this.idCodeClient.IsFooter = false;
            this.idCodeClient.IsHeader = false;
            this.idCodeClient.IsTitle = false;
            this.idCodeClient.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.idCodeClient.Name = "idCodeClient";
            this.idCodeClient.RoundedCorner = RoundedCorner.None;
            this.idCodeClient.Size = new Size(125, 19);
            this.idCodeClient.TabIndex = 0;
            this.idCodeClient.TextAlign = ContentAlignment.MiddleLeft;
            this.idCodeClient.Visible = false;

            // 
            // labelEmailRef
            // 
            this.labelEmailRef.AccessibleName = "labelEmailRef";
            this.labelEmailRef.IsFooter = false;
            this.labelEmailRef.IsHeader = false;
            this.labelEmailRef.IsTitle = false;
            this.labelEmailRef.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelEmailRef.Name = "labelEmailRef";
            this.labelEmailRef.RoundedCorner = RoundedCorner.None;
            this.labelEmailRef.Size = new Size(162, 19);
            this.labelEmailRef.TabIndex = 0;
            this.labelEmailRef.TextAlign = ContentAlignment.MiddleLeft;
            this.labelEmailRef.Visible = false;
            this.labelEmailRef.Text = "Email de l'administrateur :";

            // 
            // idEmailRef
            // 
            this.idEmailRef.AccessibleName = "idEmailRef";
            this.idEmailRef.IsFooter = false;
            this.idEmailRef.IsHeader = false;
            this.idEmailRef.IsTitle = false;
            this.idEmailRef.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.idEmailRef.Name = "idEmailRef";
            this.idEmailRef.RoundedCorner = RoundedCorner.None;
            this.idEmailRef.Size = new Size(700, 19);
            this.idEmailRef.TabIndex = 0;
            this.idEmailRef.TextAlign = ContentAlignment.MiddleLeft;
            this.idEmailRef.Visible = false;
            this.btnAuthenticationServiceActivation.Enabled = !String.IsNullOrWhiteSpace(idEmailRef.Text);

            // 
            // btnActivateAuthenticationService
            // 
            this.btnAuthenticationServiceActivation.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
            this.btnAuthenticationServiceActivation.ButtonType = ButtonType.Normal;
            this.btnAuthenticationServiceActivation.Location = new System.Drawing.Point(10, 275);
            this.btnAuthenticationServiceActivation.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.btnAuthenticationServiceActivation.Name = "btnActivateAuthenticationService";
            this.btnAuthenticationServiceActivation.Size = new Size(177, 30);
            this.btnAuthenticationServiceActivation.TabIndex = 3;
            this.btnAuthenticationServiceActivation.Tag = resources.GetObject("btnActivateAuthenticationService.Tag");
            this.btnAuthenticationServiceActivation.Text = "Activer le service";
            this.btnAuthenticationServiceActivation.UseVisualStyleBackColor = true;

            // 
            // AuthenticationServiceSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 599);
            this.Controls.Add(lblActivationMessage);
            this.Controls.Add(authenticationServiceDescription);
            this.Controls.Add(labelCodeClient);
            this.Controls.Add(idCodeClient);
            this.Controls.Add(labelEmailRef);
            this.Controls.Add(idEmailRef);
            this.Controls.Add(btnAuthenticationServiceActivation);
            this.MinimumSize = new Size(339, 209);
            this.Name = "AuthenticationServiceSettingsForm";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Connexion aux services Sage";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Ajout pour implémenter l'interface view.
        /// </summary>
        event EventHandler IView.Load
        {
            // Handlers added through the IView interface are attached to the form's own Load
            // event, so they run when the form loads.
            add
            {
                this.Load += value;
            }

            remove
            {
                this.Load -= value;
            }
        }

        event KeyEventHandler IView.KeyDown
        {
            add
            {
                this.KeyDown += value;
            }

            remove
            {
                this.KeyDown -= value;
            }
        }

        event KeyEventHandler IView.KeyUp
        {
            add
            {
                this.KeyUp += value;
            }

            remove
            {
                this.KeyUp -= value;
            }
        }

        /// <summary>
        /// The explicit interface member calls the form's own BringToFront.
        /// </summary>
        void IView.BringToFront()
        {
            this.BringToFront();
        }
    }
}
#pragma warning restore CA1416
