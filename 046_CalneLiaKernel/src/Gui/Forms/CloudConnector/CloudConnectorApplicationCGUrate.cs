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

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0"), DebuggerNonUserCode]
    internal class CloudConnectorApplicationCGUrate : WWindow
    {
        private static ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        private IContainer components;
        private WButton bOk;
        private WButton bAnnuler;
        private WLabel separator;
        private WRichText cgu;
        private WText cguCheckLabel;
        private WCheck cguCheck;
        private string versionCgu;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("CalneLia.Kernel.Gui.Forms.CloudConnector.CloudConnectorApplicationCGUrate", typeof(CloudConnectorApplicationCGUrate).Assembly);
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        internal static string TextCGUrate =>
            ResourceManager.GetString("TextCGUrate", resourceCulture);

        internal static string UseConditionsApprouvalLabelRate =>
            ResourceManager.GetString("UseConditionsApprouvalLabelRate", resourceCulture);

        internal static string VersionCGUrate =>
            ResourceManager.GetString("VersionCGUrate", resourceCulture);

        public CloudConnectorApplicationCGUrate()
          : base()
        {
            this.InitializeComponent();
            this.Icon = CalneLia.Kernel.Gui.Editors.EditeurGOO.editeurGOOClass._IconeProduit();
            this.cguCheck.CheckedChanged += new EventHandler(this.CguCheck_CheckedChanged2);
        }

        private void CguCheck_CheckedChanged2(object sender, EventArgs e) => this.Bok.Enabled = this.cguCheck.Checked;

        public string TextCguRate => TextCGUrate;

        public string VersionCguRate => VersionCGUrate;

        public WCheck CguCheck => this.cguCheck;

        public WButton Bok
        {
            get => this.bOk;
            set => this.bOk = value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            new ComponentResourceManager(typeof(CloudConnectorApplicationCGUrate));
            this.bOk = new WButton();
            this.bAnnuler = new WButton();
            this.cgu = new WRichText();
            this.cguCheckLabel = new WText();
            this.cguCheck = new WCheck();
            this.separator = new WLabel();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Text = "Validation des conditions tarifaires";
            this.SuspendLayout();
            this.cgu.Name = "cgu";
            this.cgu.TabIndex = 1;
            this.cgu.Location = new Point(20, 20);
            this.cgu.Size = new Size(400, 190);
            this.cgu.Text = TextCGUrate;
            this.cgu.Multiline = true;
            this.cgu.BackColor = Control.DefaultBackColor;
            this.cgu.BorderStyle = BorderStyle.None;
            this.cgu.Font = new Font(this.cgu.Font, FontStyle.Regular);
            this.cgu.SelectionStart = 0;
            this.cgu.SelectionLength = 0;
            this.cgu.ReadOnly = true;
            this.cgu.LinkClicked += (sa, ea) => Process.Start(ea.LinkText);
            this.cguCheck.Name = "cguCheck";
            this.cguCheck.TabIndex = 2;
            this.cguCheck.Text = UseConditionsApprouvalLabelRate;
            this.cguCheck.Size = new Size(20, 20);
            this.cguCheck.Location = new Point(20, 220);
            this.cguCheck.Checked = false;
            this.cguCheck.AutoSize = true;
            this.cguCheck.UseVisualStyleBackColor = true;
            this.separator.Name = "separator";
            this.separator.AutoSize = false;
            this.separator.TabIndex = 4;
            this.separator.Height = 2;
            this.separator.BorderStyle = BorderStyle.Fixed3D;
            this.separator.Location = new Point(10, 210);
            this.separator.Size = new Size(390, 2);
            this.bOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bOk.ButtonType = ButtonType.Accept;
            this.bOk.DialogResult = DialogResult.OK;
            this.bOk.Location = new Point(248, 253);
            this.bOk.Name = "bOk";
            this.bOk.Size = new Size(66, 24);
            this.bOk.TabIndex = 5;
            this.bOk.Enabled = false;
            this.bOk.Text = "Accepter";
            this.bAnnuler.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bAnnuler.ButtonType = ButtonType.Cancel;
            this.bAnnuler.DialogResult = DialogResult.Cancel;
            this.bAnnuler.Location = new Point(320, 253);
            this.bAnnuler.Name = "bAnnuler";
            this.bAnnuler.Size = new Size(66, 24);
            this.bAnnuler.TabIndex = 6;
            this.bAnnuler.Text = "Annuler";
            this.bAnnuler.Select();
            this.bAnnuler.Focus();
            this.bAnnuler.Enabled = true;
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(410, 289);
            this.Controls.Add(this.cgu);
            this.Controls.Add(this.cguCheck);
            this.Controls.Add(this.separator);
            this.Controls.Add(this.bAnnuler);
            this.Controls.Add(this.bOk);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
