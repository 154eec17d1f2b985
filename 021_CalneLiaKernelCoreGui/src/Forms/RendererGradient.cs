/*
 * Fills and outlines a rounded rectangle with GDI+ for gradient-style controls, using settings
 * carried in a GradientRenderEventArgs object. DrawBackground and DrawBorder each run a virtual
 * OnRender method and then raise an event with the same args, so handlers draw on top of the
 * default output. Both paths call AdjustColors, which computes the alpha-applied colors once and
 * stores them on the args for later calls to reuse. The outline geometry comes from
 * ComputeCornerPoints: CreateGraphicsPath joins its points into one closed path, and DrawBorders
 * strokes each side separately between the same points.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
	public class GradientRenderer : IGradientRenderer
	{
		/// <summary>
		/// The default drawing runs before RenderBackground is raised, so a handler receives args
		/// whose adjusted colors are already filled in, and anything it draws lands above the fill.
		/// </summary>
		public void DrawBackground(GradientRenderEventArgs e)
		{
			OnRenderBackground(e);
			if (RenderBackground != null)
				RenderBackground(this, e);
		}

		/// <summary>
		/// Colors must be adjusted before CreateBackBrush runs, because the brush reads only the
		/// Adjusted* properties. The path and brush are disposed here, but the Graphics is not.
		/// </summary>
		protected virtual void OnRenderBackground(GradientRenderEventArgs e)
		{
			SetGraphicsMode(e);
			using (GraphicsPath path = CreateGraphicsPath(e)) {
				AdjustColors(e);
				using (Brush brush = CreateBackBrush(e)) {
					e.Graphics.FillPath(brush, path);
				}
			}
		}

		public void DrawBorder(GradientRenderEventArgs e)
		{
			OnRenderBorder(e);
			if (RenderBorder != null)
				RenderBorder(this, e);
		}

		protected virtual void OnRenderBorder(GradientRenderEventArgs e)
		{
			// A zero overall border width means no outline is drawn at all.
			if (e.Border.All == 0)
				return;

			using (GraphicsPath path = CreateGraphicsPath(e)) {
				AdjustColors(e);
				// One pen along the whole path is used only when AdjustColors also produced a
				// single color, since both checks test ShouldSerializeAll. Otherwise each side is
				// drawn with its own width and color.
				if (AreEqualBorderProperties(e)) {
					using (Pen pen = new Pen(e.AdjustedBorderColor.All, e.Border.All)) {
						e.Graphics.DrawPath(pen, path);
					}
				} else
					DrawBorders(e);
			}
		}


		/// <summary>
		/// Raised after the default rendering, with the same args instance.
		/// </summary>
		public event EventHandler<GradientRenderEventArgs> RenderBackground;
		public event EventHandler<GradientRenderEventArgs> RenderBorder;


		/// <summary>
		/// These settings stay on the caller's Graphics after drawing. Glass mode raises
		/// interpolation and compositing quality, and the other modes leave those two settings as
		/// they found them.
		/// </summary>
		private void SetGraphicsMode(GradientRenderEventArgs e)
		{
			if (e.AntiAlias) {
				e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			} else {
				e.Graphics.TextRenderingHint = TextRenderingHint.SystemDefault;
				e.Graphics.SmoothingMode = SmoothingMode.Default;
			}
			if (e.RenderMode == RenderMode.Glass) {
				e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
				e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
			}
		}

		protected virtual void AdjustColors(GradientRenderEventArgs e)
		{
			// The adjusted colors are computed once per args object: only Color.Empty triggers the
			// work. Changing Alpha or the colors after the first draw has no effect until
			// AdjustedGradientColorBegin is reset to Color.Empty.
			if (!(e.AdjustedGradientColorBegin == Color.Empty))
				return;
			// Color.FromArgb replaces each color's alpha with e.Alpha and throws if Alpha is
			// outside 0–255.
			if (e.Enabled) {
				e.AdjustedGradientColorBegin = Color.FromArgb(e.Alpha, e.GradientColorBegin);
				e.AdjustedGradientColorEnd = Color.FromArgb(e.Alpha, e.GradientColorEnd);
				e.AdjustedBorderColor = default(BorderColor);
				// When ShouldSerializeAll is true, one color serves every side. Otherwise four
				// colors are passed in Left, Top, Right, Bottom order, whatever the local variable
				// names say.
				if (e.BorderColor.ShouldSerializeAll()) {
					e.AdjustedBorderColor = new BorderColor(Color.FromArgb(e.Alpha, e.BorderColor.All));
				} else {
					Color adjustedTopLeftColor = Color.FromArgb(e.Alpha, e.BorderColor.Left);
					Color adjustedTopColor = Color.FromArgb(e.Alpha, e.BorderColor.Top);
					Color adjustedTopRightColor = Color.FromArgb(e.Alpha, e.BorderColor.Right);
					Color adjustedBottomColor = Color.FromArgb(e.Alpha, e.BorderColor.Bottom);
					e.AdjustedBorderColor = new BorderColor(adjustedTopLeftColor, adjustedTopColor, adjustedTopRightColor, adjustedBottomColor);
				}
			} else {
				// For a disabled control, each color is converted through ExtendedColor with a
				// second argument of 0 before Alpha is applied. Here the cast to byte wraps an
				// out-of-range Alpha instead of throwing.
				ExtendedColor ec = new ExtendedColor(e.GradientColorBegin, 0d);
				ExtendedColor ec2 = new ExtendedColor(e.GradientColorEnd, 0d);
				ec.Alpha = (byte) e.Alpha;
				ec2.Alpha = (byte) e.Alpha;
				e.AdjustedGradientColorBegin = (Color) ec;
				e.AdjustedGradientColorEnd = (Color) ec2;
				e.AdjustedBorderColor = default(BorderColor);
				if (e.BorderColor.ShouldSerializeAll()) {
					ec = new ExtendedColor(e.BorderColor.All, 0d);
					ec.Alpha = (byte) e.Alpha;
					e.AdjustedBorderColor = new BorderColor((Color) ec);
				} else {
					ec = new ExtendedColor(e.BorderColor.Left, 0d);
					ec.Alpha = (byte) e.Alpha;
					ExtendedColor ec3 = new ExtendedColor(e.BorderColor.Top, 0d);
					ec3.Alpha = (byte) e.Alpha;
					ExtendedColor ec4 = new ExtendedColor(e.BorderColor.Right, 0d);
					ec4.Alpha = (byte) e.Alpha;
					ExtendedColor ec5 = new ExtendedColor(e.BorderColor.Bottom, 0d);
					ec5.Alpha = (byte) e.Alpha;
					e.AdjustedBorderColor = new BorderColor((Color) ec, (Color) ec3, (Color) ec4, (Color) ec5);
				}
			}
		}

		private Brush CreateBackBrush(GradientRenderEventArgs e)
		{
			Brush result = null;
			// Glass builds a four-stop blend. The two luminance-adjusted stops come out fully
			// opaque, because GetColorLuminanceAdjusted builds them with the three-argument
			// FromArgb. The last stop starts from the unadjusted GradientColorBegin.
			if (e.RenderMode == RenderMode.Glass) {
				Color[] colors = new Color[4] {
					e.AdjustedGradientColorEnd,
					GetColorLuminanceAdjusted(e.AdjustedGradientColorBegin, e.GradientColorEndLuminance),
					e.AdjustedGradientColorBegin,
					GetColorLuminanceAdjusted(e.GradientColorBegin, e.GradientColorBeginLuminance)
				};
				// Repeating the transition position gives a hard edge instead of a blend. With
				// 0.45, the first 45% runs from AdjustedGradientColorEnd to a brightened
				// AdjustedGradientColorBegin, then jumps to AdjustedGradientColorBegin and runs to
				// the brightened GradientColorBegin.
				float[] positions = new float[4] {
					0f,
					e.HighlightTransitionPercent,
					e.HighlightTransitionPercent,
					1f
				};
				ColorBlend blend = new ColorBlend();
				blend.Colors = colors;
				blend.Positions = positions;
				// The Transparent endpoints are placeholders, because setting InterpolationColors
				// replaces the brush's two-color gradient.
				result = new LinearGradientBrush(e.ClipRectangle, Color.Transparent, Color.Transparent, e.GradientMode);
				((LinearGradientBrush) result).InterpolationColors = blend;
			} else if (e.RenderMode == RenderMode.Gradient) {
				// Only a right-to-left horizontal gradient starts at the Begin color. Every other
				// case runs from End to Begin.
				if (e.RightToLeft && e.GradientMode == LinearGradientMode.Horizontal)
					result = new LinearGradientBrush(e.ClipRectangle, e.AdjustedGradientColorBegin, e.AdjustedGradientColorEnd, e.GradientMode);
				else
					result = new LinearGradientBrush(e.ClipRectangle, e.AdjustedGradientColorEnd, e.AdjustedGradientColorBegin, e.GradientMode);
			} else
				result = new SolidBrush(e.AdjustedGradientColorBegin);
			return result;
		}

		private GraphicsPath CreateGraphicsPath(GradientRenderEventArgs e)
		{
			GraphicsPath result = new GraphicsPath();
			result.StartFigure();
			// Rectangle.Right and Bottom lie one past the last pixel. A right or bottom border of
			// exactly 1 therefore pulls those edges in by one pixel. The same rule is repeated in
			// DrawBorders and ComputeCornerPoints and must stay in step with them.
			int padding = 0;
			if (e.Border.Right == 1 || e.Border.Bottom == 1)
				padding = 1;
			// The eight points are read in clockwise order: each corner has a begin point and an
			// end point, which coincide when that corner's radius is zero.
			PointF[] corners = ComputeCornerPoints(e);
			PointF topLeftBegin = corners[0];
			PointF topLeftEnd = corners[1];
			PointF topRightBegin = corners[2];
			PointF topRightEnd = corners[3];
			PointF rightBottomBegin = corners[4];
			PointF rightBottomEnd = corners[5];
			PointF bottomLeftBegin = corners[6];
			PointF bottomLeftEnd = corners[7];
			// Each arc's bounding square has a side of twice the radius. Its start angle picks the
			// quadrant: 180 for top-left, 270 for top-right, 0 for bottom-right and 90 for
			// bottom-left, each sweeping 90 degrees.
			if (e.CornerRadius.TopLeft > 0)
				result.AddArc(e.ClipRectangle.Left, e.ClipRectangle.Top, e.CornerRadius.TopLeft * 2, e.CornerRadius.TopLeft * 2, 180, 90);
			if (e.CornerRadius.TopRight > 0) {
				result.AddLine(topLeftEnd, topRightBegin);
				result.AddArc(e.ClipRectangle.Right - padding - e.CornerRadius.TopRight * 2, e.ClipRectangle.Top, e.CornerRadius.TopRight * 2, e.CornerRadius.TopRight * 2, 270, 90);
			} else
				result.AddLine(topLeftEnd, topRightBegin);
			if (e.CornerRadius.BottomRight > 0) {
				result.AddLine(topRightEnd, rightBottomBegin);
				result.AddArc(e.ClipRectangle.Right - padding - e.CornerRadius.BottomRight * 2, e.ClipRectangle.Bottom - padding - e.CornerRadius.BottomRight * 2, e.CornerRadius.BottomRight * 2, e.CornerRadius.BottomRight * 2, 0, 90);
			} else
				result.AddLine(topRightEnd, rightBottomBegin);
			if (e.CornerRadius.BottomLeft > 0) {
				result.AddLine(rightBottomEnd, bottomLeftBegin);
				result.AddArc(e.ClipRectangle.Left, e.ClipRectangle.Bottom - padding - e.CornerRadius.BottomLeft * 2, e.CornerRadius.BottomLeft * 2, e.CornerRadius.BottomLeft * 2, 90, 90);
			} else
				result.AddLine(rightBottomEnd, bottomLeftBegin);
			// This closes the left edge. CloseAllFigures then joins the last point back to the
			// first, so the path can be filled.
			result.AddLine(bottomLeftEnd, topLeftBegin);
			result.CloseAllFigures();
			return result;
		}

		private Color GetColorLuminanceAdjusted(Color baseColor, double luminance)
		{
			Color result = ExtendedColor.HslToRgb(baseColor.GetHue() / 360f, baseColor.GetSaturation(), baseColor.GetBrightness());
			// After the HSL round trip, each channel is scaled and capped at 255. For example,
			// R=200 at 1.2 gives 240, while R=220 gives 264, which is capped to 255; the cast
			// truncates fractions. Only the upper bound is capped, so a negative luminance gives
			// negative channels, which Color.FromArgb rejects.
			double red = result.R * luminance;
			double green = result.G * luminance;
			double blue = result.B * luminance;
			if (red > 255.0) red = 255.0;
			if (green > 255.0) green = 255.0;
			if (blue > 255.0) blue = 255.0;
			return Color.FromArgb((int) red, (int) green, (int) blue);
		}

		/// <summary>
		/// Returns true for a non-negative overall width that is either zero or paired with a
		/// single border color. A negative All always leads to drawing each side separately.
		/// </summary>
		private bool AreEqualBorderProperties(GradientRenderEventArgs e)
		{
			if (e.Border.All > -1) {
				if (e.Border.All == 0) return true;
				if (e.BorderColor.ShouldSerializeAll()) return true;
			}
			return false;
		}

		private void DrawBorders(GradientRenderEventArgs e)
		{
			int padding = 0;
			if (e.Border.Right == 1 || e.Border.Bottom == 1)
				padding = 1;
			PointF[] corners = ComputeCornerPoints(e);
			PointF topLeftBegin = corners[0];
			PointF topLeftEnd = corners[1];
			PointF topRightBegin = corners[2];
			PointF topRightEnd = corners[3];
			PointF rightBottomBegin = corners[4];
			PointF rightBottomEnd = corners[5];
			PointF bottomLeftBegin = corners[6];
			PointF bottomLeftEnd = corners[7];
			// The top stroke covers the top-left arc, the straight edge and the top-right arc. The
			// bottom stroke does the same for its two corners, so the right and left strokes only
			// span the straight parts between the arcs.
			if (e.Border.Top > 0) {
				// A width of exactly 1 is passed to the Pen constructor as -1; wider borders use
				// their own width.
				int penWidth = -1;
				if (e.Border.Top > 1)
					penWidth = e.Border.Top;
				using (Pen pen = new Pen(e.AdjustedBorderColor.Top, penWidth)) {
					pen.Alignment = PenAlignment.Inset;
					if (e.CornerRadius.TopLeft > 0)
						e.Graphics.DrawArc(pen, e.ClipRectangle.Left, e.ClipRectangle.Top, e.CornerRadius.TopLeft * 2, e.CornerRadius.TopLeft * 2, 180, 90);
					e.Graphics.DrawLine(pen, topLeftEnd, topRightBegin);
					if (e.CornerRadius.TopRight > 0)
						e.Graphics.DrawArc(pen, e.ClipRectangle.Right - padding - e.CornerRadius.TopRight * 2, e.ClipRectangle.Top, e.CornerRadius.TopRight * 2, e.CornerRadius.TopRight * 2, 270, 90);
				}
			}
			if (e.Border.Bottom > 0) {
				int penWidth = -1;
				if (e.Border.Bottom > 1)
					penWidth = e.Border.Bottom;
				using (Pen pen = new Pen(e.AdjustedBorderColor.Bottom, penWidth)) {
					pen.Alignment = PenAlignment.Outset;
					if (e.CornerRadius.BottomRight > 0)
						e.Graphics.DrawArc(pen, e.ClipRectangle.Right - padding - e.CornerRadius.BottomRight * 2, e.ClipRectangle.Bottom - padding - e.CornerRadius.BottomRight * 2, e.CornerRadius.BottomRight * 2, e.CornerRadius.BottomRight * 2, 0, 90);
					e.Graphics.DrawLine(pen, rightBottomEnd, bottomLeftBegin);
					if (e.CornerRadius.BottomLeft > 0)
						e.Graphics.DrawArc(pen, e.ClipRectangle.Left, e.ClipRectangle.Bottom - padding - e.CornerRadius.BottomLeft * 2, e.CornerRadius.BottomLeft * 2, e.CornerRadius.BottomLeft * 2, 90, 90);
				}
			}
			if (e.Border.Right > 0) {
				int penWidth = -1;
				if (e.Border.Right > 1)
					penWidth = e.Border.Right;
				using (Pen pen = new Pen(e.AdjustedBorderColor.Right, penWidth)) {
					pen.Alignment = PenAlignment.Left;
					e.Graphics.DrawLine(pen, topRightEnd, rightBottomBegin);
				}
			}
			if (e.Border.Left > 0) {
				int penWidth = -1;
				if (e.Border.Left > 1)
					penWidth = e.Border.Left;
				using (Pen pen = new Pen(e.AdjustedBorderColor.Left, penWidth)) {
					pen.Alignment = PenAlignment.Right;
					e.Graphics.DrawLine(pen, bottomLeftEnd, topLeftBegin);
				}
			}
		}

		/// <summary>
		/// Example: a ClipRectangle of (0,0,100,40) with Border.Right 1 and a top-right radius of 5
		/// gives topRightBegin (94,0) and topRightEnd (99,5). These match the ends of the arc whose
		/// square starts at x=89 with side 10.
		/// </summary>
		private PointF[] ComputeCornerPoints(GradientRenderEventArgs e)
		{
			int padding = 0;
			if (e.Border.Right == 1 || e.Border.Bottom == 1)
				padding = 1;
			PointF topLeftBegin = new PointF();
			PointF topLeftEnd = new PointF();
			PointF topRightBegin = new PointF();
			PointF topRightEnd = new PointF();
			PointF rightBottomBegin = new PointF();
			PointF rightBottomEnd = new PointF();
			PointF bottomLeftBegin = new PointF();
			PointF bottomLeftEnd = new PointF();
			if (e.CornerRadius.TopLeft > 0) {
				topLeftBegin.X = e.ClipRectangle.Left;
				topLeftBegin.Y = e.ClipRectangle.Top + e.CornerRadius.TopLeft;
				topLeftEnd.X = e.ClipRectangle.Left + e.CornerRadius.TopLeft;
				topLeftEnd.Y = e.ClipRectangle.Top;
			} else {
				topLeftBegin.X = e.ClipRectangle.Left;
				topLeftBegin.Y = e.ClipRectangle.Top;
				topLeftEnd.X = e.ClipRectangle.Left;
				topLeftEnd.Y = e.ClipRectangle.Top;
			}
			if (e.CornerRadius.TopRight > 0) {
				topRightBegin.X = e.ClipRectangle.Right - (e.CornerRadius.TopRight + padding);
				topRightBegin.Y = e.ClipRectangle.Top;
				topRightEnd.X = e.ClipRectangle.Right - padding;
				topRightEnd.Y = e.ClipRectangle.Top + e.CornerRadius.TopRight;
			} else {
				topRightBegin.X = e.ClipRectangle.Right - padding;
				topRightBegin.Y = e.ClipRectangle.Top;
				topRightEnd.X = e.ClipRectangle.Right - padding;
				topRightEnd.Y = e.ClipRectangle.Top;
			}
			if (e.CornerRadius.BottomRight > 0) {
				rightBottomBegin.X = e.ClipRectangle.Right - padding;
				rightBottomBegin.Y = e.ClipRectangle.Bottom - padding - e.CornerRadius.BottomRight;
				rightBottomEnd.X = e.ClipRectangle.Right - padding - e.CornerRadius.BottomRight;
				rightBottomEnd.Y = e.ClipRectangle.Bottom - padding;
			} else {
				rightBottomBegin.Y = e.ClipRectangle.Bottom - padding;
				rightBottomBegin.X = e.ClipRectangle.Right - padding;
				rightBottomEnd.Y = e.ClipRectangle.Bottom - padding;
				rightBottomEnd.X = e.ClipRectangle.Right - padding;
			}
			if (e.CornerRadius.BottomLeft > 0) {
				bottomLeftBegin.X = e.ClipRectangle.Left + e.CornerRadius.BottomLeft;
				bottomLeftBegin.Y = e.ClipRectangle.Bottom - padding;
				bottomLeftEnd.X = e.ClipRectangle.Left;
				bottomLeftEnd.Y = e.ClipRectangle.Bottom - padding - e.CornerRadius.BottomLeft;
			} else {
				bottomLeftBegin.Y = e.ClipRectangle.Bottom - padding;
				bottomLeftBegin.X = e.ClipRectangle.Left;
				bottomLeftEnd.Y = e.ClipRectangle.Bottom - padding;
				bottomLeftEnd.X = e.ClipRectangle.Left;
			}
			return new PointF[] { topLeftBegin, topLeftEnd, topRightBegin, topRightEnd, rightBottomBegin, rightBottomEnd, bottomLeftBegin, bottomLeftEnd };
		}
	}

	public class GradientLabelRenderEventArgs : GradientRenderEventArgs
	{
		public GradientLabelRenderEventArgs(Graphics graphics, Rectangle rectangle) : base(graphics, rectangle)
		{
			// Text starts empty and a fresh StringFormat is created, so drawing code never meets
			// null for either.
			Text = string.Empty;
			TextFormat = new StringFormat();
		}

		/// <summary>
		/// Text is first set empty, then overwritten with the control's Text. The base constructor
		/// has already copied the shared gradient settings.
		/// </summary>
		public GradientLabelRenderEventArgs(Graphics graphics, Rectangle rectangle, IGradientLabelControl control) : base(graphics, rectangle, control)
		{
			Text = string.Empty;
			TextFormat = new StringFormat();
			ImageAlign = control.ImageAlign;
			Text = control.Text;
			Image = control.Image;
			TextAlign = control.TextAlign;
			Font = control.Font;
			ForeColor = control.ForeColor;
			Padding = control.Padding;
		}

		public string Text { get; set; }
		public ContentAlignment TextAlign { get; set; }
		public StringFormat TextFormat { get; set; }
		public Font Font { get; set; }
		public Color ForeColor { get; set; }
		public Image Image { get; set; }
		public ContentAlignment ImageAlign { get; set; }
		public Padding Padding { get; set; }
	}

	public class GradientRenderEventArgs : EventArgs, IDisposable
	{
		private float highlightTransitionPercent;
		/// <summary>
		/// The adjusted colors start as Empty, which tells AdjustColors to compute them on first
		/// use. The luminance factors above 1 brighten the glass stops, and 0.45 places the glass
		/// edge just before the middle.
		/// </summary>
		public GradientRenderEventArgs(Graphics graphics, Rectangle rectangle)
		{
			Graphics = graphics;
			ClipRectangle = rectangle;
			AdjustedGradientColorBegin = Color.Empty;
			AdjustedGradientColorEnd = Color.Empty;
			AdjustedBorderColor = BorderColor.Empty;
			GradientColorBeginLuminance = 1.2f;
			GradientColorEndLuminance = 1.15f;
			highlightTransitionPercent = 0.45f;
		}

		/// <summary>
		/// Snapshots the control's settings. Later changes to the control do not reach an existing
		/// args object.
		/// </summary>
		public GradientRenderEventArgs(Graphics graphics, Rectangle rectangle, IGradientControl control) : this(graphics, rectangle)
		{
			Alpha = control.Alpha;
			AntiAlias = control.AntiAlias;
			Border = control.Border;
			BorderColor = control.BorderColor;
			CornerRadius = control.CornerRadius;
			GradientColorBegin = control.GradientColorBegin;
			GradientColorEnd = control.GradientColorEnd;
			GradientMode = control.GradientMode;
			RenderMode = control.RenderMode;
			RightToLeft = control.Rtl;
			Enabled = control.Enabled;
			GradientColorBeginLuminance = control.GradientColorBeginLuminance;
			GradientColorEndLuminance = control.GradientColorEndLuminance;
			highlightTransitionPercent = control.HighlightTransitionPercent;
		}

		public Graphics Graphics { get; private set; }
		public Rectangle ClipRectangle { get; private set; }

		public int Alpha { get; set; }
		public bool AntiAlias { get; set; }
		public Border Border { get; set; }
		public BorderColor BorderColor { get; set; }
		public CornerRadius CornerRadius { get; set; }
		public Color GradientColorBegin { get; set; }
		public Color GradientColorEnd { get; set; }
		public LinearGradientMode GradientMode { get; set; }
		public RenderMode RenderMode { get; set; }
		public bool RightToLeft { get; set; }

		public bool Enabled { get; set; }
		public float GradientColorBeginLuminance { get; set; }
		public float GradientColorEndLuminance { get; set; }
		/// <summary>
		/// The value is clamped to [0.01, 0.99], keeping the glass edge strictly between the
		/// blend's fixed 0 and 1 stops. Only values set through this property are clamped; the
		/// constructors assign the backing field directly.
		/// </summary>
		public float HighlightTransitionPercent {
			get { return highlightTransitionPercent; }
			set {
				if (value > 0.99f) value = 0.99f;
				else if (value < 0.01f) value = 0.01f;
				highlightTransitionPercent = value;
			}
		}
	
		/// <summary>
		/// These hold the cache that AdjustColors writes and that the brush and pens read.
		/// </summary>
		internal Color AdjustedGradientColorBegin { get; set; }
		internal Color AdjustedGradientColorEnd { get; set; }
		internal BorderColor AdjustedBorderColor { get; set; }


		/// <summary>
		/// The Graphics is not disposed, only dropped from this object, so the caller keeps
		/// ownership of it.
		/// </summary>
		public virtual void Dispose()
		{
			this.Graphics = null;
			this.ClipRectangle = Rectangle.Empty;
		}
	}
}
