/*
 * Paints tool strips with ToolStripProfessionalRenderer using an Office2007ColorTable, and
 * computes the group box header colours from that table once, in the constructor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// Office 2007 look for tool strips.
    /// </summary>
    public class Office2007Renderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// Colours of the two-pass gradient of group box headers.
        /// </summary>
        protected GradientItemColors groupBoxExHeaderColors;

        public Office2007Renderer()
            : this(new Office2007ColorTable())
        {
        }

        public Office2007Renderer(Office2007ColorTable colorTable)
            : base(colorTable)
        {
            Office2007ColorTable = colorTable;
            // The eight colours are read from the table only here, so later changes to the table
            // are not seen; the second pair reverses begin and end, and ControlPaint.Light
            // brightens the begin colour for the fifth entry.
            groupBoxExHeaderColors = new GradientItemColors(
                colorTable.HeaderGradientBegin, colorTable.HeaderGradientEnd,
                colorTable.HeaderGradientEnd, colorTable.HeaderGradientBegin,
                ControlPaint.Light(colorTable.HeaderGradientBegin), colorTable.HeaderGradientBegin,
                colorTable.HeaderGradientBegin, colorTable.HeaderGradientEnd);
        }

        public Office2007Renderer(Office2007ColorScheme colorScheme)
            : this(new Office2007ColorTable(colorScheme))
        {
        }

        public Office2007ColorTable Office2007ColorTable { get; private set; }
    }
}
