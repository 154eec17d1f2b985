/*
 * Finish and cancel hooks for a named wizard, each returning a bool.
 */
namespace AlteTra.Desktop.Forms.Tools.Templates
{
    public interface IPaieNamedWizardHandler
    {
        bool Finish();
        bool Cancel();
    }
}
