using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Declarations;
using Valdera.Kernel.DateTime;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The DSN tracking window's data seeding list and the unemployment list's bulk entry sheet.
	/// </summary>
	public partial class DsnEventWindowTests
	{
		[Fact]
		public void LaListeDesAmorcagesMontreLAmorcageDuSalarie()
		{
			_newCompanyFile((mainManager, salarie) =>
			{
				// A seeding event on the employee's declaration record, as the payroll import records it (DSNAmorcagelImportHelperBis).
				ISalarieAmorcageDonneesVariablesDSN amorcage = mainManager.DeclarationDSNManager.CreateSalarieAmorcageDonneesVariablesDSN();
				amorcage.IdSalarieDadsu = salarie.SalarieDADSU.InstanceId;
				amorcage.NatureAmorcage = NatureAmorcageDonneesDSN.EmbaucheEffective;
				amorcage.DateEvenement = new UbiDate(2024, 2, 1);
			});

			// The tracking window's "Data seeding".
			using (var liste = _listeChargee<SignalAmorcageDonneesDSN_Liste>())
			{
				var ligne = Assert.Single((DSNListeHelper.ListeVuesAmorcageDonneesDSN)liste.BindingSource.DataSource);
				Assert.Equal("MARTIN", ligne.NomSalarie);
				Assert.Equal(new UbiDate(2024, 2, 1), ligne.DateEvenement);
				Assert.Equal("Embauche effective des salariés", ligne.NatureAmorcage);
			}
		}

		[Fact]
		public void LeSignalementCreeDepuisLaListeDesAmorcagesEstDansLOngletAmorcagesDuSuivi()
		{
			_newCompanyFile((mainManager, salarie) =>
			{
				ISalarieAmorcageDonneesVariablesDSN amorcage = mainManager.DeclarationDSNManager.CreateSalarieAmorcageDonneesVariablesDSN();
				amorcage.IdSalarieDadsu = salarie.SalarieDADSU.InstanceId;
				amorcage.NatureAmorcage = NatureAmorcageDonneesDSN.AppelTauxPAS;
				amorcage.DateEvenement = new UbiDate(DateTime.Today);
			});

			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.AmorcageDonneesVariables, false, null))
			{
				fenetre.Show();
				bool rempli = false;
				ExceptionDispatchInfo erreur = null;
				DateTime limite = DateTime.Now.AddSeconds(20);
				// The window's "Amorçage des données" opens the list over its period: the line checked, its "DSN Amorçage des
				// données" confirmed (Yes), then OK; a dialog still open long after fails the test instead of waiting.
				using (var minuterie = new Timer { Interval = 300 })
				{
					minuterie.Tick += (s, e) =>
					{
						foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
						{
							if (form.GetType().Name == "MessageBoxForm")
								form.DialogResult = DateTime.Now > limite ? DialogResult.No : DialogResult.Yes;
							else if (form.Modal && DateTime.Now > limite)
								form.DialogResult = DialogResult.Cancel;
							else if (form is SignalAmorcageDonneesDSN_Liste liste && liste.Visible && !rempli)
							{
								rempli = true;
								liste.BeginInvoke(new Action(() =>
								{
									try
									{
										Assert.Single(_champ<PaieGrille>(liste, "Liste").GetDataRows()).IsChecked = true;
										typeof(SignalAmorcageDonneesDSN_Liste).GetMethod("_creerDSNAmorcageDonnees", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(liste, new object[] { null, EventArgs.Empty });
										liste.DialogResult = DialogResult.OK;
									}
									catch (Exception ex) { erreur = ExceptionDispatchInfo.Capture(ex); liste.Close(); }
								}));
							}
						}
					};
					minuterie.Start();
					typeof(DSN_SuiviDeclarations).GetMethod("_btEvntAmorcageDonnees_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fenetre, new object[] { null, null });
				}
				erreur?.Throw();
				Assert.True(rempli);

				// The window's seeding tab lists the employee's seeding declaration.
				var source = typeof(DSN_SuiviDeclarations).GetMethod("GetDataSource", BindingFlags.Instance | BindingFlags.NonPublic);
				var ligne = Assert.Single((IEnumerable<DSNListeHelper.VueDSN>)source.Invoke(fenetre, new object[] { DeclarationsHelper.FiltreEnum.Toutes }));
				Assert.Equal("MARTIN", ligne.NomSalarie);
			}
		}

		[Fact]
		public void LaSaisieEnMasseDuChomageCreeLaPeriodeDuSalarieCoche()
		{
			_newCompanyFile((mainManager, salarie) => { });

			using (var liste = _listeChargee<SignalChomageDSN_Liste>())
			{
				bool rempli = false;
				ExceptionDispatchInfo erreur = null;
				DateTime limite = DateTime.Now.AddSeconds(20);
				// The unemployment list's bulk entry: the employee checked, the four required dates, OK; a message or a
				// sheet still open long after fails the test instead of waiting.
				using (var minuterie = new Timer { Interval = 300 })
				{
					minuterie.Tick += (s, e) =>
					{
						foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
						{
							if (form.GetType().Name == "MessageBoxForm" || form is PaieErreursPage || (form.Modal && DateTime.Now > limite))
								form.DialogResult = DialogResult.Cancel;
							else if (form is SignalMultiChomageDSN_Fiche fiche && fiche.Visible && !rempli)
							{
								rempli = true;
								fiche.BeginInvoke(new Action(() =>
								{
									try
									{
										Assert.Single(_champ<PaieGrille>(fiche, "_gridListeSalaries").GetDataRows()).IsChecked = true;
										_champ<PaieCBDate>(fiche, "_dtDateDebut").ValueAsUbiDate = new UbiDate(2024, 4, 1);
										_champ<PaieCBDate>(fiche, "_dtDateDernierJourTravaille").ValueAsUbiDate = new UbiDate(2024, 3, 31);
										_champ<PaieCBDate>(fiche, "_dtDateReprisePrevue").ValueAsUbiDate = new UbiDate(2024, 5, 1);
										_champ<PaieCBDate>(fiche, "_dtDateValidite").ValueAsUbiDate = new UbiDate(2024, 4, 1);
										fiche.BtOK.PerformClick();
									}
									catch (Exception ex) { erreur = ExceptionDispatchInfo.Capture(ex); fiche.Close(); }
								}));
							}
						}
					};
					minuterie.Start();
					typeof(SignalChomageDSN_Liste).GetMethod("_ajoutPeriodesChomageEnMasse", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(liste, new object[] { null, EventArgs.Empty });
				}
				erreur?.Throw();
				Assert.True(rempli);

				// The list, reloaded on OK, shows the period created for the checked employee.
				var ligne = Assert.Single((DSNListeHelper.ListeVuesChomageSansRuptureContrat)liste.BindingSource.DataSource);
				Assert.Equal("MARTIN", ligne.NomSalarie);
				Assert.Equal(new UbiDate(2024, 3, 31), ligne.DernierJourTravaille);
			}
		}

		[Fact]
		public void LaListeRechargeeSuitLesCasesDeclaresEtNonDeclares()
		{
			_newCompanyFile((mainManager, salarie) =>
			{
				ISalarieAmorcageDonneesVariablesDSN amorcage = mainManager.DeclarationDSNManager.CreateSalarieAmorcageDonneesVariablesDSN();
				amorcage.IdSalarieDadsu = salarie.SalarieDADSU.InstanceId;
				amorcage.NatureAmorcage = NatureAmorcageDonneesDSN.EmbaucheEffective;
				amorcage.DateEvenement = new UbiDate(2024, 2, 1);
			});

			using (var liste = _listeChargee<SignalAmorcageDonneesDSN_Liste>())
			{
				// The seeding is not declared yet: listed with « Non déclarés » alone, not with « Déclarés » alone, when the
				// list is loaded again (LoadDataSource reads the header's boxes).
				var entete = _champ<Forms.Declarations.Controls.EnteteSelectionListeEvnts>(liste, "_enteteSelectionListeEvnts");
				_champ<PaieCheckBox>(entete, "_ckDeclares").Checked = false;
				liste.LoadDataSource();
				Assert.Single((DSNListeHelper.ListeVuesAmorcageDonneesDSN)liste.BindingSource.DataSource);
				_champ<PaieCheckBox>(entete, "_ckDeclares").Checked = true;
				_champ<PaieCheckBox>(entete, "_ckNonDeclares").Checked = false;
				liste.LoadDataSource();
				Assert.Empty((DSNListeHelper.ListeVuesAmorcageDonneesDSN)liste.BindingSource.DataSource);
			}
		}

		private static T _champ<T>(object form, string nom)
		{
			return (T)form.GetType().GetField(nom, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}
	}
}
