using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Gui.Editors;

/// <summary>
/// The main editor of the practice, the entry point of the program: it holds the server that
/// answers the other programs.
/// </summary>
public class PointEntreeCabinet : EditeurGOO
{
    public static PointEntreeCabinetClass pointEntreeCabinetClass = new PointEntreeCabinetClass();

    public override CoalaClass ThisClass
    {
        get { return pointEntreeCabinetClass; }
    }

    public ServeurOLECoala ServeurOle { get; set; } = (ServeurOLECoala)ServeurOLECoala.serveurOLECoalaClass._NewWith_(null);
}

public class PointEntreeCabinetClass : EditeurGOOClass
{
    public override object NewInstance()
    {
        return new PointEntreeCabinet();
    }
}
