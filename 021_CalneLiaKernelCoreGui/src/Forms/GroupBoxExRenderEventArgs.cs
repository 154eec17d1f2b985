#region

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace CalneLia.Kernel.Core.Gui.Forms {
    /// <summary>
    /// Defines the data used when rendering a GroupBoxEx control.
    /// </summary>
    public class GroupBoxExRenderEventArgs : EventArgs, IDisposable {
        /// <summary>
        /// Set only through the field; nothing shown reads it apart from Dispose, which clears it.
        /// </summary>
        private Image image;
        private ImageList imageList;
        /// <summary>
        /// Held here only; no member shown reads or writes it.
        /// </summary>
        private ImageIndexConverter imageIndex;

        /// <summary>
        /// Initializes a new instance of the <see cref="GroupBoxExRenderEventArgs"/> class.
        /// </summary>
        /// <param name="graphics">The Graphics object used to draw the GroupBoxEx.</param>
        /// <param name="rectangle">The client rectangle of the GroupBoxEx control.</param>
        public GroupBoxExRenderEventArgs(Graphics graphics, Rectangle rectangle) {
            // The Graphics belongs to the caller; Dispose only drops this reference and never
            // disposes it.
            Graphics = graphics;
            // Fixed at construction, unlike the header, check and icon rectangles, which the
            // renderer sets later.
            ClipRectangle = rectangle;
        }

        /// <summary>
        /// Gets the Graphics object used to draw the control.
        /// </summary>
        /// <value>The Graphics object used to draw the control.</value>
        public Graphics Graphics {
            get; private set;
        }

        /// <summary>
        /// Gets the client rectangle of the control.
        /// </summary>
        /// <value>The client rectangle of the control.</value>
        public Rectangle ClipRectangle {
            get; private set;
        }

        /// <summary>
        /// Gets or sets the bounding rectangle of the label and checkbox.
        /// </summary>
        /// <value>The bounding rectangle of the label and checkbox.</value>
        public Rectangle HeaderRectangle {
            // Null-free but Rectangle.Empty until a renderer assigns it.
            get; set;
        }

        /// <summary>
        /// Gets or sets the bounding rectangle of the checkbox.
        /// </summary>
        /// <value>The bounding rectangle of the checkbox.</value>
        public Rectangle CheckRectangle {
            get; set;
        }

        /// <summary>
        /// Gets or sets the bounding rectangle of the icon.
        /// </summary>
        /// <value>The bounding rectangle of the icon.</value>
        public Rectangle IconRectangle {
            get; set;
        }


        /// <summary>
        /// Gets or sets the text of the label.
        /// </summary>
        /// <value>The text of the label.</value>
        public string Text {
            get; set;
        }

        /// <summary>
        /// Gets or sets the font of the label.
        /// </summary>
        /// <value>The font of the label.</value>
        public Font TextFont {
            get; set;
        }

        /// <summary>
        /// Gets or sets the format of the text.
        /// </summary>
        /// <value>The format of the text.</value>
        public TextFormatFlags TextFormat {
            // Passed as flags, so values can be combined with a bitwise OR.
            get; set;
        }

        /// <summary>
        /// Gets or sets the color of the label text.
        /// </summary>
        /// <value>The color of the label text.</value>
        public Color TextColor {
            get; set;
        }

        /// <summary>
        /// Gets or sets the background color of the label.
        /// </summary>
        /// <value>The background color of the label.</value>
        public Color BackColor {
            get; set;
        }

        /// <summary>
        /// Gets or sets the GroupBoxEx border color.
        /// </summary>
        /// <value>The GroupBoxEx border color.</value>
        public Color BorderColor {
            get; set;
        }

        /// <summary>
        /// Gets or sets the starting color of the background.
        /// </summary>
        /// <value>The starting color for the background.</value>
        public Color GradientBackColorBegin {
            get; set;
        }

        /// <summary>
        /// Gets or sets the ending color of the background.
        /// </summary>
        /// <value>The ending color for the background.</value>
        public Color GradientBackColorEnd {
            get; set;
        }


        /// <summary>
        /// Gets or sets whether the checkbox is visible.
        /// </summary>
        /// <value>Whether the checkbox is visible.</value>
        public bool Checkable {
            get; set;
        }

        /// <summary>
        /// Gets or sets whether the checkbox is checked.
        /// </summary>
        /// <value>Whether the checkbox is checked.</value>
        public bool Checked {
            get; set;
        }

        /// <summary>
        /// Gets or sets the control state.
        /// </summary>
        /// <value>The control state.</value>
        public DrawItemState State {
            // Reuses the list-box item state flags to carry hover, press and focus for the header.
            get; set;
        }

        /// <summary>
        /// Gets or sets the icon of the label.
        /// </summary>
        /// <value>The icon of the label.</value>
        public Icon Icon {
            get; set;
        }

        /// <summary>
        /// Gets or sets whether the pane can collapse.
        /// </summary>
        /// <value>Whether the pane can collapse.</value>
        public bool CanCollapse {
            get; set;
        }


        /// <summary>
        /// Gets or sets the image the state button will display.
        /// </summary>
        /// <value>The image the state button will display.</value>
        public Image StateImage {
            get; set;
        }

        /// <summary>
        /// Gets or sets the expanded/collapsed state of the control.
        /// </summary>
        /// <value>The expanded/collapsed state of the control.</value>
        public ExpandState ExpandState {
            // Only a value snapshot for drawing; changing it here does not change the control.
            get; set;
        }

        /// <summary>
        /// Releases all resources used by this <see cref="GroupBoxExRenderEventArgs"/> class.
        /// </summary>
        public virtual void Dispose() {
            // Only clears references and rectangles; the Graphics, Icon, fonts and images are not
            // disposed here and stay owned by whoever created them.
            Graphics = null;
            HeaderRectangle = Rectangle.Empty;
            IconRectangle = Rectangle.Empty;
            CheckRectangle = Rectangle.Empty;
            image = null;
        }
    } // class GroupBoxExRenderEventArgs
    
    /// <summary>
    /// Defines the data used when rendering a GroupBoxEx arrow.
    /// </summary>
    public class GroupBoxExArrowRenderEventArgs : PaintEventArgs {
        /// <summary>
        /// Stored but not exposed by any member shown, so renderers receiving these args cannot
        /// read it from here.
        /// </summary>
        private ArrowDirection direction;

        /// <summary>
        /// Initializes a new instance of the <see cref="GroupBoxExArrowRenderEventArgs"/> class
        /// using the specified data.
        /// </summary>
        /// <param name="graphics">The graphics used to paint.</param>
        /// <param name="rectangle">The rectangle in which to paint.</param>
        /// <param name="direction">The direction of the arrow.</param>
        public GroupBoxExArrowRenderEventArgs(Graphics graphics, Rectangle rectangle, ArrowDirection direction)
            : base(graphics, rectangle) {
            this.direction = direction;
        }
    } // class GroupBoxExArrowRenderEventArgs
}
