// Stands in for the Janus UI namespaces (Janus.Windows.UI.*) that the screens import: docking
// panels, tabs, status bar, tabbed MDI and state management, each over its WinForms counterpart.
using System.Windows.Forms;

namespace Janus.Windows.UI.Dock
{
    public class UIPanel : Panel { }
}

namespace Janus.Windows.UI.Tab
{
    public class UITab : TabControl { }
    public class UITabPage : TabPage { }
}

namespace Janus.Windows.UI.StatusBar
{
    public class UIStatusBar : StatusStrip { }
}

namespace Janus.Windows.UI.TabbedMdi
{
    public class UITabbedMdiManager : System.ComponentModel.Component { }
}

namespace Janus.Windows.UI.StateManagement
{
    public class UIStateManager : System.ComponentModel.Component { }
}

namespace Janus.Windows.UI.CalendarCombo
{
    public class UICalendarCombo : Janus.Windows.CalendarCombo.CalendarCombo { }
}

namespace Janus.Windows.Common
{
    public enum JanusColorScheme { Default }
}

namespace Janus.Windows.Common.Layouts
{
    public class JanusLayoutReference
    {
        public JanusLayoutReference() { }
        public JanusLayoutReference(string path) { Path = path; }
        public string Path { get; set; }
        public object Instance { get; set; }
    }
}

namespace Janus.Data
{
    public abstract class JanusCollectionBase : System.Collections.CollectionBase { }
}
