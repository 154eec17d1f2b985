using AlteTra.Desktop.Forms.Tools.Controls;

namespace AlteTra.Desktop.Forms.Tools.Templates
{
    /// <summary>
    /// Holds collapsible panels stacked one under the other; scrolls when the opened panels are
    /// taller than it.
    /// </summary>
    internal class PaieCollapsiblePanelConteneur : PaiePanelNew
    {
        public PaieCollapsiblePanelConteneur()
        {
            AutoScroll = true;
        }
    }
}
