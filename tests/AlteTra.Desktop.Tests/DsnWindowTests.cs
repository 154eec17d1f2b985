using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Sql.Drivers.SqlServerCE.Tests;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The DSN tracking window's jobs on a company file of this machine's MariaDB, set as the program's current company
	/// (as the COM ticket does), through the helpers the window's handlers call.
	/// </summary>
	public partial class DsnWindowTests : IClassFixture<MariaDbServer>
	{

		static DsnWindowTests()
		{
			UbiCore.SetServerSide();
		}

		/// <summary>
		/// A company file of its own with one establishment and two employees, current in the program.
		/// </summary>
		private static IPaieMainManager _newCompanyFile(out IEtablissement etablissement)
		{
			IPaieMainManager mainManager = CompanyFiles.New("dsnw_");
			using (var scope = new UbiTransactionScope(mainManager))
			{
				ISociete societe = mainManager.DossierManager.CreateSociete();
				societe.Code = "SOC";
				mainManager.DossierManager.CreateSocieteProfil().Societe = societe;
				mainManager.DossierManager.CreateSocieteParametres().Societe = societe;
				etablissement = mainManager.DossierManager.CreateEtablissement();
				etablissement.Code = "ETAB";
				etablissement.RaisonSociale = "ATELIER MARTIN";
				etablissement.Siret = "73282932000074";
				societe.EtablissementPrincipal = etablissement;
				mainManager.DossierManager.CreateEtablissementParametres().Etablissement = etablissement;
				mainManager.DeclarationDADSUManager.CreateEtablissementDADSU().IdEtablissement = etablissement.InstanceId;
				foreach (string nom in new[] { "MARTIN", "DURAND" })
				{
					ISalarie salarie = mainManager.SalariesManager.CreateSalarie();
					salarie.Code = nom.Substring(0, 3);
					salarie.Nom = nom;
					salarie.NoSSNumero = nom == "MARTIN" ? "1800175123456" : "2850275123457";
					salarie.NoSSCle = nom == "MARTIN" ? "60" : "71";
					ISalariePoste poste = salarie.SalariePoste;
					poste.DateEntree = new UbiDate(2020, 1, 1);
					poste.Etablissement = etablissement;
					poste.EtablissementTauxAT = mainManager.DossierManager.CreateEtablissementTauxAT();
					poste.EtablissementTauxAT.Etablissement = etablissement;
					poste.EtablissementTauxAT.CodeRisque = "251ZA";
					poste.EtablissementTauxAT.TauxAT = 1.5m;
					mainManager.DeclarationCICEManager.CreateSalariePosteCICE().IdSalariePoste = poste.InstanceId;
				}
				scope.Commit();
			}
			CompanyFiles.CentralStore("dsnwo_");
			PaieDesktopManager.SetCurrentPaieMainManager(mainManager);
			return mainManager;
		}

		/// <summary>
		/// The company file read again from its database by a new cache, current in the program, as a start of the program
		/// opens it.
		/// </summary>
		private static IPaieMainManager _reopen(IPaieMainManager mainManager)
		{
			var cache = new UbiCache(mainManager.Cache.ConnectionInfo, PaieWorld.Instance);
			cache.BeforeCacheInitialized();
			cache.InitializeTables();
			cache.CacheInitialized();
			PaieDesktopManager.SetCurrentPaieMainManager((IPaieMainManager)cache.RootObject);
			return (IPaieMainManager)cache.RootObject;
		}

		/// <summary>
		/// The window's "Create" once the creation dialog is validated: the establishment's monthly DSN, all of it.
		/// </summary>
		private static List<Guid> _creeDSNMensuelle(PaieForm fenetre, IPaieMainManager mainManager, IEtablissement etablissement)
		{
			var parametres = new CreationDSNParametres(DSNPaieHelper.GetVersionCahierFromPaieMainManager(mainManager), NatureDSN.DSNMensuelle, false);
			parametres.AddEtablissementDSNMensuelle(etablissement, CreationDSNParametres.ChampDeclarationDSNEnum.Totale, mainManager);
			return SaisieDSNHelper.CreationDSNs(fenetre, mainManager, parametres);
		}

		/// <summary>
		/// Runs a job of the window; every other dialog it opens (messages, error pages) is read and closed, unless the
		/// given answer answers it.
		/// </summary>
		private static List<string> _dialoguesFermes(Action job, Func<Form, bool> repond = null)
		{
			var textes = new List<string>();
			var minuterie = new Timer { Interval = 500 };
			minuterie.Tick += (s, e) =>
			{
				foreach (Form dialogue in Application.OpenForms.Cast<Form>().ToList())
				{
					if (dialogue.Modal && !(dialogue is PaieProgressBarAsync))
					{
						var message = dialogue.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
						textes.Add(dialogue.Text + ": " + message?.GetValue(dialogue) + string.Join(" ", _textes(dialogue)));
						if (repond == null || !repond(dialogue)) dialogue.Close();
					}
				}
			};
			minuterie.Start();
			try { job(); }
			finally { minuterie.Dispose(); }
			return textes;
		}

		private static IEnumerable<string> _textes(Control control)
		{
			foreach (Control enfant in control.Controls)
			{
				if (!string.IsNullOrEmpty(enfant.Text)) yield return enfant.Text;
				foreach (string texte in _textes(enfant)) yield return texte;
			}
		}

		[Fact]
		public void UneNouvelleDSNMensuelleEstCreeePourLEtablissement()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			using (var fenetre = new PaieForm(null))
			{
				List<Guid> ids = null;
				Assert.Empty(_dialoguesFermes(() => ids = _creeDSNMensuelle(fenetre, mainManager, etablissement)));

				IDSNAncetre dsn = mainManager.DeclarationDSNManager.GetDSNAncetreByPK(Assert.Single(ids));
				Assert.Equal(NatureDSN.DSNMensuelle, dsn.Nature);
				Assert.Equal(StatutDSN.EnCours, dsn.Statut);
			}
		}

		/// <summary>
		/// The window's grid source for its current tab, as its refresh asks it.
		/// </summary>
		private static List<DSNListeHelper.VueDSN> _lignesOnglet(DSN_SuiviDeclarations fenetre)
		{
			var source = typeof(DSN_SuiviDeclarations).GetMethod("GetDataSource", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			return ((IEnumerable<DSNListeHelper.VueDSN>)source.Invoke(fenetre, new object[] { DeclarationsHelper.FiltreEnum.Toutes })).ToList();
		}

		[Fact]
		public void LeSuiviListeLaDSNMensuelleDansSonOngletEtPasDansLesArretsDeTravail()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				Guid id = Assert.Single(_creeDSNMensuelle(fenetre, mainManager, etablissement));

				Assert.Equal(id, Assert.Single(_lignesOnglet(fenetre)).IdDeclarationSuivi);
				fenetre.Show();
				fenetre.ChangeListeDSN(NatureDSN.ArretTravail, false);
				Assert.Empty(_lignesOnglet(fenetre));
			}
		}

		[Fact]
		public void LeControleDSNValControleLeFichierDeLaDeclarationGeneree()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			string dossier = _dsnVal();
			string ancien = AlteTra.Velnefen.Main.ClientSettings.Instance.CheminDSNCTL;
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				try
				{
					AlteTra.Velnefen.Main.ClientSettings.Instance.CheminDSNCTL = dossier;
					Guid id = Assert.Single(_creeDSNMensuelle(fenetre, mainManager, etablissement));
					_dialoguesFermes(() => PaieAppelsMainManagerHelper.DSN.RegenererDSN(fenetre, mainManager, id, true, null));

					// "DSN-Val control": the declaration's file is checked, the control is recorded on it, without anomaly.
					IDSNAncetre dsn = mainManager.DeclarationDSNManager.GetDSNAncetreByPK(id);
					_dialoguesFermes(() => SaisieDSNHelper.ControleDSNVal(fenetre, mainManager, dsn, null));
					dsn = mainManager.DeclarationDSNManager.GetDSNAncetreByPK(id);
					Assert.NotNull(dsn.DateDernierControl);
					Assert.True(dsn.ControlDsnVal);
					Assert.Equal(0, dsn.NbAnomalie);
				}
				finally
				{
					AlteTra.Velnefen.Main.ClientSettings.Instance.CheminDSNCTL = ancien;
					System.IO.Directory.Delete(dossier, true);
				}
			}
		}

		[Fact]
		public void LeCheminDSNValDesPreferencesNEstRetenuQueSIlMeneAuProgramme()
		{
			// The preferences' DSN-Val path names a folder: the control is set up only once the version's program is in it.
			string dossier = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dsnw_" + Guid.NewGuid().ToString("N"));
			System.IO.Directory.CreateDirectory(dossier);
			string ancien = AlteTra.Velnefen.Main.ClientSettings.Instance.CheminDSNCTL;
			try
			{
				AlteTra.Velnefen.Main.ClientSettings.Instance.CheminDSNCTL = dossier;
				Assert.False(DSNCTLHelper.ParametrageDSNValidateurOk(VersionDSN.P26V01));
				System.IO.File.WriteAllText(System.IO.Path.Combine(dossier, "DSN-CTL-P26V01.exe"), "");
				Assert.True(DSNCTLHelper.ParametrageDSNValidateurOk(VersionDSN.P26V01));
			}
			finally
			{
				AlteTra.Velnefen.Main.ClientSettings.Instance.CheminDSNCTL = ancien;
				System.IO.Directory.Delete(dossier, true);
			}
		}

		[Fact]
		public void UneDeclarationPASRAUCreeeEstListeeDansLeSuiviPASRAU()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, true, null))
			{
				// The PASRAU window's "Create": the version is the company's PASRAU one.
				var parametres = new CreationDSNParametres(DSNPaieHelper.GetVersionCahierPASRAU(null, mainManager), NatureDSN.DSNMensuelle, true);
				parametres.AddEtablissementDSNMensuelle(etablissement, CreationDSNParametres.ChampDeclarationDSNEnum.Totale, mainManager);
				Guid id = Assert.Single(SaisieDSNHelper.CreationDSNs(fenetre, mainManager, parametres));

				DSNListeHelper.VueDSN ligne = Assert.Single(_lignesOnglet(fenetre));
				Assert.Equal(id, ligne.IdDeclarationSuivi);
				Assert.True(ligne.EstPASRAU);
			}
		}

		[Fact]
		public void UneDSNFractionneeDonneUneDeclarationParFraction()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				// As the split page leaves: the establishment chosen, two fractions.
				var parametres = new CreationDSNParametres(DSNPaieHelper.GetVersionCahierFromPaieMainManager(mainManager), NatureDSN.DSNMensuelle, false) { SaisieForceeNombreFractions = true };
				parametres.AddEtablissementDSNMensuelle(etablissement.InstanceId, CreationDSNParametres.ChampDeclarationDSNEnum.Totale, 2, mainManager);
				List<Guid> ids = SaisieDSNHelper.CreationDSNs(fenetre, mainManager, parametres);

				// One declaration per fraction, numbered 1/2 and 2/2.
				List<DSNListeHelper.VueDSN> lignes = _lignesOnglet(fenetre).OrderBy(l => l.NumeroFraction).ToList();
				Assert.Equal(ids.OrderBy(i => i), lignes.Select(l => l.IdDeclarationSuivi).OrderBy(i => i));
				Assert.Equal(new[] { "1/2", "2/2" }, lignes.Select(l => l.NumeroFraction + "/" + l.NombreFractions));
			}
		}

		[Fact]
		public void LAnnuleEtRemplaceDUneDeclarationGenereeCreeSaRemplacante()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				Guid id = Assert.Single(_creeDSNMensuelle(fenetre, mainManager, etablissement));
				var annuleRemplace = typeof(DSN_SuiviDeclarations).GetMethod("AnnuleRemplaceDeclaration", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
				// Not generated yet, it is refused.
				Assert.Contains("La déclaration n'est pas générée.", Assert.Single(_dialoguesFermes(() => annuleRemplace.Invoke(fenetre, new object[] { _lignesOnglet(fenetre).Cast<IDeclarationSuivi>().ToList() }))));

				// Its first generation (as the entry wizard asks it), then "Cancel and replace" confirmed.
				_dialoguesFermes(() => PaieAppelsMainManagerHelper.DSN.RegenererDSN(fenetre, mainManager, id, true, null));
				Assert.True(mainManager.DeclarationDSNManager.GetDSNAncetreByPK(id).Initialisee);
				_dialoguesFermes(() => annuleRemplace.Invoke(fenetre, new object[] { _lignesOnglet(fenetre).Cast<IDeclarationSuivi>().ToList() }), d => (d.DialogResult = DialogResult.Yes) == DialogResult.Yes);

				DSNListeHelper.VueDSN remplacante = Assert.Single(_lignesOnglet(fenetre), l => l.IdDeclarationSuivi != id);
				Assert.Equal(id, remplacante.IdDSNPrecedente);
				Assert.True(remplacante.TypeDeclaration == TypeDeclarationDSN.AnnuleRemplace || DSNPaieHelper.DSNEstTypeAnnuleRemplace(remplacante.TypeDeclaration));
			}
		}

		[Fact]
		public void LaListeDesContratsDeTravailMontreLeContratDuSalarie()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			ISalarie salarie = mainManager.SalariesManager.GetAllSalaries().First(s => s.Nom == "MARTIN");
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// A contract on the employee's declaration record, as the contract sheet saves it.
				ISalarieContratTravailDSN contrat = mainManager.DeclarationDSNManager.CreateSalarieContratTravailDSN();
				contrat.IdSalarieDADSU = salarie.SalarieDADSU.InstanceId;
				contrat.IDContratTravail = "C1";
				contrat.NumeroContrat = "00001";
				contrat.DateDebut = new UbiDate(2020, 1, 1);
				contrat.DateEmbauche = new UbiDate(2020, 1, 1);
				scope.Commit();
			}
			// The employment contracts list of the DSN window, loaded as it loads itself.
			using (var liste = (Forms.DSN.Tools.SalariesContratsTravail_Liste)Activator.CreateInstance(typeof(Forms.DSN.Tools.SalariesContratsTravail_Liste),
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new object[] { null }, null))
			{
				liste.LoadDataSource();
				var ligne = Assert.Single((DSNListeHelper.ListeVuesContratTravail)liste.BindingSource.DataSource);
				Assert.Equal("00001", ligne.NumeroContrat);
				Assert.Equal("MARTIN", ligne.NomSalarie);
			}
		}

		[Fact]
		public void LEnvoiDansUnFichierEcritLaDeclarationGeneree()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// The DSN emitter settings, as their window saves them: the main establishment emits.
				(mainManager.DeclarationDSNManager.ParametrageDSNEmetteur ?? mainManager.DeclarationDSNManager.CreateParametrageDSNEmetteur()).PrendreEtablissementPrincipal = true;
				// The DSN calculation of the pay amount (S21.G00.51.013) sums the base of the basic salary pay item for pay type 001.
				IRubrique salaireBase = mainManager.PlanPaieManager.CreateRubrique();
				salaireBase.Code = "SALBASE";
				ICalculDSN calcul = mainManager.DeclarationDSNManager.CreateCalculDSN();
				calcul.Code = "S21.G00.51.013";
				calcul.TypeCalcul = TypeCalculDonnee.Somme;
				IAssociationCalculDonneeRubrique association = mainManager.DeclarationsManager.CreateAssociationCalculDonneeRubrique();
				association.IdCalculDonnee = calcul.InstanceId;
				association.IdRubrique = salaireBase.InstanceId;
				association.Nature = "001";
				association.Element = TypeElementCalculDonneeEnum.Base;
				// Each employee's payslip of the declared month.
				foreach (ISalarie salarie in mainManager.SalariesManager.GetAllSalaries())
				{
					IBulletin bulletin = mainManager.BulletinsManager.CreateBulletin();
					bulletin.IdSalariePoste = salarie.SalariePoste.InstanceId;
					bulletin.DateDebut = new UbiDate(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month, 1);
					bulletin.DateFin = bulletin.DateDebut.EndOfMonth;
					bulletin.DatePaiement = bulletin.DateFin;
					IBulletinRubrique ligne = mainManager.BulletinsManager.CreateBulletinRubrique();
					ligne.IdBulletin = bulletin.InstanceId;
					ligne.IdRubrique = salaireBase.InstanceId;
					ligne.Base = salarie.Nom == "MARTIN" ? 2100m : 1850m;
				}
				scope.Commit();
			}
			string fichier = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dsnw_" + Guid.NewGuid().ToString("N") + ".txt");
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				Guid id = Assert.Single(_creeDSNMensuelle(fenetre, mainManager, etablissement));
				_dialoguesFermes(() => PaieAppelsMainManagerHelper.DSN.RegenererDSN(fenetre, mainManager, id, true, null));
				// sent from the company file opened again, as the program's next start reads it
				mainManager = _reopen(mainManager);
				fenetre.Show();
				// The send dialog answered as the user does: « Autre emplacement » with no file, OK: refused with its message,
				// once, and still open; then its name, not checked before sending, OK; then "send despite not being checked";
				// no other dialog (an error) comes up.
				var autres = new List<string>();
				int refus = 0;
				List<string> textes = _dialoguesFermes(() => SaisieDSNHelper.EnvoieDSNs(fenetre, mainManager, _lignesOnglet(fenetre), false, SaisieDSNHelper.TypeFluxDSN.Envoi, null), d =>
				{
					if (d is Forms.DSN.Tools.DSNErreursControle controle)
					{
						controle.CkContinuer.Checked = true;
						controle.BeginInvoke(controle.BtOK.PerformClick);
					}
					if (d is Forms.DSN.Tools.DSNEnvoi dialogue)
					{
						var champ = typeof(Forms.DSN.Tools.DSNEnvoi).GetField("_rbFichier", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
						((RadioButton)champ.GetValue(dialogue)).Checked = true;
						champ = typeof(Forms.DSN.Tools.DSNEnvoi).GetField("_tbFichier", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
						if (Application.OpenForms.Cast<Form>().Any(f => f.Modal && f != dialogue) || refus++ == 0)
						{
							if (refus == 1) { ((Control)champ.GetValue(dialogue)).Text = ""; dialogue.BeginInvoke(dialogue.BtOK.PerformClick); }
							return true;
						}
						((Control)champ.GetValue(dialogue)).Text = fichier;
						champ = typeof(Forms.DSN.Tools.DSNEnvoi).GetField("_ckControler", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
						((CheckBox)champ.GetValue(dialogue)).Checked = false;
						// (clicked once this tick is over: the send runs its own dialogs)
						dialogue.BeginInvoke(dialogue.BtOK.PerformClick);
					}
					if (!(d is Forms.DSN.Tools.DSNErreursControle || d is Forms.DSN.Tools.DSNEnvoi)) autres.Add(d.Text);
					return d is Forms.DSN.Tools.DSNErreursControle || d is Forms.DSN.Tools.DSNEnvoi;
				});
				Assert.Single(autres);
				Assert.Single(textes, t => t.Contains("Vous devez sélectionner un fichier."));
				// sent for real: the declaration is marked sent
				Assert.Equal(StatutDSN.Envoyee, mainManager.DeclarationDSNManager.GetDSNAncetreByPK(id).Statut);
				// and listed as sent (its status's own label, not an alias's name)
				Assert.Equal("Envoyée", Assert.Single(_lignesOnglet(fenetre)).Statut);

				// The generated declaration's file text is written to the file.
				string texte = System.IO.File.ReadAllText(fichier);
				Assert.Contains("S10.G00.00.006,'P26V01'", texte);
				Assert.Contains("S10.G00.01.001,'732829320'", texte);
				// each employee's block: his identity, then the payment of the month and its gross pay (type 001)
				string[] lignes = texte.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
				foreach (string nir in new[] { "1800175123456", "2850275123457" })
				{
					int salarie = Array.IndexOf(lignes, "S21.G00.30.001,'" + nir + "'");
					Assert.True(salarie >= 0, nir);
					Assert.Equal("S21.G00.51.011,'001'", lignes[salarie + 4]);
					Assert.Equal(nir == "1800175123456" ? "S21.G00.51.013,'2100.00'" : "S21.G00.51.013,'1850.00'", lignes[salarie + 5]);
				}
				Assert.Equal(2, lignes.Count(l => l.StartsWith("S21.G00.50.001,")));
				System.IO.File.Delete(fichier);
			}
		}

		[Fact]
		public void LesBoutonsDeLaSaisieDSNSontCoteACoteEtEnregistrerEtQuitterLaFerme()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				Guid id = Assert.Single(_creeDSNMensuelle(fenetre, mainManager, etablissement));
				_dialoguesFermes(() => PaieAppelsMainManagerHelper.DSN.RegenererDSN(fenetre, mainManager, id, true, null));
				// The entry window opened as the tracking window opens it; once shown, its buttons are read and
				// « Enregistrer et quitter » clicked (if that leaves it open, it is closed here after a while).
				var boutons = new List<System.Drawing.Rectangle>();
				int attente = 0;
				string titre = null;
				List<string> textes;
				using (var blocage = DeclarationsHelper.Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.Edition, id, mainManager))
					textes = _dialoguesFermes(() => AssistantDSN.AfficheModale(Forms.Tools.Templates.PaieAssistantHelper.ModeOuvertureEnum.Modification, new List<Guid> { id }, id, fenetre, blocage), d =>
					{
						if (!(d is Forms.Tools.Templates.IPaieAssistant assistant)) return false;
						if (boutons.Count == 0)
						{
							titre = d.Text;
							foreach (PaieButton bouton in new[] { assistant.BtEnregistrer, assistant.BtEnregistrerQuitter, assistant.BtAnnuler })
								boutons.Add(bouton.Visible && bouton.Enabled ? bouton.Bounds : System.Drawing.Rectangle.Empty);
							d.BeginInvoke(assistant.BtEnregistrerQuitter.PerformClick);
						}
						else if (++attente == 20) d.Close();
						return true;
					});
				// side by side: each one meets no other
				Assert.DoesNotContain(System.Drawing.Rectangle.Empty, boutons);
				Assert.All(boutons, b => Assert.Single(boutons, a => a.IntersectsWith(b)));
				// saved with no error (no dialog but the window itself), and closed by the click
				Assert.All(textes, t => Assert.StartsWith(titre + ": ", t));
				Assert.True(attente < 20);
				// the tracking window that opened it is shown again, no home page in its place
				Assert.Empty(Application.OpenForms.OfType<AlteTra.Desktop.Forms.DADSU.AccueilDADSU>());
			}
		}

		/// <summary>
		/// DSN-Val (DSN-CTL, Windows-only) for the preferences' folder: here a stand-in script whose report (as stubs/DSN-CTL
		/// writes it) lists one blocking anomaly per line that is no S..G.. rubric.
		/// </summary>
		private static string _dsnVal()
		{
			string dossier = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dsnw_" + Guid.NewGuid().ToString("N"));
			System.IO.Directory.CreateDirectory(dossier);
			PaieOutils.InitDSGlobalTempFolderPath(dossier);
			string programme = System.IO.Path.Combine(dossier, "DSN-CTL-P26V01.exe");
			System.IO.File.WriteAllText(programme, "#!/bin/sh\nn=$(grep -cv '^S[0-9][0-9]\\.G[0-9][0-9]\\.' \"$1\")\n{ echo \"<rapport version='DSN-CTL stand-in'><envoi><envoi_bilan><envoi_contenu><salaries>0</salaries></envoi_contenu><envoi_compteurs><envoi_categorie>total</envoi_categorie><nombre>$n</nombre></envoi_compteurs></envoi_bilan>\"; while [ $n -gt 0 ]; do echo '<envoi_anomalie><description><categorie>bloquant</categorie></description></envoi_anomalie>'; n=$((n-1)); done; echo '</envoi><declaration><declaration_bilan/></declaration></rapport>'; } > \"$2\"\n");
			System.Diagnostics.Process.Start("chmod", "+x " + programme).WaitForExit();
			return dossier;
		}

		[Fact]
		public void LeControleDSNValCompteLesAnomaliesDuRapportDuProgramme()
		{
			string dossier = _dsnVal();
			string ancien = AlteTra.Velnefen.Main.ClientSettings.Instance.CheminDSNCTL;
			try
			{
				AlteTra.Velnefen.Main.ClientSettings.Instance.CheminDSNCTL = dossier;
				Assert.True(new DSNCTLHelper(null).ControlerFlux("S10.G00.00.001,'ALTETRA'\r\n", VersionDSN.P26V01));
				var controle = new DSNCTLHelper(null);
				Assert.False(controle.ControlerFlux("S10.G00.00.001,'ALTETRA'\r\nS20 sans rubrique\r\n", VersionDSN.P26V01));
				Assert.Equal(1, controle.NbTotalErreurs);
				Assert.Equal(0, controle.NbErreursNonBloquante);
			}
			finally
			{
				AlteTra.Velnefen.Main.ClientSettings.Instance.CheminDSNCTL = ancien;
				System.IO.Directory.Delete(dossier, true);
			}
		}
	}
}
