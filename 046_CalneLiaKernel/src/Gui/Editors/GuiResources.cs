namespace CalneLia.Kernel.Gui.Editors;

/// <summary>
/// Texts of the editors.
/// </summary>
public static class GuiResources
{
    public const string ClosingWindows = "Des fenêtres sont encore ouvertes. Voulez-vous les fermer ?";

    public const string NotYetImplemented = "Cette fonction n'est pas encore disponible.";
}
