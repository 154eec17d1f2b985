/*
 * Creates an MSA calculation setting through its list. A timer answers messages and fills the
 * sheet while the list's private AjouterLigne runs modally. The test then checks the list row, and
 * the saved label once the company file is reopened.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.MSA.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Report.BindingObjects;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	public partial class DsijMsaCiceWindowTests
	{
		[Fact]
		public void MsaCalculationSettingCreatedFromItsListIsSavedAndListed()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			using (var liste = new ListeParametragesCalculMSA(null))
			{
				liste.Show();
				bool rempli = false;
				ExceptionDispatchInfo erreur = null;
				// The list's "new" opens the sheet in insert mode: filled, saved and closed outside the timer's tick;
				// its messages are answered OK.
				using (var minuterie = new Timer { Interval = 300 })
				{
					// The timer ticks on the UI thread, inside the modal loop that AjouterLigne
					// enters.
					minuterie.Tick += (s, e) =>
					{
						foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
						{
							if (form.GetType().Name == "MessageBoxForm" || form is PaieErreursPage)
								form.DialogResult = DialogResult.OK;
							else if (form is FicheParametrageCalculMSA fiche && fiche.Visible && !rempli)
							{
								// The flag is set before queuing, so later ticks do not fill the
								// sheet a second time.
								rempli = true;
								fiche.BeginInvoke(new Action(() =>
								{
									try
									{
										_champ<PaieTextBox>(fiche, "_tbCode", typeof(ParametrageCalculDonnee)).Text = "MSA1";
										_champ<PaieTextBox>(fiche, "_tbLibelle", typeof(ParametrageCalculDonnee)).Text = "Calcul MSA";
										fiche.ValidateChildren();
										// The sheet's transaction must commit before OK closes it.
										Assert.True(fiche.CommitTransaction());
										fiche.BtOK.PerformClick();
									}
									catch (Exception ex) { erreur = ExceptionDispatchInfo.Capture(ex); fiche.Close(); }
								}));
							}
						}
					};
					minuterie.Start();
					typeof(PaieListe).GetMethod("AjouterLigne", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(liste, null);
				}
				// A failure inside the queued fill has already closed the sheet; it is rethrown
				// here with its original stack.
				erreur?.Throw();
				Assert.True(rempli);
				Assert.Equal("MSA1", ((CalculMSABindingObject)Assert.Single(_champ<PaieGrille>(liste, "Liste", typeof(PaieListe)).GetDataRows()).DataRow).Code);
			}
			Assert.Equal("Calcul MSA", _reopen(mainManager).DeclarationMSAManager.GetCalculMSABySK("MSA1").Libelle);
		}

		private static T _champ<T>(object fenetre, string nom, Type type)
		{
			return (T)type.GetField(nom, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fenetre);
		}
	}
}
