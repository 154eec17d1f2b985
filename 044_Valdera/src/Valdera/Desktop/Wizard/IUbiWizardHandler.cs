namespace Valdera.Desktop.Wizard
{
    /// <summary>
    /// the interface for the different possible actions of the wizard
    /// </summary>
    public interface IUbiWizardHandler
    {
        /// <summary>
        /// Finish the wizard
        /// </summary>
        /// <returns>
        /// </returns>
        bool Finish();

        /// <summary>
        /// cancel the wizard
        /// </summary>
        /// <returns>
        /// </returns>
        bool Cancel();        
    }
}
