namespace CalneLia.Kernel.Gui.Editors;

/// <summary>
/// A change to show in the window of the entry point, run on its thread.
/// </summary>
public abstract class CoalaUINotification
{
    /// <summary>
    /// True when the other notice would show the same change.
    /// </summary>
    public abstract bool IsSimilarTo(CoalaUINotification other);

    public abstract void Execute();
}
