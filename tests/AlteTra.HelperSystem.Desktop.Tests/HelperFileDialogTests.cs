/*
 * Drives the save dialog helper end to end. A WinForms timer polls every 200 ms for an open
 * AzureFileDialog form and clicks its accept button, so the modal call returns. The test then
 * checks that the proposed name gained the .pdf extension from the filter.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AlteTra.HelperSystem.Desktop.Tests
{
    public class HelperFileDialogTests
    {
        [Fact]
        public void OnlineSaveGetsTheFilterExtension()
        {
            string folder = Path.Combine(Path.GetTempPath(), "HelperFileDialogTests");
            Directory.CreateDirectory(folder);
            var dlg = new SaveFileDialog { Title = "Export", Filter = "PDF (*.pdf)|*.pdf", InitialDirectory = folder, FileName = "bulletin" };
            // The user confirms the name the dialog proposes.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<AzureFileDialog>().FirstOrDefault();
                if (form == null)
                    return;
                // Stopping before the click keeps later ticks from pressing the button of a dialog
                // that is already closing.
                timer.Stop();
                form.AcceptButton.PerformClick();
            };
            timer.Start();

            Assert.Equal(DialogResult.OK, HelperFileDialog.SaveFileShowDialog(dlg));
            Assert.Equal(Path.Combine(folder, "bulletin.pdf"), dlg.FileName);
        }
    }
}
