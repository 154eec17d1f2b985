/*
 * Combines a docked TextBox and Button into one control whose Text, ReadOnly and Image pass
 * straight through to them. Button clicks surface as ButtonClick and text edits as this control's
 * TextChanged; after building the children, the constructor lets the current renderer restyle them
 * through InitRendering.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// Text box with a button at its right end; ButtonClick tells when the button is pressed.
    /// </summary>
    public class IconButtonTextBox : UserControl
    {
        public IconButtonTextBox()
        {
            TextBox = new TextBox { Dock = DockStyle.Fill };
            Button = new Button { Dock = DockStyle.Right, Width = 20, TabStop = false };
            Button.Click += (sender, e) => OnButtonClick(e);
            TextBox.TextChanged += (sender, e) => OnTextChanged(e);
            // Docking lays out the last added control first, so the button claims the right edge
            // before the text box fills the rest.
            Controls.Add(TextBox);
            Controls.Add(Button);
            Height = TextBox.PreferredHeight;
            InitRendering();
        }

        public event EventHandler ButtonClick;

        [Browsable(false)]
        public TextBox TextBox { get; private set; }

        [Browsable(false)]
        public Button Button { get; private set; }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return TextBox.Text; }
            set { TextBox.Text = value; }
        }

        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return TextBox.ReadOnly; }
            set { TextBox.ReadOnly = value; }
        }

        public Image Image
        {
            get { return Button.Image; }
            set { Button.Image = value; }
        }

        /// <summary>
        /// Runs from the base constructor, so an override must not rely on fields that its own
        /// class sets in its constructor.
        /// </summary>
        protected virtual void InitRendering()
        {
            IIconButtonTextBoxRenderer renderer = RendererManager.Renderer as IIconButtonTextBoxRenderer;
            if (renderer != null)
                renderer.InitIconButtonTextBox(this);
        }

        protected virtual void OnButtonClick(EventArgs e)
        {
            if (ButtonClick != null)
                ButtonClick(this, e);
        }
    }
}
