using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// Colours of a two-pass gradient item background: the inside pass, then the fill pass, each as
    /// a top and a bottom gradient.
    /// </summary>
    public class GradientItemColors
    {
        public GradientItemColors(Color insideTop1, Color insideTop2, Color insideBottom1, Color insideBottom2,
                                  Color fillTop1, Color fillTop2, Color fillBottom1, Color fillBottom2)
        {
            InsideTop1 = insideTop1;
            InsideTop2 = insideTop2;
            InsideBottom1 = insideBottom1;
            InsideBottom2 = insideBottom2;
            FillTop1 = fillTop1;
            FillTop2 = fillTop2;
            FillBottom1 = fillBottom1;
            FillBottom2 = fillBottom2;
        }

        public Color InsideTop1 { get; private set; }
        public Color InsideTop2 { get; private set; }
        public Color InsideBottom1 { get; private set; }
        public Color InsideBottom2 { get; private set; }
        public Color FillTop1 { get; private set; }
        public Color FillTop2 { get; private set; }
        public Color FillBottom1 { get; private set; }
        public Color FillBottom2 { get; private set; }
    }
}
