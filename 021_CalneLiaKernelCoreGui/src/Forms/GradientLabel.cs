/*
 * A Label whose background and border are painted by a gradient renderer instead of a flat fill.
 * Each paint builds a render argument from the current client area and this control, so the
 * renderer reads the colours, luminance, border, corner, mode and alpha settings exposed here at
 * the moment of drawing. The constructor sets the starting look from active caption system
 * colours. The highlight transition setting is clamped to a fixed range.
 */
namespace CalneLia.Kernel.Core.Gui.Forms
{
    public class GradientLabel : System.Windows.Forms.Label, IGradientControl
    {
        /// <summary>
        /// Created once per label and never replaced, so every paint uses the same renderer
        /// instance.
        /// </summary>
        private readonly IGradientRenderer renderer;
        private float highlightTransitionPercent;

        /// <summary>
        /// These assignments set the look a new label starts with.
        /// </summary>
        public GradientLabel()
        {
            renderer = new GradientRenderer();

            Alpha = 255;

            Border = new Border(1);
            BorderColor = new BorderColor(System.Drawing.SystemColors.ActiveCaption);
            GradientColorBegin = System.Drawing.SystemColors.ActiveCaption;
            GradientColorEnd = System.Drawing.SystemColors.GradientActiveCaption;
            GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            RenderMode = RenderMode.Glass;
            GradientColorBeginLuminance = 1.2f;
            GradientColorEndLuminance = 1.15f;
            // Assigned to the field directly, so the property's clamp is not applied; 0.45 already
            // lies inside its range.
            highlightTransitionPercent = 0.45f;
        }

        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("Alpha")]
        [System.ComponentModel.DisplayName("Alpha")]
        [System.ComponentModel.DefaultValue(255)]
        public int Alpha { get; set; }

        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("AntiAlias")]
        [System.ComponentModel.DisplayName("AntiAlias")]
        [System.ComponentModel.DefaultValue(false)]
        public bool AntiAlias { get; set; }

        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("Border")]
        [System.ComponentModel.DisplayName("Border")]
        [System.ComponentModel.DefaultValue(typeof(Border), "1, 1, 1, 1")]
        public Border Border { get; set; }

        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("BorderColor")]
        [System.ComponentModel.DisplayName("BorderColor")]
        [System.ComponentModel.DefaultValue(typeof(BorderColor), "Left=Color [ActiveCaption],Top=Color [ActiveCaption],Right=Color [ActiveCaption],Bottom=Color [ActiveCaption]")]
        public BorderColor BorderColor { get; set; }

        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("CornerRadius")]
        [System.ComponentModel.DisplayName("CornerRadious")]
        [System.ComponentModel.DefaultValue(typeof(CornerRadius), "0, 0, 0, 0")]
        public CornerRadius CornerRadius { get; set; }

        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("GradientColorBegin")]
        [System.ComponentModel.DisplayName("GradientColorBegin")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "ActiveCaption")]
        public System.Drawing.Color GradientColorBegin { get; set; }

        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("GradientColorEnd")]
        [System.ComponentModel.DisplayName("GradientColorEnd")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "GradientActiveCaption")]
        public System.Drawing.Color GradientColorEnd { get; set; }

        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("GradientMode")]
        [System.ComponentModel.DisplayName("GradientMode")]
        [System.ComponentModel.DefaultValue(System.Drawing.Drawing2D.LinearGradientMode.Vertical)]
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }

        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("RenderMode")]
        [System.ComponentModel.DisplayName("RenderMode")]
        [System.ComponentModel.DefaultValue(typeof(RenderMode), "Gradient")]
        public RenderMode RenderMode { get; set; }

        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("GradientColorBeginLuminance")]
        [System.ComponentModel.DisplayName("GradientColorBeginLuminance")]
        [System.ComponentModel.DefaultValue(typeof(float), "1.2")]
        public float GradientColorBeginLuminance { get; set; }

        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("GradientColorEndLuminance")]
        [System.ComponentModel.DisplayName("GradientColorEndLuminance")]
        [System.ComponentModel.DefaultValue(typeof(float), "1.15")]
        public float GradientColorEndLuminance { get; set; }

        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("HighlightTransitionPercent")]
        [System.ComponentModel.DisplayName("HighlightTransitionPercent")]
        [System.ComponentModel.DefaultValue(typeof(float), ".45")]
        public float HighlightTransitionPercent
        {
            get { return highlightTransitionPercent; }
            set
            {
                // Keeps the value within 0.01 to 0.99: for example, 1.5 becomes 0.99, 0 becomes
                // 0.01 and 0.3 stays 0.3.
                if (value > .99f)
                    value = .99f;
                else if (value < .01f)
                    value = .01f;
                highlightTransitionPercent = value;
            }
        }

        public bool Rtl
        {
            get
            {
                // An explicit Yes or No on the label decides the answer. Otherwise only the
                // immediate parent's explicit Yes gives true, and every other case, including no
                // parent, gives false.
                switch (RightToLeft)
                {
                    case System.Windows.Forms.RightToLeft.Yes:
                        return true;
                    case (System.Windows.Forms.RightToLeft.No):
                        return false;
                    default:
                        if (Parent == null)
                            return false;
                        if (Parent.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                            return true;
                        if (Parent.RightToLeft == System.Windows.Forms.RightToLeft.No)
                            return false;
                        return false;
                }
            }
        }

        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs pevent)
        {
            // The base paint runs first; the gradient background is drawn over it and the border
            // last, so the border is not covered by the fill.
            base.OnPaintBackground(pevent);
            // DisplayRectangle sets the painted area, and passing this lets the renderer read the
            // label's appearance properties.
            GradientRenderEventArgs args = new GradientRenderEventArgs(pevent.Graphics, DisplayRectangle, this);
            renderer.DrawBackground(args);
            renderer.DrawBorder(args);
        }

        #region IGradientControl Members

        /// <summary>
        /// Explicit interface member that forwards to the control's own Enabled, so changing it
        /// through the interface also enables or disables the label.
        /// </summary>
        bool IGradientControl.Enabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }
        #endregion
    }
}
