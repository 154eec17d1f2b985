/*
 * Shows a top-most message with an OK button; however the form closes, the handler ends the
 * current site's database session if there is one, frees temporary files and kills the whole
 * process.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Model.Site;
using System.Diagnostics;
using System.Management;

namespace CalneLia.Kernel.Gui.Dialog
{
  public partial class CDHarakiriDialog : Form
  {
    public CDHarakiriDialog(string message)
    {
      InitializeComponent();
      this.message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.message.Text = message;
      this.Refresh();
    }

    private void CDHarakiriDialog_FormClosed(object sender, FormClosedEventArgs e)
    {
      if (SiteCoala.siteCoalaClass._LeSite() != null && SiteCoala.siteCoalaClass._LeSite().Database != null)
      {
        SiteCoala.siteCoalaClass._LeSite().Database.End(false);
      }
      EnvironementHelper.FreeTmpFiles();
      // Kill ends the process at once, so no code after this handler runs.
      Process.GetCurrentProcess().Kill();

    }

    private void validationButton_Click(object sender, EventArgs e)
    {
      Close();
    }


  }
}
