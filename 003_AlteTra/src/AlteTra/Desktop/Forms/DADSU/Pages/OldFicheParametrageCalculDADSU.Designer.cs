using System.ComponentModel;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Commun;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Commun.Tools;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
	partial class OldFicheParametrageCalculDADSU
	{
		private IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

			this.Text = "FicheParametrageCalculDADSU";
		}
	}
}
