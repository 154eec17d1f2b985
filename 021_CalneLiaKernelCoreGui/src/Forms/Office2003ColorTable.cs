/*
 * Adds colour entries for the library's own controls to ProfessionalColorTable, keyed by an
 * Office2003ColorScheme that defaults to Blue. Header, splitter and hot colours reuse the tool
 * strip gradient and selected-button entries of the base table, so they follow whatever that table
 * reports.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// Office 2003 palette of Office2003Renderer. The group box entries are empty by default, so the
    /// controls keep their own colours unless a subclass sets them.
    /// </summary>
    public class Office2003ColorTable : ProfessionalColorTable
    {
        public Office2003ColorTable()
            : this(Office2003ColorScheme.Blue)
        {
        }

        public Office2003ColorTable(Office2003ColorScheme colorScheme)
        {
            ColorScheme = colorScheme;
        }

        public Office2003ColorScheme ColorScheme { get; private set; }

        /// <summary>
        /// These are virtual, so a subclass supplies real group box colours by overriding these
        /// four.
        /// </summary>
        public virtual Color GroupBoxExBackground { get { return Color.Empty; } }
        public virtual Color GroupBoxExBorder { get { return Color.Empty; } }
        public virtual Color GroupBoxExGradientBegin { get { return Color.Empty; } }
        public virtual Color GroupBoxExGradientEnd { get { return Color.Empty; } }

        /// <summary>
        /// Begin and end map to the base table's gradient ends, so headers and tool strips share
        /// one gradient.
        /// </summary>
        public virtual Color HeaderGradientBegin { get { return ToolStripGradientBegin; } }
        public virtual Color HeaderGradientEnd { get { return ToolStripGradientEnd; } }
        public virtual Color GroupBarSplitterBegin { get { return ToolStripGradientMiddle; } }
        public virtual Color GroupBarSplitterEnd { get { return ToolStripGradientEnd; } }
        public virtual Color HotColorLight { get { return ButtonSelectedGradientBegin; } }
        public virtual Color HotColorDark { get { return ButtonSelectedGradientEnd; } }
    }
}
