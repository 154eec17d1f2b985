using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.CICE.Pages;
using AlteTra.Desktop.Forms.CICE.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	public partial class DsijMsaCiceWindowTests
	{
		[Fact]
		public void CiceSimulationTakesTheCheckedEmployeeOutAtTheExitDate()
		{
			_newCompany(out ISalarie salarie);
			// The year's report (no payslip: no month realised).
			using (CICERapport fenetre = _rapportCICE(2016))
			{
				RapportCICE rapport = _champ<RapportCICE>(fenetre, "_rapport");
				bool rempli = false;
				DateTime limite = DateTime.Now.AddSeconds(8);
				var messages = new System.Collections.Generic.List<string>();
				ExceptionDispatchInfo erreur = null;
				// The Simulation tab's "Sortir" opens its dialog: the employee checked, the exit date it offers (the end of the month after the last realised one),
				// its OK ("Enregistrer et quitter") and confirmed (outside the timer's tick); its messages are answered OK.
				using (var minuterie = new Timer { Interval = 300 })
				{
					minuterie.Tick += (s, e) =>
					{
						foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
						{
							if (form.GetType().Name == "MessageBoxForm" || form is PaieErreursPage || form is PaieMessagePage)
							{
								messages.Add(form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string ?? form.Text);
								form.DialogResult = DialogResult.OK;
							}
							// A dialog still open long after (a refused OK): cancelled, so that the test fails instead of waiting.
							else if (form.Modal && DateTime.Now > limite)
							{
								messages.Add(form.GetType().Name);
								form.DialogResult = DialogResult.Cancel;
							}
							else if (form is CICESortieSalaries fiche && fiche.Visible && !rempli)
							{
								rempli = true;
								fiche.BeginInvoke(new Action(() =>
								{
									try
									{
										_champ<CICESalarieGrille>(fiche, "_grilleSalaries").GetDataRows().Single().IsChecked = true;
										_champ<PaieButton>(fiche, "_btEnregistrerQuitter", typeof(PaieFiche)).PerformClick();
									}
									catch (Exception ex) { erreur = ExceptionDispatchInfo.Capture(ex); fiche.Close(); }
								}));
							}
						}
					};
					minuterie.Start();
					typeof(CICERapport).GetMethod("_sortirCICESalaries", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fenetre, null);
				}
				erreur?.Throw();
				Assert.True(rempli, string.Join(" | ", messages));
				// Its last included period ends at the exit date (the payroll's period, excluded, gives way to one of the user's).
				Assert.Equal((DateTime?)new DateTime(2016, 1, 31), rapport.SalariesInclusRapport.Single().GetDernierePeriodeInclue().DateFinPeriode);
			}
		}
	}
}
