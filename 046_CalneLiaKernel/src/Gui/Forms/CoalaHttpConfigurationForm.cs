/*
 * Shows an HTTP service's settings in a modal dialog. The settings are bound to a configuration
 * model, and the only editable one is the HTTPS switch. InitializeConfiguration binds the model
 * once, and GetConfiguration hands the same object back. The confirm, notify and wait-dialog
 * methods wrap the user prompts used around a service restart. The save button raises
 * ConfirmSaveTask, whose handlers can turn the OK result into Cancel, while UpdateConfiguration
 * raises SaveTask on request.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Dialog;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Model;

namespace CalneLia.Kernel.Gui.Forms
{
    public class CoalaHttpConfigurationForm : BaseDialog, ICoalaHttpConfigurationView, IView
    {
        /// <summary>
        /// Set by ShowWaitDialogWhileServiceRestarts so CloseWaitDialog can end that dialog; null
        /// while none is open.
        /// </summary>
        private WaitDialog waitDialog;
        private IContainer components;
        private Panel panel1;
        private WText wtCertificateSerialNumber;
        private WLabel lblSerialNumber;
        private WText wtPort;
        private WLabel lblPort;
        private WText wtAdress;
        private WLabel lblAdress;
        private WText wtServiceName;
        private WLabel lblServiceName;
        private WLabel lblStad;
        private WGroupXP wgHttps;
        private WText wtCertificateExpirationDate;
        private WLabel lblCertificateExpirationDate;
        private WText wtCertificateName;
        private WLabel lblCertificateName;

        public CoalaHttpConfigurationForm()
        {
            InitializeComponent();

            // Runs after InitializeComponent, which turns ShowNotificationButton on, so the button
            // ends up hidden.
            NotificationButton.Visible = false;

            Button1.Text = "Annuler";
            Button1.DialogResult = DialogResult.Cancel;

            Button2.Text = "Enregistrer";
            Button2.DialogResult = DialogResult.OK;

            // Escape clicks Button1 and Enter clicks Button2, so Enter also goes through
            // SaveClick.
            CancelButton = Button1;
            AcceptButton = Button2;

            Icon = EditeurGOO.editeurGOOClass._IconeProduit();

            // Button2 sets the form's DialogResult to OK before raising Click, so SaveClick can
            // still overwrite it.
            Button2.Click += SaveClick;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ICoalaHttpConfigurationPresenter Presenter { get; set; }

        private CoalaHttpConfigurationModel Configuration { get; set; }

        /// <summary>
        /// Call at most once per form: a second call adds another binding on the same control
        /// property, which the bindings collection rejects with an exception.
        /// </summary>
        public void InitializeConfiguration(CoalaHttpConfigurationModel configuration)
        {
            Configuration = configuration;
            wtServiceName.DataBindings.Add(new Binding("Text", configuration, "ServiceName"));
            wtAdress.DataBindings.Add(new Binding("Text", configuration, "Host"));
            wtPort.DataBindings.Add(new Binding("Text", configuration, "Port"));
            // The only binding that writes back, because checking or unchecking the group updates
            // HttpsEnabled; the text boxes are read-only and just display model values.
            wgHttps.DataBindings.Add(new Binding("Checked", Configuration, "HttpsEnabled"));
            wtCertificateName.DataBindings.Add(new Binding("Text", configuration, "HttpsCertificateName"));
            wtCertificateSerialNumber.DataBindings.Add(new Binding("Text", configuration, "HttpsCertificateSerialNumber"));
            wtCertificateExpirationDate.DataBindings.Add(new Binding("Text", configuration, "HttpsCertificateExpirationDate"));
        }

        public CoalaHttpConfigurationModel GetConfiguration()
        {
            return Configuration;
        }

        /// <summary>
        /// Returns true only when the user answers yes to the restart warning.
        /// </summary>
        public bool AskUserToConfirmEnableHttpsAction()
        {
            return CoalaCommonDialog.ChoiceYesNo_(
                "Attention, pour activer le protocole HTTPS un redémarrage du service est nécessaire.\r\n\r\nSouhaitez-vous continuer ?", null, true);
        }

        public bool AskUserToConfirmDisableHttpsAction()
        {
            return CoalaCommonDialog.ChoiceYesNo_(
                "Attention, pour désactiver le protocole HTTPS un redémarrage du service est nécessaire.\r\n\r\nSouhaitez-vous continuer ?", null, true);
        }

        public void NotifyUserServiceRestarts()
        {
            CoalaCommonDialog.MessageInfo_(
                "Le service a correctement redémarré.\r\nVeuillez relancer l'application pour prendre en compte ces modifications.", null, null);
        }

        public void NotifyUserToCheckService()
        {
            CoalaCommonDialog.MessageExclam_(GuiResources.CoalaHttpServiceUnavailable, null, null);
        }

        /// <summary>
        /// ShowDialog does not return until the wait dialog is closed, so CloseWaitDialog has to be
        /// reached while this call is still blocked.
        /// </summary>
        public void ShowWaitDialogWhileServiceRestarts()
        {
            waitDialog = new WaitDialog
            {
                StartPosition = FormStartPosition.CenterScreen,
                Text = "Merci de patienter..."
            };

            waitDialog.SetMessage("Redémarrage du service en cours...");
            waitDialog.ShowDialog();
        }

        public void CloseWaitDialog()
        {
            // When no wait dialog is open, this method only resets the field and pumps messages.
            if (waitDialog != null)
            {
                waitDialog.DialogResult = DialogResult.OK;
                waitDialog.Dispose();
                waitDialog.Close();
            }

            waitDialog = null;

            // Lets pending window messages, such as repainting where the wait dialog was, run
            // before returning.
            Application.DoEvents();
        }

        /// <summary>
        /// With no SaveTask subscriber nothing happens.
        /// </summary>
        public void UpdateConfiguration()
        {
            if (SaveTask != null)
                SaveTask(this, EventArgs.Empty);
        }

        public event EventHandler<CancelEventArgs> ConfirmSaveTask;

        // set exit signal on click OK and cancel the quit action
        private void SaveClick(object sender, EventArgs e)
        {
            var cancelEventArgs = new CancelEventArgs();
            ConfirmSaveTask?.Invoke(this, cancelEventArgs);
            // With no ConfirmSaveTask handler, Cancel stays false and the OK result set by the
            // button stands.
            if (cancelEventArgs.Cancel)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        public event EventHandler<EventArgs> SaveTask;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the service name, address and port boxes on the panel and the certificate boxes
        /// inside the checkable HTTPS group. It also adds a bottom notice in a font three points
        /// smaller, bold italic.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoalaHttpConfigurationForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.wgHttps = new CalneLia.Kernel.Core.Gui.Widgets.WGroupXP();
            this.wtCertificateName = new CalneLia.Kernel.Core.Gui.Widgets.WText();
            this.lblCertificateName = new CalneLia.Kernel.Core.Gui.Widgets.WLabel();
            this.wtCertificateExpirationDate = new CalneLia.Kernel.Core.Gui.Widgets.WText();
            this.lblCertificateExpirationDate = new CalneLia.Kernel.Core.Gui.Widgets.WLabel();
            this.lblSerialNumber = new CalneLia.Kernel.Core.Gui.Widgets.WLabel();
            this.wtCertificateSerialNumber = new CalneLia.Kernel.Core.Gui.Widgets.WText();
            this.wtPort = new CalneLia.Kernel.Core.Gui.Widgets.WText();
            this.lblPort = new CalneLia.Kernel.Core.Gui.Widgets.WLabel();
            this.wtAdress = new CalneLia.Kernel.Core.Gui.Widgets.WText();
            this.lblAdress = new CalneLia.Kernel.Core.Gui.Widgets.WLabel();
            this.wtServiceName = new CalneLia.Kernel.Core.Gui.Widgets.WText();
            this.lblServiceName = new CalneLia.Kernel.Core.Gui.Widgets.WLabel();
            this.lblStad = new CalneLia.Kernel.Core.Gui.Widgets.WLabel();
            this.panel1.SuspendLayout();
            this.wgHttps.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.lblStad);
            this.panel1.Controls.Add(this.wgHttps);
            this.panel1.Controls.Add(this.wtPort);
            this.panel1.Controls.Add(this.lblPort);
            this.panel1.Controls.Add(this.wtAdress);
            this.panel1.Controls.Add(this.lblAdress);
            this.panel1.Controls.Add(this.wtServiceName);
            this.panel1.Controls.Add(this.lblServiceName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10);
            this.panel1.Size = new System.Drawing.Size(669, 359);
            this.panel1.TabIndex = 11;
            // 
            // wgHttps
            // 
            this.wgHttps.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wgHttps.BackColor = System.Drawing.Color.Transparent;
            this.wgHttps.CanCollapse = false;
            this.wgHttps.Checkable = true;
            this.wgHttps.CollapsedStateImage = null;
            this.wgHttps.Controls.Add(this.wtCertificateName);
            this.wgHttps.Controls.Add(this.lblCertificateName);
            this.wgHttps.Controls.Add(this.wtCertificateExpirationDate);
            this.wgHttps.Controls.Add(this.lblCertificateExpirationDate);
            this.wgHttps.Controls.Add(this.lblSerialNumber);
            this.wgHttps.Controls.Add(this.wtCertificateSerialNumber);
            this.wgHttps.ExpandedStateImage = null;
            this.wgHttps.ExpandStates = CalneLia.Kernel.Core.Gui.Forms.ExpandStates.Expanded;
            this.wgHttps.Icon = null;
            this.wgHttps.IntermediateStateImage = null;
            this.wgHttps.Location = new System.Drawing.Point(13, 106);
            this.wgHttps.Name = "wgHttps";
            this.wgHttps.Size = new System.Drawing.Size(643, 194);
            this.wgHttps.TabIndex = 36;
            this.wgHttps.Tag = resources.GetObject("wgHttps.Tag");
            this.wgHttps.Text = "Protocole HTTPS";
            // 
            // wtCertificateName
            // 
            this.wtCertificateName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wtCertificateName.Location = new System.Drawing.Point(13, 56);
            this.wtCertificateName.Name = "wtCertificateName";
            this.wtCertificateName.ReadOnly = true;
            this.wtCertificateName.Size = new System.Drawing.Size(613, 20);
            this.wtCertificateName.TabIndex = 39;
            this.wtCertificateName.Tag = resources.GetObject("wtCertificateName.Tag");
            // 
            // lblCertificateName
            // 
            this.lblCertificateName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCertificateName.AutoSize = true;
            this.lblCertificateName.IsFooter = false;
            this.lblCertificateName.IsHeader = false;
            this.lblCertificateName.IsTitle = false;
            this.lblCertificateName.Location = new System.Drawing.Point(10, 39);
            this.lblCertificateName.Name = "lblCertificateName";
            this.lblCertificateName.RoundedCorner = CalneLia.Kernel.Core.Gui.Forms.RoundedCorner.None;
            this.lblCertificateName.Size = new System.Drawing.Size(96, 13);
            this.lblCertificateName.TabIndex = 38;
            this.lblCertificateName.Tag = resources.GetObject("lblCertificateName.Tag");
            this.lblCertificateName.Text = "Nom du certificat : ";
            this.lblCertificateName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wtCertificateExpirationDate
            // 
            this.wtCertificateExpirationDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wtCertificateExpirationDate.Location = new System.Drawing.Point(13, 149);
            this.wtCertificateExpirationDate.Name = "wtCertificateExpirationDate";
            this.wtCertificateExpirationDate.ReadOnly = true;
            this.wtCertificateExpirationDate.Size = new System.Drawing.Size(613, 20);
            this.wtCertificateExpirationDate.TabIndex = 37;
            this.wtCertificateExpirationDate.Tag = resources.GetObject("wtCertificateExpirationDate.Tag");
            // 
            // lblCertificateExpirationDate
            // 
            this.lblCertificateExpirationDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCertificateExpirationDate.AutoSize = true;
            this.lblCertificateExpirationDate.IsFooter = false;
            this.lblCertificateExpirationDate.IsHeader = false;
            this.lblCertificateExpirationDate.IsTitle = false;
            this.lblCertificateExpirationDate.Location = new System.Drawing.Point(10, 131);
            this.lblCertificateExpirationDate.Name = "lblCertificateExpirationDate";
            this.lblCertificateExpirationDate.RoundedCorner = CalneLia.Kernel.Core.Gui.Forms.RoundedCorner.None;
            this.lblCertificateExpirationDate.Size = new System.Drawing.Size(153, 13);
            this.lblCertificateExpirationDate.TabIndex = 36;
            this.lblCertificateExpirationDate.Tag = resources.GetObject("lblCertificateExpirationDate.Tag");
            this.lblCertificateExpirationDate.Text = "Date d\'expiration du certificat : ";
            this.lblCertificateExpirationDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.IsFooter = false;
            this.lblSerialNumber.IsHeader = false;
            this.lblSerialNumber.IsTitle = false;
            this.lblSerialNumber.Location = new System.Drawing.Point(10, 84);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.RoundedCorner = CalneLia.Kernel.Core.Gui.Forms.RoundedCorner.None;
            this.lblSerialNumber.Size = new System.Drawing.Size(151, 13);
            this.lblSerialNumber.TabIndex = 32;
            this.lblSerialNumber.Tag = resources.GetObject("lblSerialNumber.Tag");
            this.lblSerialNumber.Text = "Numéro de série du certificat : ";
            this.lblSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wtCertificateSerialNumber
            // 
            this.wtCertificateSerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wtCertificateSerialNumber.Location = new System.Drawing.Point(13, 101);
            this.wtCertificateSerialNumber.Name = "wtCertificateSerialNumber";
            this.wtCertificateSerialNumber.ReadOnly = true;
            this.wtCertificateSerialNumber.Size = new System.Drawing.Size(613, 20);
            this.wtCertificateSerialNumber.TabIndex = 33;
            this.wtCertificateSerialNumber.Tag = resources.GetObject("wtCertificateSerialNumber.Tag");
            // 
            // wtPort
            // 
            this.wtPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wtPort.Location = new System.Drawing.Point(452, 72);
            this.wtPort.Name = "wtPort";
            this.wtPort.ReadOnly = true;
            this.wtPort.Size = new System.Drawing.Size(204, 20);
            this.wtPort.TabIndex = 31;
            this.wtPort.Tag = resources.GetObject("wtPort.Tag");
            // 
            // lblPort
            // 
            this.lblPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPort.AutoSize = true;
            this.lblPort.IsFooter = false;
            this.lblPort.IsHeader = false;
            this.lblPort.IsTitle = false;
            this.lblPort.Location = new System.Drawing.Point(449, 54);
            this.lblPort.Name = "lblPort";
            this.lblPort.RoundedCorner = CalneLia.Kernel.Core.Gui.Forms.RoundedCorner.None;
            this.lblPort.Size = new System.Drawing.Size(35, 13);
            this.lblPort.TabIndex = 30;
            this.lblPort.Tag = resources.GetObject("lblPort.Tag");
            this.lblPort.Text = "Port : ";
            this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wtAdress
            // 
            this.wtAdress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wtAdress.Location = new System.Drawing.Point(12, 72);
            this.wtAdress.Name = "wtAdress";
            this.wtAdress.ReadOnly = true;
            this.wtAdress.Size = new System.Drawing.Size(434, 20);
            this.wtAdress.TabIndex = 29;
            this.wtAdress.Tag = resources.GetObject("wtAdress.Tag");
            // 
            // lblAdress
            // 
            this.lblAdress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAdress.AutoSize = true;
            this.lblAdress.IsFooter = false;
            this.lblAdress.IsHeader = false;
            this.lblAdress.IsTitle = false;
            this.lblAdress.Location = new System.Drawing.Point(9, 54);
            this.lblAdress.Name = "lblAdress";
            this.lblAdress.RoundedCorner = CalneLia.Kernel.Core.Gui.Forms.RoundedCorner.None;
            this.lblAdress.Size = new System.Drawing.Size(54, 13);
            this.lblAdress.TabIndex = 28;
            this.lblAdress.Tag = resources.GetObject("lblAdress.Tag");
            this.lblAdress.Text = "Adresse : ";
            this.lblAdress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wtServiceName
            // 
            this.wtServiceName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wtServiceName.Location = new System.Drawing.Point(12, 28);
            this.wtServiceName.Name = "wtServiceName";
            this.wtServiceName.ReadOnly = true;
            this.wtServiceName.Size = new System.Drawing.Size(644, 20);
            this.wtServiceName.TabIndex = 27;
            this.wtServiceName.Tag = resources.GetObject("wtServiceName.Tag");
            // 
            // lblServiceName
            // 
            this.lblServiceName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblServiceName.AutoSize = true;
            this.lblServiceName.IsFooter = false;
            this.lblServiceName.IsHeader = false;
            this.lblServiceName.IsTitle = false;
            this.lblServiceName.Location = new System.Drawing.Point(9, 10);
            this.lblServiceName.Name = "lblServiceName";
            this.lblServiceName.RoundedCorner = CalneLia.Kernel.Core.Gui.Forms.RoundedCorner.None;
            this.lblServiceName.Size = new System.Drawing.Size(90, 13);
            this.lblServiceName.TabIndex = 26;
            this.lblServiceName.Tag = resources.GetObject("lblServiceName.Tag");
            this.lblServiceName.Text = "Nom du service : ";
            this.lblServiceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStad
            // 
            this.lblStad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStad.AutoSize = true;
            this.lblStad.IsFooter = false;
            this.lblStad.IsHeader = false;
            this.lblStad.IsTitle = false;
            this.lblStad.Location = new System.Drawing.Point(9, 310);
            this.lblStad.Name = "lblStad";
            this.lblStad.RoundedCorner = CalneLia.Kernel.Core.Gui.Forms.RoundedCorner.None;
            this.lblStad.Size = new System.Drawing.Size(90, 13);
            this.lblStad.TabIndex = 26;
            this.lblStad.Tag = resources.GetObject("lblServiceName.Tag");
            this.lblStad.Text = "Attention, si vous disposez de la solution de travail à distance (STAD),\nil est n" +
                "écessaire de configurer le coala.ini de chaque poste STAD en vous référant à la " +
                "documentation.";
            this.lblStad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStad.Font = new System.Drawing.Font(this.lblStad.Font.FontFamily, this.lblStad.Font.Size-3, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);

            // 
            // CoalaHttpConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(669, 409);
            this.Controls.Add(this.panel1);
            this.Name = "CoalaHttpConfigurationForm";
            this.ShowButton1 = true;
            this.ShowButton2 = true;
            this.ShowButtonsContainer = true;
            this.ShowNotificationButton = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gestion de la configuration du service \"Sage CoalaHttpServer\"";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.wgHttps.ResumeLayout(false);
            this.wgHttps.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
