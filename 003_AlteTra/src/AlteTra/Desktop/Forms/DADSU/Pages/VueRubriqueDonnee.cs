/*
 * Displays a bound data item's number, name, value and error, and after each binding completes
 * refills the help pane with the rich text returned for the current number.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
	internal partial class VueRubriqueDonnee : AlteTra.Winforms.Controls.UbiUserControl
	{
		public VueRubriqueDonnee()
		{
			InitializeComponent();
			// Matching the help panel's colour makes the read-only box blend into the right pane.
			rtbAide.BackColor = rtbAide.Parent.BackColor;
			splitVue.Panel2.BackColor = rtbAide.BackColor;
			tbNumero.ReadOnly = true;
			tbNom.ReadOnly = true;
			tbErreur.ReadOnly = true;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}

		private void butAide_Click(object sender, EventArgs e)
		{
			AlteTra.Desktop.Forms.Tools.WebBrowserForm navigateur = new AlteTra.Desktop.Forms.Tools.WebBrowserForm("https://www.e-ventail.fr/portal/page/portal-ext/eventail/dads/informer/norme-dadsu/aide-remplissage/identification-salarie");
			navigateur.Show(ParentForm);
		}

		private void butFiche_Click(object sender, EventArgs e)
		{
		}

		private void bindingSourceRubriqueDonnee_BindingComplete(object sender, BindingCompleteEventArgs e)
		{
			// Cleared first so an empty number or missing text never leaves the previous item's
			// help showing.
			rtbAide.Clear();
			if (!string.IsNullOrEmpty(tbNumero.Text))
			{
				Stream texte = AlteTra.CalculsDADSU.Main.DADSUBase.GetTexteRubrique(tbNumero.Text);
				if (texte != null)
				{
					rtbAide.LoadFile(texte, RichTextBoxStreamType.RichText);
				}
			}
		}
	}
}
