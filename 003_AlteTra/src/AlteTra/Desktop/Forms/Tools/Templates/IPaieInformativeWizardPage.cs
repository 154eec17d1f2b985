namespace AlteTra.Desktop.Forms.Tools.Templates
{
    /// <summary>
    /// A wizard page that only informs: the expert mode passes over it.
    /// </summary>
    public interface IPaieInformativeWizardPage : IPaieWizardPage
    {
    }
}
