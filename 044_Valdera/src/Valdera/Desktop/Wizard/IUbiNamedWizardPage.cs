namespace Valdera.Desktop.Wizard
{
    /// <summary>
    /// The Interface for a wizard page
    /// </summary>
    public interface IUbiNamedWizardPage : IUbiWizardPage
    {
        /// <summary>
        /// The name of the page
        /// </summary>
        string PageName { get;  }
        
        /// <summary>
        /// The name of the next page
        /// </summary>
        string NextPageName { get; }
    }
}
