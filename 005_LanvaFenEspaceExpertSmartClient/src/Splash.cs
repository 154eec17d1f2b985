using System.Windows.Forms;

namespace LanvaFen.EspaceExpert.SmartClient
{
    /// <summary>
    /// Fenêtre affichée pendant la mise à jour, avec sa barre de progression.
    /// </summary>
    public partial class Splash : Form
    {
        public Splash()
        {
            InitializeComponent();
        }
    }
}
