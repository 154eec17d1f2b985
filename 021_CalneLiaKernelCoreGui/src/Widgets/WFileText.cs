/*
 * Composite path picker made of a WText that fills the control and a narrow "..." WButton docked
 * to its right. The text box's Text is data-bound to either Directory or Filename, depending on
 * IsFolderDialog. The button opens a folder browser or an open-file dialog seeded from Filter,
 * Directory and Filename, and on OK the chosen path is written to both the text box and the bound
 * property so they stay equal. It also has the shared Properties, Location2 and IControl surface
 * of the other widgets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.IO;

namespace CalneLia.Kernel.Core.Gui.Widgets {
    public class WFileText : UserControl, IWidgetControl {
        private Hashtable properties;
        private WLocation location2;
        
        private bool isFolderDialog;
        private WText tb;
        private WButton btn;

        /// <summary>
        /// InitializeComponent2 must run before InitializeBindings, because the bindings attach to
        /// tb, which InitializeComponent2 creates.
        /// </summary>
        public WFileText() {
            InitializeComponent();
            InitializeComponent2();
            InitializeBindings();
        }

        public Hashtable Properties {
            get {
                if(properties == null)
                    properties = new Hashtable();
                return properties;
            }
        }

        public WLocation Location2 {
            get {
                if(location2 == null) {
                    location2 = new WLocation();
                }
                return location2;
            }
            set {
                location2 = value;
            }
        }
        public String Filter { get; set; }
        
        public String Filename { get; set; }
        
        public String Directory { get; set; }
        
        public bool IsFolderDialog { 
            get {
                return isFolderDialog;
            }
            set {
                // Changing the mode rebinds tb at once, so the text box then shows and edits the
                // other property.
                this.isFolderDialog = value;
                InitializeBindings();
            }
        }

        private void InitializeComponent() {
            SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WFileText";
            this.Size = new System.Drawing.Size(218, 23);
            ResumeLayout(false);
            PerformLayout();
        }
        /// <summary>
        /// The Fill control is added before the Right-docked button. Docking lays out later-added
        /// controls first, so the button takes its 40-pixel strip on the right and the text box
        /// fills the rest.
        /// </summary>
        private void InitializeComponent2() {
            tb = new WText();
            btn = new WButton();

            tb.Dock = DockStyle.Fill;
            btn.Dock = DockStyle.Right;
            btn.Size = new Size(40, tb.Height);
            btn.Text = "...";
            btn.Click += new EventHandler(btn_Click);

            Controls.Add(tb);
            Controls.Add(btn);
        }

        private void InitializeBindings() {
            // Clearing first keeps a single Text binding on tb; adding a second binding for the
            // same property would throw.
            tb.DataBindings.Clear();
            if(IsFolderDialog) {
                Binding bind = new Binding("Text", this, "Directory");
                tb.DataBindings.Add(bind);
            }
            else {
                Binding bind = new Binding("Text", this, "Filename");
                tb.DataBindings.Add(bind);
            }
        }

        /// <summary>
        /// Same truncating placement as the other widgets, applied only once a WLocation has been
        /// created.
        /// </summary>
        public virtual void ResizeIn(Rectangle rect) {
            if(location2 != null) {
                RectangleF newRect = location2.PositionIn(rect);
                Point loc = new Point((int) newRect.X, (int) newRect.Y);
                Location = loc;
                Width = (int) newRect.Width;
                Height = (int) newRect.Height;
            }
        }

        private void SetFilename(String filename) {
            this.Filename = filename;
        }

        private void SetDirectory(String diretory) {
            this.Directory = diretory;
        }

        /// <summary>
        /// The dialog starts in Directory when it is set, and the file dialog also receives Filter
        /// and the current Filename. Cancelling leaves both the text and the properties unchanged.
        /// </summary>
        private void btn_Click(Object sender, EventArgs e) {
            if(isFolderDialog) {
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                if(Directory != null) {
                    dialog.SelectedPath = Directory;
                }
                if(dialog.ShowDialog() == DialogResult.OK) {
                    // tb.Text is assigned as well because the auto-properties raise no change
                    // notification for the binding to pick up. Without it the text box would not
                    // show the new path.
                    tb.Text = dialog.SelectedPath;
                    Directory = dialog.SelectedPath;
                }
            }
            else {
                OpenFileDialog dialog = new OpenFileDialog();
                if(Filter != null) {
                    dialog.Filter = Filter;
                }
                if(Directory != null) {
                    dialog.InitialDirectory = Directory;
                }
                if(Filename != null) {
                    dialog.FileName = Filename;
                }
                if(dialog.ShowDialog() == DialogResult.OK) {
                    tb.Text = dialog.FileName;
                    Filename = dialog.FileName;
                }
            }
        }
        #region IControl Members

        int IControl.Width {
            get { return this.Width; }
        }

        int IControl.Height {
            get { return this.Height; }
        }

        bool IControl.Visible {
            get {
                return this.Visible;
            }
            set {
                this.Visible = value;
            }
        }

        Rectangle IControl.ClientRectangle {
            get { return this.ClientRectangle; }
        }

        Control.ControlCollection IControl.Controls {
            get { return this.Controls;; }
        }

        void IControl.SuspendLayout() {
            this.SuspendLayout();
        }

        void IControl.ResumeLayout() {
            this.ResumeLayout();
        }

        void IControl.Invalidate() {
            this.Invalidate();
        }

        void IControl.Invalidate(Rectangle rect) {
            this.Invalidate(rect);
        }

        bool IControl.Focus() {
            return this.Focus();
        }

        #endregion
    }
}
