using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.Kernel.Gui.Editors;

/// <summary>
/// The menu bar of an editor: each title goes with the name of the editor's method that makes
/// its menu.
/// </summary>
public class McMenuViewIcons
{
    public static McMenuViewIconsClass mcMenuViewIconsClass = new McMenuViewIconsClass();

    private Editor editor;
    private CoalaCollection labels;
    private CoalaCollection menus;

    internal void Init(Editor unEditeur, CoalaCollection desTitres, CoalaCollection desMenus)
    {
        editor = unEditeur;
        labels = desTitres;
        menus = desMenus;
    }

    public WMenuBar ComputeMenuBar()
    {
        WMenuBar bar = new WMenuBar();
        ComputeMenuBarOn(bar);
        return bar;
    }

    /// <summary>
    /// Adds to the bar the menus that are not on it yet.
    /// </summary>
    public void ComputeMenuBarOn(WMenuBar bar)
    {
        for (int i = 1; i <= labels.Count; i++)
        {
            string titre = (string)labels.At_(i);
            if (bar.GetMenuItemByText(titre, false) != null)
                continue;
            WMenuBarItem item = ReflectionHelper.PerformStkMethodWithArguments(editor, (string)menus.At_(i), new object[0]) as WMenuBarItem;
            if (item == null)
                continue;
            item.Text = titre;
            bar.AddMenuItem(item);
        }
    }
}

public class McMenuViewIconsClass
{
    public McMenuViewIcons _On_labels_menus_(Editor unEditeur, CoalaCollection desTitres, CoalaCollection desMenus)
    {
        McMenuViewIcons mm = new McMenuViewIcons();
        mm.Init(unEditeur, desTitres, desMenus);
        return mm;
    }
}
