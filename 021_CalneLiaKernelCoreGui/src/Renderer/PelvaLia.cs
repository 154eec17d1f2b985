using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Renderer
{
    /// <summary>
    /// Sage colour table with the colours of the split labels, splitters, check boxes and borders.
    /// </summary>
    public class PelvaLia : SageColorTable
    {
        public Color Border { get; set; }
        public Color SplitterBack { get; set; }
        public Color SplitterHotBack { get; set; }
        public Color SplitLabelBackColor { get; set; }
        public Color SplitLableForeColor { get; set; }
        public Color SplitLabelSeparatorFaceColor { get; set; }
        public Color SplitLabelSeparatorShadowColor { get; set; }
        public Color SplitLabelArrowColor { get; set; }
        public Color CheckBoxForeColor { get; set; }
        public Color RadioButtonForeColor { get; set; }
    }
}
