using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Editors;

/// <summary>
/// State shared by the editors: the editor a script was started from, and whether a script is
/// running inside an editor.
/// </summary>
public static class EditeurGlobalContext
{
    public static EditeurGOO EditeurDeLancement;

    public static bool OnEstDedans;

    /// <summary>
    /// The open help window and the open server-messages window, if any.
    /// </summary>
    public static FenetreAide Aide;

    public static FenetreAide FenetreMessage;

    /// <summary>
    /// Shows a text to the user.
    /// </summary>
    public static void _Show(string texte)
    {
        MessageBox.Show(texte);
    }
}
