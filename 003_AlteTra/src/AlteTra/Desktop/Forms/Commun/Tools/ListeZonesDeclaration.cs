using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.Commun.Tools
{
    /// <summary>
    /// Choice of the declaration zone that a calculation fills: the zone's name, as the declaration numbers it.
    /// </summary>
    internal class ListeZonesDeclaration : Form
    {
        private readonly TextBox _tbZone = new TextBox { Dock = DockStyle.Top };

        public ListeZonesDeclaration()
        {
            Text = "Zone de déclaration";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(360, 60);
            var bouton = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Height = 30 };
            Controls.Add(bouton);
            Controls.Add(_tbZone);
            AcceptButton = bouton;
        }

        public string NomZoneSelectionnee => _tbZone.Text.Trim();
    }
}
