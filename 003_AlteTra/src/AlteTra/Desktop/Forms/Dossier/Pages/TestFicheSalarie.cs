using System.Windows.Forms;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.HelperSystem.Model.Ds;
using AlteTra.HelperSystem.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools;

namespace AlteTra.Desktop.Forms.Dossier.Pages
{
    internal partial class TestFicheSalarie: TestFicheForm
    {

    }
}
