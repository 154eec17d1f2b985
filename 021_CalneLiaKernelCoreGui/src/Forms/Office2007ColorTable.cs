/*
 * Extends ProfessionalColorTable with fixed colours for group boxes, headers, group bar splitters,
 * hot items, ribbon tab text and tool strip highlights, each a virtual property a subclass can
 * override. The scheme passed in, Blue by default, is stored in ColorScheme.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// Office 2007 palette of Office2007Renderer.
    /// </summary>
    public class Office2007ColorTable : ProfessionalColorTable
    {
        public Office2007ColorTable()
            : this(Office2007ColorScheme.Blue)
        {
        }

        public Office2007ColorTable(Office2007ColorScheme colorScheme)
        {
            ColorScheme = colorScheme;
        }

        public Office2007ColorScheme ColorScheme { get; private set; }

        /// <summary>
        /// Each getter builds a fresh opaque Color from fixed red, green and blue values, so
        /// nothing here reads the system theme.
        /// </summary>
        public virtual Color GroupBoxExBackground { get { return Color.FromArgb(213, 228, 242); } }
        public virtual Color GroupBoxExBorder { get { return Color.FromArgb(141, 178, 227); } }
        public virtual Color HeaderGradientBegin { get { return Color.FromArgb(227, 239, 255); } }
        public virtual Color HeaderGradientEnd { get { return Color.FromArgb(182, 209, 246); } }
        public virtual Color GroupBarSplitterBegin { get { return Color.FromArgb(208, 222, 240); } }
        public virtual Color GroupBarSplitterEnd { get { return Color.FromArgb(163, 194, 234); } }
        public virtual Color HotColorLight { get { return Color.FromArgb(255, 232, 153); } }
        public virtual Color HotColorDark { get { return Color.FromArgb(255, 194, 115); } }
        public virtual Color RibbonTabText { get { return Color.FromArgb(21, 66, 139); } }
        public virtual Color ToolStripHighlightGradientBegin { get { return Color.FromArgb(255, 251, 219); } }
        public virtual Color ToolStripHighlightGradientEnd { get { return Color.FromArgb(255, 228, 153); } }
    }
}
