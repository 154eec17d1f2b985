using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// A list box with a gradient background and border painted by a GradientRenderer. Items are
    /// drawn as text over the gradient in OnPaint.
    /// </summary>
    public class GradientListBox : ListBox, IGradientControl
    {
        #region 定义字段

        /// <summary>
        /// The renderer is created once in the constructor and receives this control through
        /// GradientRenderEventArgs on every paint.
        /// </summary>
        readonly IGradientRenderer renderer;
        float highlightTransitionPercent;

        #endregion

        #region 属性

        /// <summary>
        /// Gets or sets the alpha (transparency) of highlight effect.
        /// </summary>
        [Category("Appearance")]
        [Description("Alpha")]
        [DisplayName("Alpha")]
        [DefaultValue(255)]
        public int Alpha { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether if antialias is enabled.
        /// </summary>
        [Category("Appearance")]
        [Description("AntiAlias")]
        [DisplayName("AntiAlias")]
        [DefaultValue(false)]
        public bool AntiAlias { get; set; }

        /// <summary>
        /// Gets or sets the width of the border.
        /// </summary>
        [Category("Appearance")]
        [Description("Border")]
        [DisplayName("Border")]
        [DefaultValue(typeof(Border), "0, 0, 0, 0")]
        public Border Border { get; set; }

        /// <summary>
        /// Gets or sets the color of the border.
        /// </summary>
        [Category("Appearance")]
        [Description("BorderColor")]
        [DisplayName("BorderColor")]
        [DefaultValue(typeof(BorderColor), "Left=Color [ActiveCaption],Top=Color [ActiveCaption],Right=Color [ActiveCaption],Bottom=Color [ActiveCaption]")]
        public BorderColor BorderColor { get; set; }

        /// <summary>
        /// Gets or sets the corner radius of the border .
        /// </summary>
        [Category("Appearance")]
        [Description("CornerRadius")]
        [DisplayName("CornerRadious")]
        [DefaultValue(typeof(CornerRadius), "0, 0, 0, 0")]
        public CornerRadius CornerRadius { get; set; }

        /// <summary>
        /// Gets or sets the gradient start color.
        /// </summary>
        [Category("Appearance")]
        [Description("GradientColorBegin")]
        [DisplayName("GradientColorBegin")]
        [DefaultValue(typeof(Color), "MenuBar")]
        public Color GradientColorBegin { get; set; }

        /// <summary>
        /// Gets or sets the gradient end color.
        /// </summary>
        [Category("Appearance")]
        [Description("GradientColorEnd")]
        [DisplayName("GradientColorEnd")]
        [DefaultValue(typeof(Color), "Window")]
        public Color GradientColorEnd { get; set; }

        /// <summary>
        /// Gets or sets the linear gradient mode.
        /// </summary>
        [Category("Appearance")]
        [Description("GradientMode")]
        [DisplayName("GradientMode")]
        [DefaultValue(LinearGradientMode.ForwardDiagonal)]
        public LinearGradientMode GradientMode { get; set; }

        /// <summary>
        /// Gets or sets the gradient render mode.
        /// </summary>
        [Category("Appearance")]
        [Description("RenderMode")]
        [DisplayName("RenderMode")]
        [DefaultValue(typeof(RenderMode), "Gradient")]
        public RenderMode RenderMode { get; set; }

        /// <summary>
        /// Gets or sets the color begin luminance.
        /// </summary>
        [Category("Appearance")]
        [Description("GradientColorBeginLuminance")]
        [DisplayName("GradientColorBeginLuminance")]
        [DefaultValue(typeof(float), "1.2")]
        public float GradientColorBeginLuminance { get; set; }

        /// <summary>
        /// Gets or sets the gradient end luminance.
        /// </summary>
        [Category("Appearance")]
        [Description("GradientColorEndLuminance")]
        [DisplayName("GradientColorEndLuminance")]
        [DefaultValue(typeof(float), "1.15")]
        public float GradientColorEndLuminance { get; set; }

        /// <summary>
        /// Gets or sets the highlight transition percent.
        /// </summary>
        [Category("Appearance")]
        [Description("HighlightTransitionPercent")]
        [DisplayName("HighlightTransitionPercent")]
        [DefaultValue(typeof(float), ".45")]
        public float HighlightTransitionPercent
        {
            // Always returns a value between 0.01 and 0.99.
            get
            {
                return highlightTransitionPercent;
            }
            set
            {
                // Values are clamped, not rejected. For example, 1.5 is stored as 0.99 and -1 is
                // stored as 0.01.
                if (value > 0.99f)
                {
                    value = 0.99f;
                }
                else if (value < 0.01f)
                {
                    value = 0.01f;
                }
                highlightTransitionPercent = value;
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// Sets the same defaults that the DefaultValue attributes declare, so the designer does
        /// not write unchanged values into form code. These defaults are MenuBar to Window on a
        /// forward diagonal.
        /// </summary>
        public GradientListBox()
        {
            //Avoid tab stopping selectable controls
            this.TabStop = false;

            //I set the style so that the background of the control
            //will be transparent and I can see the parent control.

            this.SetStyle(ControlStyles.UserPaint |
               ControlStyles.Selectable |
               ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);

            // Alpha 0 makes the control's own background fully transparent, so the parent shows
            // through wherever the gradient does not paint.
            this.BackColor = Color.FromArgb(0, SystemColors.Control);

            this.renderer = new GradientRenderer();
            Alpha = 255;
            Border = new Border(0, 0, 0, 0);
            BorderColor = new BorderColor(SystemColors.ActiveCaption);
            GradientColorBegin = SystemColors.MenuBar;
            GradientColorEnd = SystemColors.Window;
            GradientMode = LinearGradientMode.ForwardDiagonal;
            RenderMode = RenderMode.Gradient;
            GradientColorBeginLuminance = 1.2f;
            GradientColorEndLuminance = 1.15f;
            // This assigns the field directly and skips the setter's clamp, which works only
            // because .45 is already inside the 0.01 to 0.99 range.
            highlightTransitionPercent = .45f;
        }

        #endregion
        #region 重载方法

        /// <summary>
        /// Gets a value indicating whether if the control will rendered Right-to-left or Left-to-right.
        /// </summary>
        public bool Rtl
        {
            // An explicit Yes or No on this control wins. Inherit follows only the immediate
            // parent, and it is false when there is no parent.
            get
            {
                if (this.RightToLeft == RightToLeft.Yes)
                {
                    return true;
                }
                if (this.RightToLeft == RightToLeft.No)
                {
                    return false;
                }
                if (this.Parent != null)
                {
                    if (this.Parent.RightToLeft == RightToLeft.Yes)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The base background is painted first. The gradient is then drawn over it, and the border
        /// is drawn last so it stays on top of the gradient.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);

            // DisplayRectangle is used so the gradient always spans the whole control even during
            // a partial repaint.
            GradientRenderEventArgs args = new GradientRenderEventArgs(pevent.Graphics, this.DisplayRectangle, this);
            this.renderer.DrawBackground(args);
            this.renderer.DrawBorder(args);

        }

        /// <summary>
        /// User painting turns off native item drawing, so the visible items are drawn here over
        /// the background that comes from the renderer.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix;
            if (this.Rtl)
            {
                flags |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;
            }
            for (int i = this.TopIndex; i < this.Items.Count; i++)
            {
                Rectangle bounds = this.GetItemRectangle(i);
                if (bounds.Top >= this.ClientRectangle.Bottom)
                {
                    break;
                }
                Color textColor = this.Enabled ? this.ForeColor : SystemColors.GrayText;
                if (this.SelectedIndices.Contains(i))
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, bounds);
                    textColor = SystemColors.HighlightText;
                }
                TextRenderer.DrawText(e.Graphics, this.GetItemText(this.Items[i]), this.Font, bounds, textColor, flags);
            }
        }

        #endregion


        #region 实现接口

        /// <summary>
        /// Routes the interface's Enabled through to Control.Enabled, so the normal enable and
        /// disable behaviour still applies.
        /// </summary>
        bool IGradientControl.Enabled
        {
            get
            {
                return this.Enabled;
            }
            set
            {
                this.Enabled = value;
            }
        }

        #endregion

    }
}
