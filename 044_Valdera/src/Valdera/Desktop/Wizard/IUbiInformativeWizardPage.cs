namespace Valdera.Desktop.Wizard
{
    /// <summary>
    /// A wizard page that only informs; in expert mode the wizard skips it.
    /// </summary>
    public interface IUbiInformativeWizardPage : IUbiWizardPage
    {
    }
}
