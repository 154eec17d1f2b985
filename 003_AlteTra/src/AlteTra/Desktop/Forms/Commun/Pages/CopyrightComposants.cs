using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.Commun.Pages
{
    /// <summary>
    /// Legal notices: the copyright of each component loaded by the program.
    /// </summary>
    internal class CopyrightComposants : Form
    {
        public CopyrightComposants(IWin32Window owner)
        {
            Text = "Mentions légales";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(640, 420);
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            var composants = AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => new { a.GetName().Name, Copyright = a.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright })
                .Where(c => !string.IsNullOrEmpty(c.Copyright)).OrderBy(c => c.Name)
                .Select(c => c.Name + " : " + c.Copyright);
            Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Text = string.Join(Environment.NewLine, composants) });
            Controls.Add(new Button { Text = "Fermer", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Height = 30 });
        }
    }
}
