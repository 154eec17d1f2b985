using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Tools;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql.Drivers.SqlServerCE.Tests;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The DADS-U and employer-attestation creation dialogs, on a company file of this machine's MariaDB set as the
	/// program's current company (as the COM ticket does), and the tracking windows' lists of what they create.
	/// </summary>
	public partial class DadsuCreationTests : IClassFixture<MariaDbServer>
	{
		static DadsuCreationTests()
		{
			UbiCore.SetServerSide();
			// The specification's code lists are read from the Resources folder beside the program, as its start sets it.
			CalculsDadsuServices.Init(new MasterDataServiceNoUpdate());
		}

		/// <summary>
		/// A company with its main establishment and two employees, the program's current company.
		/// </summary>
		private static IPaieMainManager _newCompany(out ISalarie salarie)
		{
			IPaieMainManager mainManager = CompanyFiles.New("dadsu4_");
			salarie = null;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				ISociete societe = mainManager.DossierManager.CreateSociete();
				societe.Code = "S01";
				mainManager.DossierManager.CreateSocieteProfil().Societe = societe;
				mainManager.DossierManager.CreateSocieteParametres().Societe = societe;
				IEtablissement etablissement = mainManager.DossierManager.CreateEtablissement();
				etablissement.Code = "E01";
				etablissement.RaisonSociale = "ATELIER MARTIN";
				etablissement.Siret = "73282932000074";
				societe.EtablissementPrincipal = etablissement;
				mainManager.DossierManager.CreateEtablissementParametres().Etablissement = etablissement;
				mainManager.DeclarationDADSUManager.CreateEtablissementDADSU().IdEtablissement = etablissement.InstanceId;
				IEtablissementTauxAT tauxAT = mainManager.DossierManager.CreateEtablissementTauxAT();
				tauxAT.Etablissement = etablissement;
				tauxAT.CodeRisque = "251ZA";
				foreach (string nom in new[] { "MARTIN", "DURAND" })
				{
					salarie = mainManager.SalariesManager.CreateSalarie();
					salarie.Code = nom.Substring(0, 3);
					salarie.Nom = nom;
					salarie.NoSSNumero = nom == "MARTIN" ? "1800175123456" : "2850275123457";
					salarie.NoSSCle = nom == "MARTIN" ? "60" : "71";
					salarie.SalariePoste.DateEntree = new UbiDate(2020, 1, 1);
					salarie.SalariePoste.Etablissement = etablissement;
					salarie.SalariePoste.EtablissementTauxAT = tauxAT;
					mainManager.DeclarationCICEManager.CreateSalariePosteCICE().IdSalariePoste = salarie.SalariePoste.InstanceId;
				}
				scope.Commit();
			}
			PaieDesktopManager.SetCurrentPaieMainManager(mainManager);
			return mainManager;
		}

		private static T _champ<T>(object fenetre, string nom)
		{
			return (T)fenetre.GetType().GetField(nom, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fenetre);
		}

		private static IEnumerable<SxxLigneTable> _liste(Form dialogue, string combo)
		{
			return ((IEnumerable<SxxLigneTable>)_champ<PaieCBListe>(dialogue, combo).DataSourceExterne) ?? new SxxLigneTable[0];
		}

		/// <summary>
		/// Shows the creation dialog as the tracking window does; once shown, <paramref name="saisie"/> fills it and its
		/// save button is clicked. A message it shows is read and answered, and the dialog is then left without saving.
		/// </summary>
		private static List<string> _creation(Form dialogue, Action saisie)
		{
			var messages = new List<string>();
			bool affiche = false, saisi = false;
			dialogue.Shown += (s, e) => affiche = true;
			using (var minuterie = new Timer { Interval = 300 })
			{
				minuterie.Tick += (s, e) =>
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
					{
						string texte = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string
							?? (form != dialogue && form.Modal ? form.Text : null);
						if (texte != null && form.DialogResult == DialogResult.None)
						{
							bool sortie = texte.StartsWith("Vous avez des modifications en cours");
							if (!sortie)
								messages.Add(texte);
							form.DialogResult = sortie ? DialogResult.No : DialogResult.OK;
							if (!sortie)
								dialogue.DialogResult = DialogResult.Cancel;
						}
					}
					if (affiche && !saisi)
					{
						saisi = true;
						saisie();
						// Clicked outside the timer's tick, so that the timer answers the messages the save shows.
						dialogue.BeginInvoke(new Action(() => dialogue.AcceptButton.PerformClick()));
					}
				};
				minuterie.Start();
				dialogue.ShowDialog();
			}
			return messages;
		}

		/// <summary>
		/// The activity periods' dates (S40.G01.00.001 start, .003 end) stored in the employees' blocks of a generated declaration.
		/// </summary>
		private static List<string> _periodes(IPaieMainManager mainManager, IDADSU dadsu)
		{
			mainManager.LoadDADSUComplete(dadsu, out ListDADSUGroupesCached groupes, out ListDADSURubriquesCached rubriques, false, true);
			var periodes = new List<string>();
			foreach (DADSUGroupeCached groupe in groupes.Where(g => g.Numero == "S30"))
			{
				mainManager.LoadDADSURubriques(groupe, out ListDADSURubriquesCached rubriquesSalarie, true);
				periodes.AddRange(rubriquesSalarie.Where(r => r.Numero == "S40.G01.00.001" || r.Numero == "S40.G01.00.003").Select(r => r.Numero + "=" + r.ValeurInitiale));
			}
			return periodes;
		}

		/// <summary>
		/// Runs a job of the window, answering OK to the messages it shows.
		/// </summary>
		private static List<string> _messages(Action job)
		{
			var messages = new List<string>();
			using (var minuterie = new Timer { Interval = 300 })
			{
				minuterie.Tick += (s, e) =>
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
						if (form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) is string texte && form.DialogResult == DialogResult.None)
						{
							messages.Add(texte);
							form.DialogResult = DialogResult.OK;
						}
				};
				minuterie.Start();
				job();
			}
			return messages;
		}

		[Fact]
		public void UneDADSUCreeeDepuisSaFenetreEstListeeDansLeSuivi()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			using (var suivi = new DADSU_SuiviDeclarations(null))
			{
				var dialogue = new CreationDADSU_DADSU(suivi, false);
				// Saved and closed with no message (under Mono its closing writes each shown value back, unchanged, in the
				// read-only mode the save returned to).
				Assert.Empty(_creation(dialogue, () =>
				{
					_champ<PaieCBEnum>(dialogue, "_cbMessage").SelectedValue = MessageDADSU.Complete;
					_champ<PaieCBListe>(dialogue, "_cbMotifDepot").Value = "FE";
				}));

				IDADSU dadsu = mainManager.DeclarationDADSUManager.GetDADSUByPK(dialogue.IdDADSU);
				Assert.Equal(MessageDADSU.Complete, dadsu.Message);
				Assert.Equal(new UbiDate(DADSUVersion.AnneeDADSU, 12, 31), dadsu.DateFin);
				Assert.Equal("FE", dadsu.MotifDepot);
				// Outside a scope, its stored value written back changes nothing; a real change is still refused.
				dadsu.DateFin = new UbiDate(DADSUVersion.AnneeDADSU, 12, 31);
				Assert.Contains("outside a valid scope", Assert.ThrowsAny<Exception>(() => dadsu.DateFin = new UbiDate(DADSUVersion.AnneeDADSU, 6, 30)).Message);
				// The tracking window's list (its GetDataSource, the central store's archiving setting aside).
				var liste = DADSUListeHelper.ListeVuesN4DS.RemplitListe(false, DeclarationsHelper.FiltreEnum.Toutes, false, null, mainManager);
				Assert.Equal(dialogue.IdDADSU, Assert.Single(liste).IdDeclarationSuivi);
			}
		}
		[Fact]
		public void LAncienSuiviDesDADSUNeListePlusLesEnvoyeesQuandEnvoyeesEstDecoche()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// A declaration of 2019 sent, one of 2020 in progress.
				foreach (int annee in new[] { 2019, 2020 })
				{
					IDADSU dadsu = mainManager.DeclarationDADSUManager.CreateDADSU();
					dadsu.Message = MessageDADSU.Complete;
					dadsu.DateDebut = new UbiDate(annee, 1, 1);
					dadsu.DateFin = new UbiDate(annee, 12, 31);
					dadsu.Statut = annee == 2019 ? StatutDADSU.Envoyee : StatutDADSU.EnCours;
				}
				scope.Commit();
			}
			using (var suivi = new OldDADSU_SuiviDeclarations(MessageDADSU.Complete, null))
			{
				// The user unticks « Envoyées »: the list keeps the declaration in progress only.
				_champ<CheckBox>(suivi, "_ckEnvoyees").Checked = false;
				var liste = (System.Collections.IEnumerable)_champ<BindingSource>(suivi, "_listeDADSUs").DataSource;
				Assert.Equal(StatutDADSU.EnCours, Assert.Single(liste.Cast<IDADSU>()).Statut);
			}
		}

		[Fact]
		public void UneDADSUGenereeEstMarqueeGenereeEtGardeSesGroupesEmetteurEntrepriseEtTotal()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			IDADSU dadsu;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				dadsu = mainManager.DeclarationDADSUManager.CreateDADSU();
				dadsu.Message = MessageDADSU.Complete;
				dadsu.DateDebut = new UbiDate(2020, 1, 1);
				dadsu.DateFin = new UbiDate(2020, 12, 31);
				scope.Commit();
			}
			using (var suivi = new DADSU_SuiviDeclarations(null))
			{
				// Generated as the window does it after a creation (no confirmation asked).
				Assert.Empty(_messages(() => PaieAppelsMainManagerHelper.DADSU.RegenererDADSU(suivi, mainManager, dadsu, true, false, null)));

				Assert.True(mainManager.DeclarationDADSUManager.GetDADSUByPK(dadsu.InstanceId).Initialisee);
				mainManager.LoadDADSUComplete(dadsu, out ListDADSUGroupesCached groupes, out ListDADSURubriquesCached rubriques, false, true);
				Assert.Equal(new[] { "S10", "S20", "S90" }, groupes.Select(g => g.Numero).Distinct().OrderBy(n => n));
				Assert.Equal("01012020", rubriques.Single(r => r.Numero == "S20.G01.00.003.001").ValeurInitiale);
				// Its file, as the send and the check produce it, holds the declared period, and the DADS-U check accepts it.
				string flux = PaieAppelsMainManagerHelper.DADSU.GenererFlux(suivi, mainManager, dadsu.InstanceId, false, null);
				Assert.Contains("S20.G01.00.003.001,'01012020'", flux);
				DadsuWindowTests.ProgrammeDeControle(dadsu.Version.ToString());
				Assert.True(new DADSUCTLHelper().ControlerFlux(flux, dadsu.Version, dadsu.Message));

				// Printed through the reports (039) as the DADS-U edition window prints it: the declaration and its period.
				var rapport = new Microsoft.Reporting.WinForms.LocalReport();
				var infos = PaieDirectHelper.GetInfosLogicielPaie();
				using (AlteTra.Report.ReportHelpers.DeclarationDADSU.EditionDADSUHelper.SetLocalReport(0, rapport, false, dadsu.Libelle, new DADSUPaieManager(dadsu, infos), dadsu, infos, dadsu.Message, true, true, true, null, null, false, null, null, true, null, null))
					Assert.Contains("<td>01/01/2020 00:00:00</td><td>12/31/2020 00:00:00</td>", System.Text.Encoding.UTF8.GetString(rapport.Render("WORD")));
			}
		}

		[Fact]
		public void LaDADSUDeDeuxSalariesPayesTientLeursBlocsS30EtS40()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			IDADSU dadsu;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// Each employee's payslips of the year's last two months, as the payroll gives them.
				foreach (ISalarie paye in mainManager.SalariesManager.GetAllSalaries())
					for (int mois = 11; mois <= 12; mois++)
					{
						IBulletin bulletin = mainManager.BulletinsManager.CreateBulletin();
						bulletin.IdSalariePoste = paye.SalariePoste.InstanceId;
						bulletin.DateDebut = new UbiDate(2020, mois, 1);
						bulletin.DateFin = bulletin.DateDebut.EndOfMonth;
					}
				dadsu = mainManager.DeclarationDADSUManager.CreateDADSU();
				dadsu.Message = MessageDADSU.Complete;
				dadsu.DateDebut = new UbiDate(2020, 1, 1);
				dadsu.DateFin = new UbiDate(2020, 12, 31);
				scope.Commit();
			}
			using (var suivi = new DADSU_SuiviDeclarations(null))
			{
				Assert.Empty(_messages(() => PaieAppelsMainManagerHelper.DADSU.RegenererDADSU(suivi, mainManager, dadsu, true, false, null)));
				string flux = null;
				Assert.Empty(_messages(() => flux = PaieAppelsMainManagerHelper.DADSU.GenererFlux(suivi, mainManager, dadsu.InstanceId, false, null)));
				// Each employee's block (his NIR) is in the file.
				foreach (string nir in new[] { "1800175123456", "2850275123457" })
					Assert.Contains("S30.G01.00.001,'" + nir + "'\n", flux);
				// Each employee's block is stored with his activity period, the declared year (he was hired before).
				Assert.Equal(new[] { "S40.G01.00.001=01012020", "S40.G01.00.001=01012020", "S40.G01.00.003=31122020", "S40.G01.00.003=31122020" }, _periodes(mainManager, dadsu).OrderBy(p => p));
				// The file holds both activity periods (the file reading brings the stored sub-groups back).
				Assert.Equal(2, flux.Split('\n').Count(l => l == "S40.G01.00.001,'01012020'"));
				Assert.Equal(2, flux.Split('\n').Count(l => l == "S40.G01.00.003,'31122020'"));
			}
		}

		[Fact]
		public void UneAttestationEmployeurCreeePourUnSalarieGardeSesDatesDeContrat()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			// The employee's contract start, as his DADS-U values give it.
			using (var scope = new UbiTransactionScope(mainManager))
			{
				ISalarieDADSU salarieDADSU = salarie.GetSalarieDADSU(mainManager) ?? mainManager.DeclarationDADSUManager.CreateSalarieDADSU();
				salarieDADSU.IdSalarie = salarie.InstanceId;
				ISalarieDADSURubrique debutContrat = mainManager.DeclarationDADSUManager.CreateSalarieDADSURubrique();
				debutContrat.SalarieDADSU = salarieDADSU;
				debutContrat.Numero = "DEBUT_CONTRAT_TRAVAIL";
				debutContrat.Valeur = "01/01/2020";
				scope.Commit();
			}
			using (var suivi = new AED_SuiviDeclarations(null))
			{
				var dialogue = new CreationDADSU_AED(suivi, null);
				Assert.Empty(_creation(dialogue, () =>
				{
					// The employee chosen, then the dates typed in, each field left as the user does (validated).
					_champ<PaieCBListe>(dialogue, "_cbSalarie").Value = salarie.InstanceId;
					_champ<PaieCBDate>(dialogue, "_dpDateDebut").BindableValue = new DateTime(2024, 1, 1);
					_champ<PaieCBDate>(dialogue, "_dpDateFinContrat").BindableValue = new DateTime(2024, 6, 30);
					_champ<PaieCBDate>(dialogue, "_dpDJTP").BindableValue = new DateTime(2024, 6, 28);
					// The break reason and the notice type (end of fixed-term contract, no notice clause), chosen among the
					// codes of the specification's lists that the dialog shows.
					Assert.Contains(_liste(dialogue, "_cbMotifRupture"), l => l.Code == "031");
					Assert.Contains(_liste(dialogue, "_cbTypePreavis"), l => l.Code == "90");
					_champ<PaieCBListe>(dialogue, "_cbMotifRupture").Value = "031";
					_champ<PaieCBListe>(dialogue, "_cbTypePreavis").Value = "90";
					dialogue.ValidateChildren();
				}));

				IDADSU aed = mainManager.DeclarationDADSUManager.GetDADSUByPK(dialogue.IdDADSU);
				Assert.Equal(MessageDADSU.AED, aed.Message);
				Assert.Equal<Guid?>(salarie.InstanceId, aed.IdSalarie);
				Assert.Equal(new UbiDate(2024, 1, 1), aed.DateDebut);
				Assert.Equal(new UbiDate(2024, 6, 30), aed.AEDDateFinContrat);
				Assert.Equal(new UbiDate(2024, 6, 28), aed.DateFin);
				// The attestations' tracking list (its GetDataSource with no employee filter).
				var liste = DADSUListeHelper.ListeVuesN4DS.RemplitListe(true, DeclarationsHelper.FiltreEnum.Toutes, false, null, mainManager);
				Assert.Equal(aed.InstanceId, Assert.Single(liste).IdDeclarationSuivi);

				// Sent in batch before it is generated (its file text needs the DADS-U specification, absent here): refused.
				string envoi = "";
				var refus = _messages(() => envoi = SaisieDADSUHelper.EnvoieDADSUs(suivi, mainManager, liste));
				Assert.Null(envoi);
				Assert.Equal("La sélection ne contient que des déclarations non générées. Elles ne peuvent pas être envoyées.", Assert.Single(refus));

				// Generated as the window does after a creation: it holds the employee's S30 block (read again from the
				// employee's file), and it opens as the editor opens it.
				Assert.Empty(_messages(() => PaieAppelsMainManagerHelper.DADSU.RegenererDADSU(suivi, mainManager, aed, true, false, null)));
				mainManager.LoadDADSUComplete(aed, out ListDADSUGroupesCached groupes, out ListDADSURubriquesCached rubriques, true, true);
				Assert.Contains(rubriques, r => r.Numero == "S30.G01.00.001" && r.ValeurInitiale == salarie.NoSSNumero);
				IDADSU ouverte = null;
				DADSUPaieManager dadsuPaieManager = null;
				Assert.True(SaisieDADSUHelper.OuvreDADSU(suivi, mainManager, ref ouverte, ref dadsuPaieManager, aed.InstanceId, false, false, false, null));
				string flux = null;
				Assert.Empty(_messages(() => flux = PaieAppelsMainManagerHelper.DADSU.GenererFlux(suivi, mainManager, aed.InstanceId, false, null)));
				Assert.Contains("S30.G01.00.001,'" + salarie.NoSSNumero + "'", flux);
				// and only its own employee's (the attestation declares the employee it was created for, not MARTIN).
				Assert.DoesNotContain("S30.G01.00.001,'1800175123456'", flux);
				// Its employee's block is stored with one activity period a month from the contract's start to its end.
				var periodes = _periodes(mainManager, aed);
				Assert.Contains("S40.G01.00.001=01062024", periodes);
				Assert.Contains("S40.G01.00.003=30062024", periodes);
				Assert.DoesNotContain("S40.G01.00.001=01072024", periodes);
				// Its last period's contract break group holds the break reason chosen in the dialog, the contract's dates (its start
				// from the employee's DADS-U values, its end from the attestation) and the last day worked and paid, in the file too.
				Assert.Contains("S48.G55.00.001,'031'", flux);
				Assert.Contains("S48.G55.00.002.001,'01012020'", flux);
				Assert.Contains("S48.G55.00.002.002,'30062024'", flux);
				Assert.Contains("S48.G55.00.005,'28062024'", flux);
			}
		}
	}
}
