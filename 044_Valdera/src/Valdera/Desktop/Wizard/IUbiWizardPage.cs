namespace Valdera.Desktop.Wizard
{
    /// <summary>
    /// The interface of a wizard page
    /// </summary>
    public interface IUbiWizardPage
    {
        /// <summary>
        /// Returns whether the wizard page allows to press previous button.
        /// </summary>
        /// <returns>
        /// </returns>
        bool AllowsPrevious();

        /// <summary>
        /// Returns whether the wizard page allows to press finish button.
        /// </summary>
        /// <returns>
        /// </returns>
        bool AllowsFinish();

        /// <summary>
        /// Returns whether the wizard page allows to press cancel button.
        /// </summary>
        /// <returns>
        /// </returns>
        bool AllowsCancel();

        /// <summary>
        /// Check if the content of the wizard page is valid.
        /// </summary>
        /// <returns>
        /// </returns>
        bool IsValid();

        /// <summary>
        /// When the wizard enter the page.
        /// </summary>
        /// <param name="forwardDirection">if true the wizard go forward, if false it go backward.</param>
        void PageEnter(bool forwardDirection);

        /// <summary>
        /// When the wizard leaves the page.
        /// </summary>
        /// <param name="forwardDirection">if true the wizard go forward, if false it go backward.</param>
        void PageLeave(bool forwardDirection);
    }
}
