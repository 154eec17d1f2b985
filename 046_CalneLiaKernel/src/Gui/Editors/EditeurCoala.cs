using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Gui.Dialog;

namespace CalneLia.Kernel.Gui.Editors;

/// <summary>
/// The editor of the Coala objects of a dossier: closing it asks first.
/// </summary>
public class EditeurCoala : EditeurGOO
{
    public static EditeurCoalaClass editeurCoalaClass = new EditeurCoalaClass();

    public override CoalaClass ThisClass
    {
        get { return editeurCoalaClass; }
    }

    /// <summary>
    /// Closes the editor when its windows agree: 1 when closed, 0 when kept open.
    /// </summary>
    public int Fermer()
    {
        if (!CloseRequestFrom_(this))
            return 0;
        CloseNotifyFrom_(this);
        CloseEditor();
        return 1;
    }
}

public class EditeurCoalaClass : EditeurGOOClass
{
    public override object NewInstance()
    {
        return new EditeurCoala();
    }
}
