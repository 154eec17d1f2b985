using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets.Wizard
{
    /// <summary>
    /// Displays a 'thanks' message to the user at the end of a wizard.
    /// </summary>
    public class WizardThanksPage : WizardPage
    {
        private WizardThanksControl wizardThanksControl1;

        /// <summary>
        /// Initializes a new instance of the <see cref="WizardThanksPage"/> class.
        /// </summary>
        public WizardThanksPage()
        {
            // Focusing this page does not raise validation on the control that had focus before
            // it.
            CausesValidation = false;
            FullPage = true;
            BackVisible = true;
            BackEnabled = true;
            // This is the last page: Next stays shown but disabled, leaving only Back and Finish
            // to act.
            NextEnabled = false;
            NextVisible = true;
            FinishVisible = true;
            FinishEnabled = true;
            InitializeComponent();
        }

        /// <summary>
        /// The method for control's layout.
        /// </summary>
        private void InitializeComponent()
        {
            wizardThanksControl1 = new WizardThanksControl();
            SuspendLayout();
            // 
            // wizardThanksControl1
            // 
            wizardThanksControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            wizardThanksControl1.BackColor = Color.Transparent;
            wizardThanksControl1.Location = new Point(0, 0);
            wizardThanksControl1.Name = "wizardThanksControl1";
            wizardThanksControl1.Size = new Size(496, 328);
            wizardThanksControl1.TabIndex = 0;
            Controls.Add(wizardThanksControl1);
            ResumeLayout(false);
        }

        /// <summary>
        /// Title
        /// </summary>
        public override string Title
        {
            get
            {
                // Title and Description live only in the inner control, so they must not be read
                // or set before InitializeComponent creates it.
                return wizardThanksControl1.Title;
            }
            set
            {
                wizardThanksControl1.Title = value;
            }
        }

        /// <summary>
        /// Description
        /// </summary>
        public override string Description
        {
            get
            {
                return wizardThanksControl1.Description;
            }
            set
            {
                wizardThanksControl1.Description = value;
            }
        }

        /// <summary>
        /// Get the control.
        /// </summary>
        public WizardThanksControl ThanksControl
        {
            // Returns the live inner control; changes to its labels show on this page.
            get { return wizardThanksControl1; }
        }

        /// <summary>
        /// Gets the banner panel.
        /// </summary>
        /// <value>The banner panel.</value>
        public Panel BannerPanel
        {
            get { return wizardThanksControl1.BannerPanel; }
        }

        /// <summary>
        /// Gets the title label.
        /// </summary>
        /// <value>The title label.</value>
        public Label TitleLabel
        {
            get { return wizardThanksControl1.TitleLabel; }
        }

        /// <summary>
        /// Gets the description label.
        /// </summary>
        /// <value>The description label.</value>
        public Label DescriptionLabel
        {
            get { return wizardThanksControl1.DescriptionLabel; }
        }

        /// <summary>
        /// Gets the continue label.
        /// </summary>
        /// <value>The continue label.</value>
        public Label ContinueLabel
        {
            get { return wizardThanksControl1.ContinueLabel; }
        }

        /// <summary>
        /// Gets or sets the banner image.
        /// </summary>
        /// <value>The banner image.</value>
        public Image BannerImage
        {
            get
            {
                // The banner image is the banner panel's background; null removes it.
                return wizardThanksControl1.BannerPanel.BackgroundImage;
            }
            set
            {
                wizardThanksControl1.BannerPanel.BackgroundImage = value;
            }
        }

        /// <summary>
        /// Gets or sets the text of the continue label.
        /// </summary>
        public string ContinueText
        {
            // Reads and writes the same label as ContinueLabel, so both always agree.
            get { return ContinueLabel.Text; }
            set { ContinueLabel.Text = value; }
        }
    }
}
