using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui.Forms;

namespace CalneLia.Kernel.Core.Gui.Widgets
{
    /// <summary>Represents a widget that displays a Windows status bar in an application.</summary>
    public class WStatusBar : StatusBarEx
    {
        /// <summary>The location of a default mouse click detected by the WStatusBar object.</summary>
        private WLocation location2;

        /// <summary>Initializes a new instance of the WStatusBar class.</summary>
        public WStatusBar()
        {
            // The same Hashtable instance is exposed as both Properties and Tag, so entries added
            // through either are seen by the other; assigning Tag later breaks that link.
            Properties = new System.Collections.Hashtable();
            Tag = Properties;
        }

        /// <summary>Initializes a new instance of the WStatusBar class.</summary>
        /// <param name="parent">The control that will contain the WStatusBar object.</param>
        public WStatusBar(Control parent)
            : this()
        {
            // Setting Parent adds the bar to the parent's Controls collection, so it is shown
            // without a separate Controls.Add call.
            Parent = parent;
        }

        /// <summary>Initializes a new instance of the WStatusBar class.</summary>
        /// <param name="parent">The control that will contain the WStatusBar object.</param>
        /// <param name="name">The unique identifier of the WStatusBar object.</param>
        public WStatusBar(Control parent, string name)
            : this(parent)
        {
            Name = name;
        }


        /// <summary>Gets or sets a System.Collections.Hashtable object which object the associated control class. The Designer cannot serialize the values of the Hashtable object.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Collections.Hashtable Properties { get; private set; }

        /// <summary>The coordinates of a default mouse click detected by the WStatusBar object.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WLocation Location2
        {
            get
            {
                // The location object is created lazily on first read, so the getter never returns
                // null unless null was assigned through the setter and not read since; a later
                // read replaces it with a fresh WLocation.
                if (location2 == null)
                {
                    location2 = new WLocation();
                }
                return location2;
            }

            set
            {
                location2 = value;
            }
        }

        /// <summary>The WStatusBar resources prior to reclamation by objects.</summary>
        /// <param name="disposing">true to free both managed and unmanaged resources; false to free only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Items are disposed from the last index down, so the loop visits every item even if a
            // Dispose call removes its item from the collection.
            if (!Items.IsReadOnly)
            {
                for (int i = Items.Count - 1; i >= 0; i--)
                {
                    Items[i].Dispose();
                }
                // Clearing empties the collection after disposal, so the base Dispose does not
                // meet the already disposed items again.
                Items.Clear();
            }
            base.Dispose(disposing);
        }

        /// <summary>Adds a WStatusBarLabel object that contains the specified text to the ToolStrip control. The label consumes all remaining space in the bar.</summary>
        /// <param name="text">The text to display in the label</param>
        /// <returns> The WStatusBarLabel object that is added to the status bar</returns>
        /// <exception cref="T:System.ArgumentNullException">
        /// <paramref name="text" /> is null.</exception>
        public WStatusBarLabel AddLabel(string text)
        {
            // This overload turns on Spring and leaves AutoSize off, so the label takes all width
            // left over by the other items.
            return AddLabel(text, false, true);
        }

        /// <summary>Adds a WStatusBarLabel object that contains the specified text to the ToolStrip control.</summary>
        /// <param name="text">The text to display in the label</param>
        /// <param name="autoSize">true to enable automatic resizing of the label; if the length of the text exceeds the available space in the bar, WStatusBarLabel object will automatically resize itself and display the text in multiple lines; otherwise, false to prevent automatic size changes. The default is false.</param>
        /// <returns> The WStatusBarLabel object that is added to the status bar</returns>
        /// <exception cref="T:System.ArgumentNullException">
        /// <paramref name="text" /> is null.</exception>
        public WStatusBarLabel AddLabel(string text, bool autoSize)
        {
            return AddLabel(text, autoSize, false);
        }

