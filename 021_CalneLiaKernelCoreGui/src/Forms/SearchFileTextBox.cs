/*
 * Turns the button of IconButtonTextBox into a file picker: a click opens an OpenFileDialog set up
 * from DefaultExt, Filter, InitialDirectory and the current text, and an OK result replaces the
 * text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalneLia.Kernel.Core.Gui.Forms
{
    /// <summary>
    /// Text box whose button opens a file dialog; the chosen path becomes the text.
    /// </summary>
    public class SearchFileTextBox : IconButtonTextBox
    {
        [DefaultValue("")]
        public string DefaultExt { get; set; }

        [DefaultValue("")]
        public string Filter { get; set; }

        [DefaultValue("")]
        public string InitialDirectory { get; set; }

        protected override void InitRendering()
        {
            IIconButtonTextBoxRenderer renderer = RendererManager.Renderer as IIconButtonTextBoxRenderer;
            if (renderer != null)
                renderer.InitSearchFileTextBox(this);
            else
                Button.Text = "...";
        }

        protected override void OnButtonClick(EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.DefaultExt = DefaultExt;
                dialog.Filter = Filter;
                dialog.InitialDirectory = InitialDirectory;
                dialog.FileName = Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Text = dialog.FileName;
            }
            // ButtonClick is raised after the dialog closes, whether or not a file was chosen.
            base.OnButtonClick(e);
        }
    }
}
