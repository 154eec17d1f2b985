/*
 * Static drawing, measuring, font and control-tree helpers used by the widgets, plus a small
 * linear mapping type. Text passed to the measuring and drawing calls first goes through ToOs,
 * which turns lone carriage returns into CR-LF pairs. Most GDI+ string drawing here uses the
 * shared TextFormat, so single-line output with an ellipsis is the usual result. Rounded
 * rectangles fall back to capsules, and capsules to circles, as the radius or aspect requires.
 * Other methods walk parent or child chains, wrap Win32 timer and message calls keyed by WNEvents
 * values, and route Properties access to whichever widget interface a control implements.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using CalneLia.Kernel.InteropServices;

namespace CalneLia.Kernel.Core.Gui.Widgets {
	public class GuiHelper {
        /// <summary>
        /// Shared single-line format in which NoWrap keeps text on one line and EllipsisCharacter
        /// trims overflow with an ellipsis. The static constructor builds it before any GuiHelper
        /// member runs, and the Rectangle-only and Point-only DrawString overloads pass this
        /// instance.
        /// </summary>
        public static StringFormat TextFormat { get; private set; }
        static GuiHelper() {
            TextFormat = new StringFormat(StringFormat.GenericDefault);
            TextFormat.Trimming = StringTrimming.EllipsisCharacter;
            TextFormat.FormatFlags = StringFormatFlags.NoWrap;
        }

        /// <summary>
        /// Builds a closed path of four quarter arcs, one per corner, and GraphicsPath adds the
        /// straight edges between consecutive arcs. Example: baseRect (0,0,100,50) with radius 10
        /// gives diameter 20 and arc boxes at (0,0), (80,0), (80,30) and (0,30).
        /// </summary>
        public static GraphicsPath GetRoundedRect(RectangleF baseRect, float radius) {

            // if corner radius is less than or equal to zero, 
            // return the original rectangle 
            if(radius <= 0.0F) {
                GraphicsPath mPath = new GraphicsPath();
                mPath.AddRectangle(baseRect);
                mPath.CloseFigure();
                return mPath;
            }

            // if the corner radius is greater than or equal to 
            // half the width, or height (whichever is shorter) 
            // then return a capsule instead of a lozenge 
            if(radius >= (Math.Min(baseRect.Width, baseRect.Height)) / 2.0) {
                // Example: for a 100 by 50 rectangle any radius of 25 or more ends here, because
                // two corner arcs of that size would meet or overlap along the short side.
                return GetCapsule(baseRect);
            }
            // create the arc for the rectangle sides and declare 
            // a graphics path object for the drawing 
            float diameter = radius * 2.0F;
            SizeF sizeF = new SizeF(diameter, diameter);
            RectangleF arc = new RectangleF(baseRect.Location, sizeF);
            GraphicsPath path = new GraphicsPath();
            // top left arc 
            path.AddArc(arc, 180, 90);

            // top right arc 
            arc.X = baseRect.Right - diameter;
            path.AddArc(arc, 270, 90);

            // bottom right arc 
            arc.Y = baseRect.Bottom - diameter;
            path.AddArc(arc, 0, 90);

            // bottom left arc
            arc.X = baseRect.Left;
            path.AddArc(arc, 90, 90);
            // Joins the last arc back to the first, which supplies the left edge.
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Builds two half-circles on the short sides, joined by straight edges along the long
        /// sides; a square gives a circle. Example: a 100 by 40 rectangle gives diameter 40, a left
        /// arc starting at 90 degrees in box (0,0,40,40), and a right arc starting at 270 degrees
        /// in box (60,0,40,40), each sweeping 180 degrees.
        /// </summary>
        public static GraphicsPath GetCapsule(RectangleF baseRect) {
            RectangleF arc;
            float diameter;
            GraphicsPath path = new GraphicsPath();
            try {
                if(baseRect.Width > baseRect.Height) {
                    // return horizontal capsule 
                    diameter = baseRect.Height;
                    SizeF sizeF = new SizeF(diameter, diameter);
                    arc = new RectangleF(baseRect.Location, sizeF);
                    path.AddArc(arc, 90, 180);
                    arc.X = baseRect.Right - diameter;
                    path.AddArc(arc, 270, 180);
                }
                else if(baseRect.Width < baseRect.Height) {
                    // return vertical capsule 
                    diameter = baseRect.Width;
                    SizeF sizeF = new SizeF(diameter, diameter);
                    arc = new RectangleF(baseRect.Location, sizeF);
                    // Vertical case: the top half-circle starts at 180 degrees and the bottom one,
                    // in the box moved to Bottom - diameter, starts at 0 degrees.
                    path.AddArc(arc, 180, 180);
                    arc.Y = baseRect.Bottom - diameter;
                    path.AddArc(arc, 0, 180);
                }
                else {
                    // return circle 
                    path.AddEllipse(baseRect);
                }
            }
            catch(Exception) {
                // If adding an arc throws, an ellipse over the whole rectangle is added to the
                // same path and the exception is not passed on. The finally block closes the
                // figure in both cases.
                path.AddEllipse(baseRect);
            }
            finally {
                path.CloseFigure();
            }
            return path;
        }	// GetCapsule 

        /// <summary>
        /// Both points are absolute corners. FromLTRB takes width as right minus left, so a
        /// bottomRight that lies left of or above topLeft gives a negative size.
        /// </summary>
        public static Rectangle PointCorner(Point topLeft, Point bottomRight) {
            return Rectangle.FromLTRB(topLeft.X, topLeft.Y, bottomRight.X, bottomRight.Y);
        }

        /// <summary>
        /// The second point is a size offset from topLeft, not a corner. Example: (10,20) and
        /// (30,5) give Left 10, Top 20, Right 40 and Bottom 25.
        /// </summary>
        public static Rectangle PointExtent(Point topLeft, Point point) {
            return Rectangle.FromLTRB(topLeft.X, topLeft.Y, topLeft.X + point.X, topLeft.Y + point.Y);
        }

        /// <summary>
        /// Returns the measured width and height packed into a Point's X and Y, the same
        /// width/height-as-Point form that PointExtent accepts.
        /// </summary>
        public static Point StringExtent(Font font, String text) {
            return new Point(TextRenderer.MeasureText(ToOs(text), font));
        }
        /// <summary>
        /// Same measurement with the width capped. Example: a 180-pixel string with width 120 gives
        /// (120, height). The height is not measured again for the narrower width.
        /// </summary>
        public static Point StringExtent(Font font, String text, int width) {
            Size sz = TextRenderer.MeasureText(ToOs(text), font);
            return new Point(Math.Min(sz.Width, width), sz.Height);
        }
        /// <summary>
        /// Loads an embedded bitmap named "LanvaFen.&lt;name&gt;.bmp"; a missing resource gives a
        /// null stream, and Image.FromStream then throws.
        /// </summary>
        public static Image GetResourceFromName(String name) {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            String resName = String.Format("LanvaFen.{0}.bmp", name);
            Image img = Image.FromStream(myAssembly.GetManifestResourceStream(resName));
            return img;
        }

        /// <summary>
        /// The size is taken in pixels (GraphicsUnit.Pixel), not points.
        /// </summary>
        public static Font CreateFont(String name, int size) {
            return new Font(name, size, FontStyle.Regular, GraphicsUnit.Pixel);
        }

        public static Font CreateFont(String name, int size, bool bold, bool italic) {
            // Style flags are OR-ed together, so bold and italic both set give Bold | Italic.
            FontStyle style = FontStyle.Regular;
            if(bold)
                style |= FontStyle.Bold;
            if(italic)
                style |= FontStyle.Italic;
            return new Font(name, size, style, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Draws the image at its own size, centered in bounds; it is not scaled, so a larger image
        /// extends past bounds. Example: bounds (0,0,100,60) and a 20 by 10 image give center
        /// (50,30) and top-left (40,25), and integer division drops half pixels. PageUnit is set to
        /// Pixel on the caller's Graphics and stays that way after the call.
        /// </summary>
        public static void DrawImage(Graphics graphics, Image image, Rectangle bounds) {
            graphics.PageUnit = GraphicsUnit.Pixel;
            Point center = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
            Point loc = new Point(center.X - (image.Width/2), center.Y - (image.Height / 2));
            graphics.DrawImage(image, loc.X, loc.Y, image.Width, image.Height);
        }
        /// <summary>
        /// Lays the text out inside bounds with TextFormat, so it stays on one line and is trimmed
        /// with an ellipsis. A new brush is created and disposed on each call.
        /// </summary>
        public static void DrawString(Graphics graphics, String text, Font font, Color color, Rectangle bounds) {
            using (Brush br = new SolidBrush(color)) {
                graphics.DrawString(ToOs(text), font, br, bounds, GuiHelper.TextFormat);
            }
        }

        public static void DrawString(Graphics graphics, string text, Font font, Color color, Point location) {
            using(Brush br = new SolidBrush(color)) {
                graphics.DrawString(ToOs(text), font, br, location, GuiHelper.TextFormat);
            }
        }

        /// <summary>
        /// Uses GDI TextRenderer with a white background fill behind the text, instead of GDI+
        /// DrawString and TextFormat.
        /// </summary>
        public static void DrawStringWithContrast(Graphics graphics, string text, Font font, Color color, Point location) {
            TextRenderer.DrawText(graphics, ToOs(text), font, location, color, Color.White);
        }

        /// <summary>
        /// Unlike the other overloads, lays text out in bounds with
        /// StringFormat.GenericTypographic. The text can therefore wrap and is not trimmed with an
        /// ellipsis.
        /// </summary>
        public static void DrawString(Graphics graphics, String text, Font font, Color color, Point location, Rectangle bounds) {
            using(Brush br = new SolidBrush(color)) {
                graphics.DrawString(ToOs(text), font, br, bounds, StringFormat.GenericTypographic);
            }
        }

        /// <summary>
        /// points must hold only boxed Point values, because ToArray(typeof(Point)) throws
        /// InvalidCastException for any other element.
        /// </summary>
        public static void FillPolygon(Graphics graphics, ArrayList points, Color color) {
            using(Brush brush = new SolidBrush(color)) {
                graphics.FillPolygon(brush, (Point[]) points.ToArray(typeof(Point)));
            }
        }

        /// <summary>
        /// Appends '\n' after every '\r' that is not already followed by one, and leaves existing
        /// CR-LF pairs as they are. Example: "a\rb\r\n" becomes "a\r\nb\r\n", and a lone '\r' at
        /// the end also gains '\n'. A null str throws on str.Length.
        /// </summary>
        public static String ToOs(String str) {
            StringBuilder result = new StringBuilder();
            int len = str.Length;
            for(int i = 0; i < len; ++i) {
                char currChar = str[i];
                result.Append(currChar);
                if(currChar == '\r') {
                    // i == len - 1 is tested first so that str[i + 1] is never read past the end
                    // of the string.
                    if(i == len - 1 || str[i + 1] != '\n') {
                        result.Append('\n');
                    }
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Maps Environment.NewLine back to a single '\r', which reverses ToOs where NewLine is
        /// CR-LF. Lone '\n' characters are kept.
        /// </summary>
        public static String FromOs(String str) {
            return str.Replace(Environment.NewLine, "\r");
        }

        public static void AddChild(Control control, IWidgetControl w) {
            control.Controls.Add((Control) w);
        }

        public void RemoveChild(Control control, IWidgetControl w) {
            control.Controls.Remove((Control) w);
        }

        /// <summary>
        /// Depth-first search. It tests the control itself, then each child in Controls order, and
        /// goes through a child's whole subtree before moving to the next sibling. The first match
        /// is returned, and null comes back for a null root or when nothing matches.
        /// </summary>
        public static Control WidgetNamed(Control control, String name) {
            if(control == null) {
                return null;
            }
            if(control.Name.Equals(name)) {
                return control;
            }
            foreach(Control child in control.Controls) {
                if(child.Name.Equals(name)) {
                    return child;
                }
                else {
                    if(child.Controls != null && child.Controls.Count > 0) {
                        Control c = WidgetNamed(child, name);
                        if(c != null)
                            return c;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Walks up the Parent chain, starting with control itself. Returns the first Form found,
        /// or null when control is null or the chain ends without a Form.
        /// </summary>
        public static Form FindWindow(Control control) {
            Control parent = control;
            while(parent != null) {
                if(parent is Form) {
                    break;
                }
                parent = parent.Parent;
            }
            return parent as Form;
        }
        
        /// <summary>
        /// True for key values in the inclusive ranges 33 to 47 and 112 to 145. Example: 40 gives
        /// true and 48 gives false.
        /// </summary>
        public static bool IsExtendedKey(int key) {
            return (((key >= 33) && (key <= 47)) || ((key >= 112) && (key <= 145)));
        }

        /// <summary>
        /// Values above 4096 count as offset keys, and AsCharacterKey2 subtracts that offset, so
        /// 4161 gives 65. 4096 itself is not counted.
        /// </summary>
        public static bool IsExtendedKey2(int key) {
            return (key > 4096);
        }

        public static int AsCharacterKey2(int key) {
            return (key - 4096);
        }

        public static void SendMessage(IntPtr handle, int msg, IntPtr wParam, IntPtr lParam) {
            CalneLia.Kernel.InteropServices.Win32.SendMessage(handle, msg, wParam, lParam);
        }

        /// <summary>
        /// Looks up a public instance method named ExecuteCallbackNumber on the control's runtime
        /// type, ignoring case, and calls it with ev as the only argument. Controls without such a
        /// method are skipped silently. An exception thrown inside the callback reaches the caller
        /// wrapped in TargetInvocationException.
        /// </summary>
        public static void ExecuteCallbackNumber(Control w, WNEvents ev) {
            MethodInfo m = w.GetType().GetMethod("ExecuteCallbackNumber", BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.IgnoreCase);
            if(m != null)
                m.Invoke(w, new object[]{ev});
        }

        /// <summary>
        /// The WNEvents value is also the timer id on the control's window, so StopTimer must get
        /// the same ev to cancel the timer. Reading c.Handle creates the window handle if it does
        /// not exist yet.
        /// </summary>
        public static void SetTimer(Control c, WNEvents ev, int delay) {
            CalneLia.Kernel.InteropServices.Win32.SetTimer(c.Handle, (int) ev, delay, IntPtr.Zero);
        }

        public static void StopTimer(Control c, WNEvents ev) {
            CalneLia.Kernel.InteropServices.Win32.KillTimer(c.Handle, (int) ev);
        }

        /// <summary>
        /// IWidgetControl is checked before IWindow, and a control that implements neither is
        /// ignored.
        /// </summary>
        public static void SetProperty(Control c, String p, Object val) {
            if(c is IWidgetControl) {
                ((IWidgetControl) c).Properties[p] = val;
            }
            else if(c is IWindow) {
                ((IWindow) c).Properties[p] = val;
            } 
        }

        /// <summary>
        /// Returns null for a control that implements neither interface. The Hashtable indexer also
        /// gives null for a missing key, so a missing property and a null-valued one look the same.
        /// </summary>
        public static Object GetProperty(Control c, String p) {
            if(c is IWidgetControl) {
                return ((IWidgetControl) c).Properties[p];
            }
            else if(c is IWindow) {
                return ((IWindow) c).Properties[p];
            }
            return null;
        }

        /// <summary>
        /// Removes the control from its parent's collection before disposing it, so the parent no
        /// longer holds or lays it out. A null control is ignored.
        /// </summary>
        public static void Destroy(Control c) {
            if(c != null) {
                if(c.Parent != null) {
                    Control ctrl = c.Parent;
                    if(ctrl.Controls.Contains(c)) {
                        ctrl.Controls.Remove(c);
                    }
                    c.Parent = null;
                }
                c.Dispose();
            }
        }

        public static void Destroy(Component c) {
            if(c != null) {
                c.Dispose();
            }
        }

 		/// <summary>
 		/// Reads the Caps Lock key state and treats any nonzero value from User32.LOWORD as on.
 		/// </summary>
 		public static bool CapsLockOn() {
			return Convert.ToBoolean(User32.LOWORD(User32.GetKeyState((int) System.Windows.Forms.Keys.CapsLock)));
		}
	}

	/// <summary>
	/// Maps a value using Alpha as the scale and Delta as the offset. Example: alpha 2 and delta 3
	/// turn 5 into 13. Both values are fixed after construction.
	/// </summary>
	public class LinearTransformation {
		
		public LinearTransformation(float alpha, float delta) {
            Alpha = alpha;
			Delta = delta;
		}

		public float Alpha { get; private set; }

		public float Delta { get; private set; }
		public float ApplyTo(float number) {
			return number * Alpha + Delta;
		}
	}
}
