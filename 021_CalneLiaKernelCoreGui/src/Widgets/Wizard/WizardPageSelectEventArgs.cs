using System;

namespace CalneLia.Kernel.Core.Gui.Widgets.Wizard
{
    /// <summary>
    /// A class of event arguments for the wizard's select event.
    /// </summary>
    public class WizardPageSelectEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WizardPageSelectEventArgs"/> class.
        /// </summary>
        /// <param name="page">The page.</param>
        public WizardPageSelectEventArgs(WizardPage page)
        {
            // The page is stored as given, null included; handlers may replace it, since the
            // setter is public.
            Page = page;
        }

        /// <summary>
        /// Gets or sets the wizard page.
        /// </summary>
        /// <value>The wizard page.</value>
        public WizardPage Page { get; set; }
    }
}
