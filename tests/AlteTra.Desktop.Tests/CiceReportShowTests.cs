/*
 * Three tests of the CICE report window that _rapportCICE opens for 2016 on a fresh company. The
 * first two show it modally and drive it from the UI thread, one through a timer that closes other
 * modal forms and then clicks tabs, the other through its Shown event. Both queue their steps with
 * BeginInvoke so that they run inside the window's modal loop. The third fills March for the
 * report's single employee and opens that employee's detail window through a non-public
 * constructor.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.CICE.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Model.Salaries;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	public partial class DsijMsaCiceWindowTests
	{
		[Fact]
		public void CiceReportShowsWithNoErrorAndItsSummaryView()
		{
			_newCompany(out ISalarie salarie);
			using (CICERapport fenetre = _rapportCICE(2016))
			{
				var messages = new List<string>();
				// -1 means not yet driven, -2 means driven and waiting, and any other value is the
				// summary grid's row count.
				int lignes = -1;
				bool fermee = false, actifs = false;
				// Shown as AfficheModale shows it, its messages answered; once shown, the user clicks the « Réalisé » then
				// « Simulation » tab and ticks « Non éligibles » (the employee has no pay): the summary lists him; then « Fermer ».
				using (var minuterie = new Timer { Interval = 300 })
				{
					minuterie.Tick += (s, e) =>
					{
						// Every other modal form is a message: its text is kept and the form is
						// closed, so Assert.Empty below lists whatever appeared.
						foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != fenetre && f.Modal).ToList())
						{
							messages.Add(form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string ?? form.Text);
							form.Close();
						}
						if (fenetre.Visible && lignes == -1)
						{
							lignes = -2;
							fenetre.BeginInvoke((MethodInvoker)(() =>
							{
								try
								{
									foreach (string onglet in new[] { "Réalisé", "Simulation" })
										fenetre.Ribbon.Controls.OfType<ToolStrip>().SelectMany(b => b.Items.OfType<ToolStripButton>()).First(b => b.Text == onglet).PerformClick();
									_champ<PaieCheckBox>(fenetre, "_ckNonEligibles").Checked = true;
									// Expected to be 1: the unpaid employee is the only row once
									// non-eligible employees are shown.
									lignes = _champ<PaieGrille>(fenetre, "_grilleRapportCumule").GetDataRows().Length;
								}
								finally
								{
									// (Mono's PerformClick clicks a disabled button too: the buttons must be enabled for a user)
									actifs = fenetre.BtFermer.Enabled && _champ<PaieButton>(fenetre, "_btEnregistreQuitter").Enabled;
									fenetre.FormClosing += (o, a) => fermee = true;
									fenetre.BtFermer.PerformClick();
									// If the Fermer click did not close the window, it is closed
									// anyway so that ShowDialog returns, and fermee stays false to
									// fail the assertion.
									if (!fermee) fenetre.Close();
								}
							}));
						}
					};
					minuterie.Start();
					fenetre.ShowDialog();
				}
				Assert.Empty(messages);
				Assert.Equal(1, lignes);
				Assert.True(actifs && fermee);
			}
		}

		[Fact]
		public void CiceReportAccueilShowsItsTitlesWholeAndRealiseItsTwoLineHeaders()
		{
			_newCompany(out ISalarie salarie);
			using (CICERapport fenetre = _rapportCICE(2016))
			{
				PaieTextBox titre = null;
				string enTete = null;
				int hauteurEnTete = 0, lignesEnTete = 0;
				bool titreVisible = false;
				// Shown as the program shows it: « Accueil » first, then the user clicks the « Réalisé » tab.
				fenetre.Shown += (s, e) => fenetre.BeginInvoke((MethodInvoker)(() =>
				{
					titre = _champ<PaiePanelNew>(fenetre, "_pnLinkActions").Controls.OfType<PaiePanelNew>().SelectMany(p => p.Controls.OfType<PaieTextBox>())
						.First(t => t.Text == "Mon CICE évalué sur les rémunérations déjà versées");
					titreVisible = titre.Visible;
					fenetre.Ribbon.Controls.OfType<ToolStrip>().SelectMany(b => b.Items.OfType<ToolStripButton>()).First(b => b.Text == "Réalisé").PerformClick();
					DataGridView vue = _champ<PaieGrille>(fenetre, "_grilleRapportCumule").Controls.OfType<DataGridView>().First();
					enTete = vue.Columns["BrutAnnuel_Realise"].HeaderText;
					hauteurEnTete = vue.ColumnHeadersHeight;
					// The height of the header text with its line break, in the header font or,
					// failing that, the grid's font.
					lignesEnTete = TextRenderer.MeasureText(enTete, vue.ColumnHeadersDefaultCellStyle.Font ?? vue.Font).Height;
					fenetre.Close();
				}));
				fenetre.ShowDialog();
				// The title box must be visible and at least as tall as its text wrapped to its
				// width, so that no line is cut off.
				Assert.True(titreVisible && titre.Height >= TextRenderer.MeasureText(titre.Text, titre.Font, new System.Drawing.Size(titre.Width, 0),
					TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak).Height, "titre " + titre.Bounds);
				Assert.Equal("Réalisé\r\nBrut", enTete);
				Assert.True(hauteurEnTete >= lignesEnTete, hauteurEnTete + " < " + lignesEnTete);
			}
		}

		[Fact]
		public void CiceDetailOfAMonthShowsTheReportsPayAndSmic()
		{
			_newCompany(out ISalarie salarie);
			using (CICERapport fenetre = _rapportCICE(2016))
			{
				// March as the Simulation tab's entry gives it: pay 2600, SMIC 1000; then its detail window.
				RapportCICESalarie rapportSalarie = _champ<RapportCICE>(fenetre, "_rapport").SalariesInclusRapport.Single();
				rapportSalarie.SetValeurSaisieMois(3, ElementCICE.Remuneration, 2600m);
				rapportSalarie.SetValeurSaisieMois(3, ElementCICE.SMICSalarie, 1000m);
				// Recalculated before the detail window reads the month's values.
				rapportSalarie.ForceRecalculs();
				ConstructorInfo constructeur = typeof(CICEDetailCalcul).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null,
					new[] { typeof(RapportCICESalarie), typeof(int), typeof(PaieForm) }, null);
				using (var detail = (CICEDetailCalcul)constructeur.Invoke(new object[] { rapportSalarie, 3, fenetre }))
				{
					detail.Show();
					Assert.StartsWith("2600", _champ<PaieLabelNew>(detail, "_lbRemuneration").Text);
					Assert.Equal(">", _champ<PaieLabelNew>(detail, "_lbFormuleEligibilite_3").Text);
					// The labels show the pay of 2600 against 2,5 x 1000, that is 2500, with ">"
					// between them.
					Assert.StartsWith("2,5 x 1000", _champ<PaieLabelNew>(detail, "_lbFormuleEligibilite_4").Text);
					detail.Close();
				}
			}
		}
	}
}
