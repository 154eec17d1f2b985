/*
 * Lists the state a gradient-painted control exposes: colours and their luminance, gradient
 * direction, border, corner radii, alpha, anti-aliasing and render mode.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// A control painted by a GradientRenderer: the settings it copies into GradientRenderEventArgs.
    /// </summary>
    public interface IGradientControl
    {
        int Alpha { get; set; }
        bool AntiAlias { get; set; }
        Border Border { get; set; }
        BorderColor BorderColor { get; set; }
        CornerRadius CornerRadius { get; set; }
        Color GradientColorBegin { get; set; }
        Color GradientColorEnd { get; set; }
        LinearGradientMode GradientMode { get; set; }
        RenderMode RenderMode { get; set; }
        /// <summary>
        /// Rtl is read-only, so the control reports its layout direction rather than having it set
        /// through this interface.
        /// </summary>
        bool Rtl { get; }
        bool Enabled { get; set; }
        float GradientColorBeginLuminance { get; set; }
        float GradientColorEndLuminance { get; set; }
        float HighlightTransitionPercent { get; set; }
    }
}