        /// <summary>Adds a WStatusBarLabel object that contains the specified text to the ToolStrip control.</summary>
        /// <param name="text">The text to display in the label</param>
        /// <param name="autoSize">true to enable automatic resizing of the label; if the length of the text exceeds the available space in the bar, WStatusBarLabel object will automatically resize itself and display the text in multiple lines; otherwise, false to prevent automatic size changes. The default is false.</param>
        /// <param name="spring">true to instruct the toolbar to consume all remaining space in its parent StatusStrip; otherwise, false. Used when Dock is not specified.</param>
        /// <returns> The WStatusBarLabel object that is added to the status bar</returns>
        /// <exception cref="T:System.ArgumentNullException">
        /// <paramref name="text" /> is null.</exception>
        public WStatusBarLabel AddLabel(string text, bool autoSize, bool spring)
        {
            WStatusBarLabel result = new WStatusBarLabel();
            // Tabs are replaced here as well as in the label's Text setter; the setter would
            // already convert them, so this call only repeats that work. The tooltip keeps the raw
            // text with its tabs.
            result.Text = text.Replace("\t", "    ");
            result.ToolTipText = text;
            result.AutoSize = autoSize;
            result.Spring = spring;
            // ImageAndText lets an image be set on the label later without changing its display
            // style.
            result.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            result.BorderSides = ToolStripStatusLabelBorderSides.All;
            Items.Add(result);
            return result;
        }

        /// <summary>Adds the specified image to the WstatusBar object.</summary>
        /// <param name="image"> An image that is displayed on the WstatusBar object</param>
        /// <returns>A WStatusBarLabel object that displays the specified image</returns>
        public WStatusBarLabel AddImage(Image image)
        {
            // A null text leaves the image label without a tooltip.
            return AddImage(image, null);
        }

        /// <summary>Adds the specified image to the WstatusBar object.</summary>
        /// <param name="image"> An image that is displayed on the WstatusBar object</param>
        /// <param name="text">The text to display in the status bar</param>
        /// <returns>A WStatusBarLabel object that displays the specified image</returns>
        public WStatusBarLabel AddImage(Image image, string text)
        {
            WStatusBarLabel result = new WStatusBarLabel();
            result.Image = image;
            result.ToolTipText = text;
            result.AutoSize = true;
            // Only the image is drawn, so text set on this label later is not shown, although it
            // would still be read back by GetObjectIndex.
            result.DisplayStyle = ToolStripItemDisplayStyle.Image;
            result.BorderSides = ToolStripStatusLabelBorderSides.All;
            Items.Add(result);
            return result;
        }

        /// <summary>Adds a WStatusBarProgressBar object to the WStatusBar control.</summary>
        /// <returns> The WStatusBarProgressBar object that is added to the status bar</returns>
        public WStatusBarProgressBar AddProgressBar()
        {
            WStatusBarProgressBar result = new WStatusBarProgressBar();
            // The progress bar starts with its inner ProgressBar hidden, so callers must make it
            // visible before progress can be seen.
            Items.Add(result);
            return result;
        }


        /// <summary> Resizes the component to the specified bounds.</summary>
        /// <param name="rect">The new bounds of the component.</param>
        public virtual void ResizeIn(System.Drawing.Rectangle rect)
        {
        }

        /// <summary>Gets the text of the label at <paramref name="index" />.</summary>
        /// <param name="index">Zero-based index of the item.</param>
        /// <returns>The text if the <paramref name="index" />-th item exists and is a WStatusBarLabel; null otherwise.</returns>
        public object GetObjectIndex(int index)
        {
            // An out-of-range index gives null instead of throwing, the same result as an item
            // that is not a WStatusBarLabel.
            if ((index >= 0) && (index < Items.Count))
            {
                ToolStripItem item = Items[index];
                // Labels from AddImage are also WStatusBarLabel and return their text, which may
                // be null.
                if ((item is WStatusBarLabel))
                {
                    return ((WStatusBarLabel)item).Text;
                }
            }
            return null;
        }

        /// <summary>Gets the text of the label at <paramref name="index1" />.</summary>
        /// <param name="index1">One-based index of the item.</param>
        /// <returns>The text if the <paramref name="index1" />-th item exists and is a WStatusBarLabel; null otherwise.</returns>
        public object GetObjectIndex1(int index1)
        {
            // Converts the 1-based position to 0-based, so GetObjectIndex1(1) reads Items[0] and
            // GetObjectIndex1(0) yields null.
            return GetObjectIndex(index1 - 1);
        }


        /// <summary>Gets Standard height.</summary>
        /// <returns>The Standard height.</returns>
        public static int StandardHeight
        {
            get { return 20; }
        }
    }
}
