namespace CalneLia.Kernel.Gui.Editors;

/// <summary>
/// The editor whose settings are being used.
/// </summary>
public static class HelperEditorSetting
{
    public static string EditorActive = string.Empty;
}
