/*
 * Paints tool strips with ToolStripProfessionalRenderer using an Office2003ColorTable; every
 * constructor ends in the table overload, which keeps a typed reference to the table so its extra
 * entries stay reachable.
 */
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// Office 2003 look for tool strips.
    /// </summary>
    public class Office2003Renderer : ToolStripProfessionalRenderer
    {
        public Office2003Renderer()
            : this(new Office2003ColorTable())
        {
        }

        public Office2003Renderer(Office2003ColorTable colorTable)
            : base(colorTable)
        {
            Office2003ColorTable = colorTable;
        }

        public Office2003Renderer(Office2003ColorScheme colorScheme)
            : this(new Office2003ColorTable(colorScheme))
        {
        }

        public Office2003ColorTable Office2003ColorTable { get; private set; }
    }
}
