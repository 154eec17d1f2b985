/*
 * Shows a welcome screen for a wizard: a title, a description, a second message, a "click on next"
 * label and an optional link label, laid out from resources. Title, Description and Message read
 * and write the label texts directly, so they store nothing of their own. The link starts hidden;
 * LinkTextMessageVisible shows it, and a click starts a process with the Name of the first link in
 * the label's collection, if that name is non-empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets.Wizard
{
    /// <summary>
    /// A plain UserControl with no wizard logic of its own; the Label and Panel properties let
    /// callers restyle its parts.
    /// </summary>
    public class WizardWelcomeControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelClickOnNext;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label welcomeLabel;
        private System.Windows.Forms.Label welcome2Label;
        private System.Windows.Forms.LinkLabel welcome2LinkLabel;
        private System.Windows.Forms.Panel separationPanel;
        private System.Windows.Forms.Panel panel1;

        public WizardWelcomeControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it needs welcome2LinkLabel to exist.
            InitializeLinkMessage();
        }

        #region Control message for link for documentation
        /// <summary>
        /// Initialize link message default value.
        /// </summary>
        void InitializeLinkMessage()
        {
            // Hidden regardless of its resource settings, so a link appears only after
            // LinkTextMessageVisible is set to true.
            welcome2LinkLabel.Visible = false;
            welcome2LinkLabel.Click += new EventHandler(Welcome2LinkLabel_Click1);
        }

        /// <summary>
        /// lancement internet site
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Welcome2LinkLabel_Click1(object sender, EventArgs e)
        {
            // Reads the Name of the first entry in the label's Links collection; the ?. covers a
            // null entry.
            string url = welcome2LinkLabel.Links[0]?.Name;

            // Navigate to a URL.
            if (!string.IsNullOrEmpty(url))
            {
                // A null or empty name starts nothing. Any other name is passed as the file name
                // of a new ProcessStartInfo.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(url));
            }
        }
        #endregion

        /// <summary>
        /// Localizable lets the designer store this text per culture; the value lives only in
        /// titleLabel.Text.
        /// </summary>
        [Localizable(true)]
        public string Title
        {
            get
            {
                return this.titleLabel.Text;
            }
            set
            {
                this.titleLabel.Text = value;
            }
        }

        [Localizable(true)]
        public string Description
        {
            get
            {
                return this.welcomeLabel.Text;
            }
            set
            {
                this.welcomeLabel.Text = value;
            }
        }

        [Localizable(true)]
        public string Message
        {
            get
            {
                return this.welcome2Label.Text;
            }
            set
            {
                this.welcome2Label.Text = value;
            }
        }

        [Localizable(true)]
        public string LinkTextMessage
        {
            get { return welcome2LinkLabel.Text; }
            set { welcome2LinkLabel.Text = value; }
        }

        /// <summary>
        /// Reads and writes the link label's own Visible, so it starts as false after
        /// InitializeLinkMessage.
        /// </summary>
        public bool LinkTextMessageVisible
        {
            get { return welcome2LinkLabel.Visible; }
            set { welcome2LinkLabel.Visible = value; }
        }

        /// <summary>
        /// The setter adds a new link on each assignment, while the getter and the click handler
        /// read only the first link in the collection.
        /// </summary>
        public string LinkUrlMessage
        {
            get { return welcome2LinkLabel.Links[0].Name; }
            set { welcome2LinkLabel.Links.Add(new LinkLabel.Link() { Name = value }); }
        }

        /// <summary>
        /// Gets the banner panel object.
        /// </summary>
        [Category("Appearance")]
        [Description("The banner panel")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel BannerPanel
        {
            // Returns panel1, the panel that contains separationPanel.
            get
            {
                return this.panel1;
            }
        }

        /// <summary>
        /// Gets the title label object.
        /// </summary>
        [Category("Appearance")]
        [Description("The title label")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Label TitleLabel
        {
            get
            {
                return this.titleLabel;
            }
        }

        /// <summary>
        /// Gets the description label object.
        /// </summary>
        [Category("Appearance")]
        [Description("The description label")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Label DescriptionLabel
        {
            get
            {
                return this.welcomeLabel;
            }
        }

        /// <summary>
        /// Gets the message object.
        /// </summary>
        [Category("Appearance")]
        [Description("The message label")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Label MessageLabel
        {
            get
            {
                return this.welcome2Label;
            }
        }

        /// <summary>
        /// Gets the continue label object.
        /// </summary>
        [Category("Appearance")]
        [Description("The continue label")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Label ContinueLabel
        {
            get
            {
                return this.labelClickOnNext;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components is released here; the child controls are disposed by the base class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardWelcomeControl));
            this.labelClickOnNext = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.welcomeLabel = new System.Windows.Forms.Label();
            this.welcome2Label = new System.Windows.Forms.Label();
            this.welcome2LinkLabel = new System.Windows.Forms.LinkLabel();
            this.separationPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelClickOnNext
            // 
            resources.ApplyResources(this.labelClickOnNext, "labelClickOnNext");
            this.labelClickOnNext.BackColor = System.Drawing.Color.Transparent;
            this.labelClickOnNext.Name = "labelClickOnNext";
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "titleLabel");
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(66)))), ((int)(((byte)(125)))));
            this.titleLabel.Name = "titleLabel";
            // 
            // welcomeLabel
            // 
            resources.ApplyResources(this.welcomeLabel, "welcomeLabel");
            this.welcomeLabel.BackColor = System.Drawing.Color.Transparent;
            this.welcomeLabel.Name = "welcomeLabel";
            // 
            // welcome2Label
            // 
            resources.ApplyResources(this.welcome2Label, "welcome2Label");
            this.welcome2Label.BackColor = System.Drawing.Color.Transparent;
            this.welcome2Label.Name = "welcome2Label";
            // 
            // welcome2LinkLabel
            // 
            this.welcome2LinkLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.welcome2LinkLabel, "welcome2LinkLabel");
            this.welcome2LinkLabel.Name = "welcome2LinkLabel";
            // 
            // separationPanel
            // 
            resources.ApplyResources(this.separationPanel, "separationPanel");
            this.separationPanel.Name = "separationPanel";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.separationPanel);
            this.panel1.Name = "panel1";
            // 
            // WizardWelcomeControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.welcome2LinkLabel);
            this.Controls.Add(this.welcome2Label);
            this.Controls.Add(this.welcomeLabel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.labelClickOnNext);
            this.Controls.Add(this.panel1);
            this.Name = "WizardWelcomeControl";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
