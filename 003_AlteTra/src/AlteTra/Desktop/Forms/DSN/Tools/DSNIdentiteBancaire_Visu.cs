/*
 * Subclass of FicheIdentiteBancaire_Visu that adds only a component container and font-based
 * auto-scaling, and releases that container when the form is disposed.
 */
using System.ComponentModel;

namespace AlteTra.Desktop.Forms.DSN.Tools
{
	internal class DSNIdentiteBancaire_Visu : AlteTra.Desktop.Forms.Commun.Tools.FicheIdentiteBancaire_Visu
	{
		private IContainer components;

		public DSNIdentiteBancaire_Visu()
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// The container is freed only on explicit disposal, not during finalization; base
			// disposal runs in both cases.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
	}
}
