using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The DSN window's « Nouvelle déclaration » (its creation wizard, on screen) and its payments analysis.
	/// </summary>
	public partial class DsnWindowTests
	{
		private static Rectangle _ecran(Control control)
		{
			return control.Parent.RectangleToScreen(control.Bounds);
		}

		[Fact]
		public void LaNouvelleDeclarationPasseParLAssistantEtCreeLaDSNMensuelle()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSN, false, null))
			{
				fenetre.Show();
				CreationN4DS_DSN assistant = null;
				var erreurs = new List<string>();
				// The window's « Nouvelle déclaration »: the wizard is looked at, « Suivant », then « Terminer » on the monthly page;
				// the entry wizard that then opens on the new declaration is closed.
				var textes = _formulairesLus(() => fenetre.BtCreer.PerformClick(), d => d is CreationN4DS_DSN a && (assistant = a).BeginInvoke(() =>
				{
					try
					{
						Assert.Equal("Assistant de création des déclarations", a.Titre);
						var boutons = new[] { a.ButtonPrevious, (Button)_champ(a, "_buttonNext"), a.ButtonFinish, a.ButtonCancel };
						Assert.Equal(new[] { "< Précédent", "Suivant >", "Terminer", "Annuler" }, boutons.Select(b => b.Text));
						// the buttons and the error message lie apart, inside the window
						Rectangle fenetreAssistant = a.RectangleToScreen(a.ClientRectangle);
						var zones = boutons.Concat(new[] { (Control)_champ(a, "_lbErrorMessage") }).Select(_ecran).ToList();
						Assert.All(zones, z => Assert.True(fenetreAssistant.Contains(z), z + " out of " + fenetreAssistant));
						Assert.All(zones, z => Assert.Single(zones, y => y.IntersectsWith(z)));
						// the first page: the type boxes are seen, not under the « Version » panel, whose list offers the norms
						var page = _pageDe<CreationDSNTypeDeclarations>(a);
						var version = (Control)_champ(page, "_pnVersion");
						var cases = new[] { "_ckMensuelle", "_ckArretTravail", "_ckFinContrat", "_ckAmorcageDonnees" }.Select(n => (CheckBox)_champ(page, n)).ToList();
						Assert.True(cases[0].Visible, "monthly box hidden");
						Assert.True(cases[0].Checked, "monthly box not ticked");
						Assert.All(cases.Where(c => c.Visible), c => Assert.False(version.Visible && _ecran(version).IntersectsWith(_ecran(c)), c.Name + " under the version panel"));
						Assert.Equal(new[] { "P25V01", "P26V01" }, ((ComboBox)_champ(page, "_cbVersion")).Items.Cast<object>().Select(i => i.ToString()));
						((Button)_champ(a, "_buttonNext")).PerformClick();
						Assert.True(_pageDe<CreationDSNMensuelle>(a)?.Visible == true, "no monthly page");
						Assert.True(a.ButtonFinish.Visible, "no Finish");
						a.ButtonFinish.PerformClick();
						Assert.True(a.DialogResult == DialogResult.OK, "the wizard stays open");
					}
					catch (Exception e) { erreurs.Add(e.ToString()); a.ButtonCancel.PerformClick(); }
				}) != null);
				Assert.True(erreurs.Count == 0, string.Join("\n", erreurs));
				Assert.Equal(DialogResult.OK, assistant.DialogResult);
				Assert.Contains(textes, t => t.StartsWith("AssistantDSN"));

				// The new monthly DSN of last month for the establishment, listed in the window.
				DSNListeHelper.VueDSN ligne = Assert.Single(_lignesOnglet(fenetre));
				IDSNAncetre dsn = mainManager.DeclarationDSNManager.GetDSNAncetreByPK(ligne.IdDeclarationSuivi);
				Assert.Equal(NatureDSN.DSNMensuelle, dsn.Nature);
				Assert.Equal(DateTime.Today.AddMonths(-1).ToString("yyyyMM"), ligne.Date.Year.ToString("0000") + ligne.Date.Month.ToString("00"));
			}
		}
	}
}
