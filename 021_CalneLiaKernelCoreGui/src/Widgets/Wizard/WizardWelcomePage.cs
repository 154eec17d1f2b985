using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets.Wizard
{
    /// <summary>
    /// Displays a welcome message to the user at the start of a wizard.
    /// </summary>
    public class WizardWelcomePage : WizardPage
    {
        private WizardWelcomeControl wizardWelcomeControl1;

        /// <summary>
        /// Initializes a new instance of the <see cref="WizardWelcomePage"/> class.
        /// </summary>
        public WizardWelcomePage()
        {
            CausesValidation = false;
            FullPage = true;
            // This is the first page: nothing to go back to.
            BackEnabled = false;
            NextVisible = true;
            NextEnabled = true;
            InitializeComponent();
        }

        /// <summary>
        /// The method for control's layout.
        /// </summary>
        private void InitializeComponent()
        {
            wizardWelcomeControl1 = new WizardWelcomeControl();
            SuspendLayout();
            // 
            // wizardWelcomeControl1
            // 
            wizardWelcomeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            wizardWelcomeControl1.BackColor = Color.Transparent;
            wizardWelcomeControl1.Location = new Point(0, 0);
            wizardWelcomeControl1.Name = "wizardWelcomeControl1";
            wizardWelcomeControl1.Size = new Size(496, 328);
            wizardWelcomeControl1.TabIndex = 0;
            Controls.Add(wizardWelcomeControl1);
            ResumeLayout(false);
        }

        /// <summary>
        /// Title
        /// </summary>
        public override string Title
        {
            get { return wizardWelcomeControl1.Title; }
            set { wizardWelcomeControl1.Title = value; }
        }

        /// <summary>
        /// Description
        /// </summary>
        public override string Description
        {
            get { return wizardWelcomeControl1.Description; }
            set { wizardWelcomeControl1.Description = value; }
        }

        /// <summary>
        /// Gets or sets the message under the description.
        /// </summary>
        public string Message
        {
            get { return wizardWelcomeControl1.Message; }
            set { wizardWelcomeControl1.Message = value; }
        }

        /// <summary>
        /// Gets or sets the text of the link under the message.
        /// </summary>
        public string LinkTextMessage
        {
            get { return wizardWelcomeControl1.LinkTextMessage; }
            set { wizardWelcomeControl1.LinkTextMessage = value; }
        }

        /// <summary>
        /// Shows or hides the link.
        /// </summary>
        public bool LinkTextMessageVisible
        {
            get { return wizardWelcomeControl1.LinkTextMessageVisible; }
            set { wizardWelcomeControl1.LinkTextMessageVisible = value; }
        }

        /// <summary>
        /// Gets or sets the address the link opens.
        /// </summary>
        public string LinkUrlMessage
        {
            get { return wizardWelcomeControl1.LinkUrlMessage; }
            set { wizardWelcomeControl1.LinkUrlMessage = value; }
        }
    }
}
