/*
 * Shows a modal single-line input dialog and returns whatever text the box holds once the dialog
 * closes.
 */
using System.Windows.Forms;

namespace CalneLia.Kernel.Gui.Editors
{
    public sealed class Prompt
    {
        public static string ShowDialog(string text, string caption)
        {
            Form prompt = new Form();
            prompt.Width = 500;
            prompt.Height = 150;
            prompt.Text = caption;
            prompt.StartPosition = FormStartPosition.CenterScreen;

            Label textLabel = new Label() { Left = 50, Top = 20, Text = text };
            TextBox textBox = new TextBox() { Left = 50, Top = 50, Width = 400 };
            Button confirmation = new Button() { Text = "Ok", Left = 350, Width = 100, Top = 70 };

            confirmation.Click += (sender, e) =>
            {
                prompt.Close();
            };
            prompt.Controls.Add(textBox);
            prompt.Controls.Add(confirmation);
            prompt.Controls.Add(textLabel);
            // Enter triggers the Ok button. Closing the window any other way still returns the
            // typed text, as the result does not depend on how the form was closed.
            prompt.AcceptButton = confirmation;

            // Blocks until the form is closed.
            prompt.ShowDialog();
            return textBox.Text;
        }
    }
}
