/*
 * A user control that shows a title, a description and a continue label above a top banner panel,
 * which holds a coloured separator panel. Title and Description read and write the label texts
 * directly. The banner panel and the labels are exposed as read-only properties with Content
 * serialization, so a designer can edit their own settings. InitializeComponent builds every child
 * and loads its text, size and position from the type's resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets.Wizard
{
	/// <summary>
	/// Present a 'thanks' message to the user at the end of a wizard.
	/// </summary>
	public class WizardThanksControl : UserControl
	{
		private IContainer components;
		private Label labelClickOnNext;
		private Label titleLabel;
		private Label welcomeLabel;
	    /// <summary>
	    /// This panel is added to panel1, not to the control itself, so it is laid out inside the
	    /// banner.
	    /// </summary>
	    private Panel separationPanel;
		private Panel panel1;

	    /// <summary>
	    /// Initializes a new instance of the <see cref="WizardThanksControl"/> class.
	    /// </summary>
	    public WizardThanksControl()
	    {
	        // Must run first: the properties dereference the label and panel fields, which are
	        // null until this call creates them.
	        InitializeComponent();
	    }

        /// <summary>
        /// Page's title
        /// </summary>
        [Localizable(true)]
        public string Title
        {
            get
            {
                return titleLabel.Text;
            }
            set
            {
                titleLabel.Text = value;
            }
        }

        /// <summary>
        /// Welcome label text
        /// </summary>
        [Localizable(true)]
        public string Description
        {
            get
            {
                return welcomeLabel.Text;
            }
            set
            {
                welcomeLabel.Text = value;
            }
        }

        /// <summary>
        /// Panel at the top.
        /// </summary>
        [Category("Appearance")]
        [Description("The banner panel")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel BannerPanel
        {
            // Returns the live panel, so a caller who sets its BackgroundImage changes what is
            // drawn.
            get { return panel1; }
        }

        /// <summary>
        /// The title label
        /// </summary>
        [Category("Appearance")]
        [Description("The title label")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Label TitleLabel
        {
            get { return titleLabel; }
        }

        /// <summary>
        /// The description label
        /// </summary>
        [Category("Appearance")]
        [Description("The description label")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Label DescriptionLabel
        {
            get { return welcomeLabel; }
        }

        /// <summary>
        /// The Continue Label
        /// </summary>
        [Category("Appearance")]
        [Description("The continue label")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Label ContinueLabel
        {
            get { return labelClickOnNext; }
        }

        #region Component Designer generated code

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
			// Runs whether or not disposing is true; the base Control disposal also handles the
			// child controls.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each resource key must match its control's name, such as "titleLabel", for
		/// ApplyResources to find that control's settings. Layout stays suspended until both
		/// ResumeLayout calls at the end.
		/// </summary>
		private void InitializeComponent()
		{
		    System.ComponentModel.ComponentResourceManager resources =
		        new System.ComponentModel.ComponentResourceManager(typeof(WizardThanksControl));
		    this.labelClickOnNext = new System.Windows.Forms.Label();
		    this.titleLabel = new System.Windows.Forms.Label();
		    this.welcomeLabel = new System.Windows.Forms.Label();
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
		    this.titleLabel.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (51)))), ((int) (((byte) (66)))),
		        ((byte)(125)));
		    this.titleLabel.Name = "titleLabel";
		    // 
		    // welcomeLabel
		    // 
		    resources.ApplyResources(this.welcomeLabel, "welcomeLabel");
		    this.welcomeLabel.BackColor = System.Drawing.Color.Transparent;
		    this.welcomeLabel.Name = "welcomeLabel";
		    // 
		    // separationPanel
		    // 
		    this.separationPanel.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (2)))), ((int) (((byte) (92)))),
		        ((byte)(74)));
		    resources.ApplyResources(this.separationPanel, "separationPanel");
		    this.separationPanel.Name = "separationPanel";
		    // 
		    // panel1
		    // 
		    resources.ApplyResources(this.panel1, "panel1");
		    this.panel1.Controls.Add(this.separationPanel);
		    this.panel1.Name = "panel1";
		    // 
		    // WizardThanksControl
		    // 
		    resources.ApplyResources(this, "$this");
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.BackColor = System.Drawing.Color.Transparent;
		    this.Controls.Add(this.welcomeLabel);
		    this.Controls.Add(this.titleLabel);
		    this.Controls.Add(this.labelClickOnNext);
		    this.Controls.Add(this.panel1);
		    this.Name = "WizardThanksControl";
		    this.panel1.ResumeLayout(false);
		    this.ResumeLayout(false);
		}

		#endregion

	}
}
