/*
 * Holds the bounds and the visible, enabled, pressed and hovered flags of one caption button,
 * keyed by an integer hit-test code fixed at construction. Each setter stores the value and raises
 * PropertyChanged only when it differs, so a listener can repaint on real changes alone; setting
 * the same value twice raises one event at most.
 */
using System.ComponentModel;
using System.Drawing;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// A button of a skinned window caption, identified by its hit-test code; raises
    /// PropertyChanged when its state changes.
    /// </summary>
    public class CaptionButton : INotifyPropertyChanged
    {
        private Rectangle bounds;
        private bool visible = true;
        private bool enabled = true;
        private bool pressed;
        private bool hovered;

        public CaptionButton(int hitTest)
        {
            HitTest = hitTest;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public int HitTest { get; private set; }

        public Rectangle Bounds
        {
            get { return bounds; }
            // Rectangle compares by value, so assigning an equal rectangle raises nothing.
            set { if (bounds != value) { bounds = value; OnPropertyChanged("Bounds"); } }
        }

        public bool Visible
        {
            get { return visible; }
            set { if (visible != value) { visible = value; OnPropertyChanged("Visible"); } }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { if (enabled != value) { enabled = value; OnPropertyChanged("Enabled"); } }
        }

        public bool Pressed
        {
            get { return pressed; }
            set { if (pressed != value) { pressed = value; OnPropertyChanged("Pressed"); } }
        }

        public bool Hovered
        {
            get { return hovered; }
            set { if (hovered != value) { hovered = value; OnPropertyChanged("Hovered"); } }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local first so a subscriber leaving between the null
            // check and the call cannot cause a call through null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
