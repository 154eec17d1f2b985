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
    /// Shows a text to the user.
    /// </summary>
    public static void _Show(string texte)
    {
        MessageBox.Show(texte);
    }
}
