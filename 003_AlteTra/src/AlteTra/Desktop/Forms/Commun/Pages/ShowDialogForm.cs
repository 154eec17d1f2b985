using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.Commun.Pages
{
    /// <summary>
    /// Modal message with its title and a single button that closes it.
    /// </summary>
    internal class ShowDialogForm : Form
    {
        public ShowDialogForm(string message, string titre, string texteBouton)
        {
            Text = titre;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(480, 260);
            var bouton = new Button { Text = texteBouton, DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Height = 30 };
            Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, Padding = new Padding(10) });
            Controls.Add(bouton);
            AcceptButton = bouton;
        }
    }
}
