namespace CalneLia.Kernel.Core.Gui
{
    /// <summary>
    /// Stores the size and state of a window under a key.
    /// </summary>
    public interface IWindowSettingsSerializer
    {
        WWindowSettingsModel Read(string settingsKey);
        void Write(string settingsKey, WWindowSettingsModel model);
    }
}
