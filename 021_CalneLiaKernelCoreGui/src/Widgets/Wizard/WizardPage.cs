using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets.Wizard
{
    /// <summary>
    /// A page within a Wizard.
    /// </summary>
    public class WizardPage : Panel
    {
        #region Members

        /// <summary>
        /// Optional explicit links. When set, the Wizard follows them at run time instead of the
        /// manager's order.
        /// </summary>
        private WizardPage nextPage;
        private WizardPage previousPage;

        #endregion

        #region Constructors/Destructors

        /// <summary>
        /// Initialize a new instance of the WizardPage class.
        /// </summary>
        public WizardPage()
            : base()
        {
            // Help and Finish start hidden and disabled, the other buttons visible and enabled.
            // The DefaultValue attributes match these values, and the designer compares against
            // the attributes when deciding what to serialize.
            this.AutoScroll = true;
            this.CausesValidation = true;

            this.HelpVisible = false;
            this.HelpEnabled = false;
            this.FinishVisible = false;
            this.FinishEnabled = false;
            this.CancelVisible = true;
            this.CancelEnabled = true;
            this.NextVisible = true;
            this.NextEnabled = true;
            this.BackVisible = true;
            this.BackEnabled = true;
        }

        #endregion


        #region Properties

        /// <summary>
        /// Gets/Sets the title.
        /// </summary>
        public virtual String Title { get; set; }

        /// <summary>
        /// Gets/Sets the description.
        /// </summary>
        public virtual String Description { get; set; }

        /// <summary>
        /// Gets/Sets whether to hide the banner in the wizard form.
        /// </summary>
        public bool FullPage
        {
            // When true, the Wizard hides its banner for this page.
            get;
            set;
        }

        /// <summary>
        /// Returns or sets the layout name.
        /// </summary>
        public string LayoutName
        {
            // Set by the Wizard to the manager's name for this page when it is added while the
            // container handlers are attached.
            get;
            set;
        }

        /// <summary>
        /// Gets/Sets the next wizard page.
        /// </summary>
        public WizardPage NextPage
        {
            get
            {
                return this.nextPage;
            }
            set
            {
                // Setting a link also sets the reverse link on the other page. The inequality
                // check ends the mutual recursion: a.NextPage = b sets b.PreviousPage = a, whose
                // setter finds a.NextPage already b and stops. Assigning null or another page
                // leaves the old neighbour's link back untouched.
                this.nextPage = value;
                if (value != null && value.PreviousPage != this)
                    value.PreviousPage = this;
            }
        }

        /// <summary>
        /// Gets/Sets the previous wizard page.
        /// </summary>
        public WizardPage PreviousPage
        {
            get
            {
                return this.previousPage;
            }
            set
            {
                // Mirror of NextPage: keeps the other page's NextPage pointing back here.
                this.previousPage = value;
                if (value != null && value.NextPage != this)
                    value.NextPage = this;
            }
        }

        /// <summary>
        /// Determines if the Help button is visible.
        /// </summary>
        [Category("Buttons")]
        [DefaultValue(false)]
        [Description("Determines if the Help button is visible.")]
        public bool HelpVisible
        {
            get; set;
        }

        /// <summary>
        /// Determines if the Help button is enabled.
        /// </summary>
        [Category("Buttons")]
        [DefaultValue(false)]
        [Description("Determines if the Help button is enabled.")]
        public bool HelpEnabled
        {
            get; set;
        }

        /// <summary>
        /// Determines if the Finish button is visible.
        /// </summary>
        [Category("Buttons")]
        [DefaultValue(false)]
        [Description("Determines if the Finish button is visible. This will be overridden by the CancelOverFinish property.")]
        public bool FinishVisible
        {
            get; set;
        }

        /// <summary>
        /// Determines if the Finish button is enabled.
        /// </summary>
        [Category("Buttons")]
        [DefaultValue(false)]
        [Description("Determines if the Finish button is enabled.")]
        public bool FinishEnabled
        {
            get; set;
        }

        /// <summary>
        /// Determines if the Next button is visible.
        /// </summary>
        [Category("Buttons")]
        [DefaultValue(true)]
        [Description("Determines if the Next button is visible.")]
        public bool NextVisible
        {
            get; set;
        }

        /// <summary>
        /// Determines if the Next button is enabled.
        /// </summary>
        [Category("Buttons")]
        [DefaultValue(true)]
        [Description("Determines if the Next button is enabled.")]
        public bool NextEnabled
        {
            get; set;
        }

        /// <summary>
        /// Determines if the Back button is visible.
        /// </summary>
        [Category("Buttons")]
        [DefaultValue(true)]
        [Description("Determines if the Back button is visible.")]
        public bool BackVisible
        {
            get; set;
        }

        /// <summary>
        /// Determines if the Back button is enabled.
        /// </summary>
        [Category("Buttons")]
        [DefaultValue(true)]
        [Description("Determines if the Back button is enabled.")]
        public bool BackEnabled
        {
            get; set;
        }

        /// <summary>
        /// Determines if the Cancel button is visible.
        /// </summary>
        [Category("Buttons")]
        [DefaultValue(true)]
        [Description("Determines if the Cancel button is visible.")]
        public bool CancelVisible
        {
            get; set;
        }

        /// <summary>
        /// Determines if the Cancel button is enabled.
        /// </summary>
        [Category("Buttons")]
        [DefaultValue(true)]
        [Description("Determines if the Cancel button is enabled.")]
        public bool CancelEnabled
        {
            get; set;
        }

        #endregion

        #region Events

        /// <summary>
        /// This event is fired when the page is loaded.
        /// </summary>
        public event EventHandler PageLoad;

        /// <summary>
        /// Raises the PageLoad event.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected virtual void OnPageLoad(System.EventArgs e)
        {
            if (PageLoad != null)
                PageLoad(this, e);
        }

        /// <summary>
        /// This event is fired when the page is validated before leaving it.
        /// </summary>
        public event CancelEventHandler ValidatePage;

        /// <summary>
        /// Raises the ValidatePage event.
        /// </summary>
        /// <param name="e">The CancelEventArgs with e.Cancel set to true if the page is not valid.</param>
        protected virtual void OnValidatePage(CancelEventArgs e)
        {
            if (ValidatePage != null)
                ValidatePage(this, e);
        }

        #endregion

        /// <summary>
        /// Public entry so the Wizard can raise the protected event. A handler sets Cancel to true
        /// to keep the user on the page.
        /// </summary>
        public void RaiseValidatePage(CancelEventArgs e)
        {
            OnValidatePage(e);
        }
        /// <summary>
        /// The args reach PageLoad as plain EventArgs, and Cancel is never read back, so a PageLoad
        /// handler cannot stop navigation.
        /// </summary>
        public void RaiseLoadPage(CancelEventArgs e)
        {
            OnPageLoad(e);
        }

    }
}
