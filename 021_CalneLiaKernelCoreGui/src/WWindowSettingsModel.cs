using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui
{
    /// <summary>
    /// WWindowSettingsModel module handles the permanent setting for the Window.
    /// </summary>
    public class WWindowSettingsModel 
    {

        /// <summary>
        /// Constructor with base settings
        /// </summary>
        public WWindowSettingsModel()
        {
            // Rectangle.Empty marks "no saved bounds", which Restore treats as not placeable.
            this.DesktopBounds = Rectangle.Empty;
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Gets and sets the window size based on desktop coordinates.
        /// </summary>
        public Rectangle DesktopBounds {
            get; set;
        }
        /// <summary>
        /// Gets and sets the window state. FormWindowState.Normal, FormWindowState.
        /// </summary>
        public FormWindowState WindowState {
            get; set;
        }
    }
}
