namespace CalneLia.Kernel.Gui.Forms.CloudConnector
{
    using CalneLia.Kernel.Core.Gui.Forms;
    using CalneLia.Kernel.Core.Gui.Widgets;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Windows.Forms;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0"), DebuggerNonUserCode]
    internal class CloudConnectorApplicationCGU : WWindow
    {
        private IContainer components;
        private WButton bOk;
        private WButton bAnnuler;
        private WLabel separator;
        private WText cgu;
        private WText cguCheckLabel;
        private WCheck cguCheck;
        private string versionCgu;
        private static ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        public CloudConnectorApplicationCGU() : base()
        {
            this.InitializeComponent();
            this.Icon = CalneLia.Kernel.Gui.Editors.EditeurGOO.editeurGOOClass._IconeProduit();
            this.cguCheck.CheckedChanged += new EventHandler(this.CguCheck_CheckedChanged2);
        }

        private void CguCheck_CheckedChanged2(object sender, EventArgs e)
        {
            this.Bok.Enabled = this.cguCheck.Checked;
        }

        public string TextCgu =>
            TextCGU;

        public string VersionCgu =>
            VersionCGU;

        public WCheck CguCheck =>
            this.cguCheck;

        public WButton Bok { get => this.bOk; set => this.bOk = value; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            new ComponentResourceManager(typeof(CloudConnectorApplicationCGU));
            this.bOk = new WButton();
            this.bAnnuler = new WButton();
            this.cgu = new WText();
            this.cguCheckLabel = new WText();
            this.cguCheck = new WCheck();
            this.separator = new WLabel();
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "Validation des conditions d'utilisation";
            base.SuspendLayout();
            this.cgu.Name = "cgu";
            this.cgu.TabIndex = 1;
            this.cgu.Location = new System.Drawing.Point(20, 20);
            this.cgu.Size = new System.Drawing.Size(400, 90);
            this.cgu.Text = TextCGU;
            this.cgu.Multiline = true;
            this.cgu.BackColor = Control.DefaultBackColor;
            this.cgu.BorderStyle = BorderStyle.None;
            this.cgu.Font = new System.Drawing.Font(this.cgu.Font, System.Drawing.FontStyle.Regular);


            this.cgu.SelectionStart = 0;
            this.cgu.SelectionLength = 0;
            this.cgu.ReadOnly = true;

            this.cguCheck.Name = "cguCheck";
            this.cguCheck.TabIndex = 2;
            this.cguCheck.Text = UseConditionsApprouvalLabel;
            this.cguCheck.Size = new System.Drawing.Size(20, 20);
            this.cguCheck.Location = new System.Drawing.Point(20, 120);
            this.cguCheck.Checked = false;
            this.cguCheck.AutoSize = true;
            this.cguCheck.UseVisualStyleBackColor = true;

            this.separator.Name = "separator";
            this.separator.AutoSize = false;
            this.separator.TabIndex = 4;
            this.separator.Height = 2;
            this.separator.BorderStyle = BorderStyle.Fixed3D;
            this.separator.Location = new System.Drawing.Point(10, 110);
            this.separator.Size = new System.Drawing.Size(390, 2);

            this.bOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bOk.ButtonType = ButtonType.Accept;
            this.bOk.DialogResult = DialogResult.OK;
            this.bOk.Location = new System.Drawing.Point(248, 153);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(66, 24);
            this.bOk.TabIndex = 5;
            this.bOk.Enabled = false;
            this.bOk.Text = "Accepter";

            this.bAnnuler.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bAnnuler.ButtonType = ButtonType.Cancel;
            this.bAnnuler.DialogResult = DialogResult.Cancel;
            this.bAnnuler.Location = new System.Drawing.Point(320, 153);
            this.bAnnuler.Name = "bAnnuler";
            this.bAnnuler.Size = new System.Drawing.Size(66, 24);
            this.bAnnuler.TabIndex = 6;
            this.bAnnuler.Text = "Annuler";
            this.bAnnuler.Select();
            this.bAnnuler.Focus();
            this.bAnnuler.Enabled = true;


            base.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            base.ClientSize = new System.Drawing.Size(400, 189);
            base.Controls.Add(this.cgu);
            base.Controls.Add(this.cguCheck);
            base.Controls.Add(this.separator);
            base.Controls.Add(this.bAnnuler);
            base.Controls.Add(this.bOk);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("CalneLia.Kernel.Gui.Forms.CloudConnector.CloudConnectorApplicationCGU", typeof(CloudConnectorApplicationCGU).Assembly);
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get{ return resourceCulture; }
            set{ resourceCulture = value; }
        }

        internal static string TextCGU =>
            ResourceManager.GetString("TextCGU", resourceCulture);

        internal static string UseConditionsApprouvalLabel =>
            ResourceManager.GetString("UseConditionsApprouvalLabel", resourceCulture);

        internal static string VersionCGU =>
            ResourceManager.GetString("VersionCGU", resourceCulture);
    }
}
