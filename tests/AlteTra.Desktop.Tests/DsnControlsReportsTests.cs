using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The DSN window's other controls and reports on a generated DSN: DSN-FPOC and eContrôles, the amounts and payments
	/// reports; fees entered and imported.
	/// </summary>
	public partial class DsnWindowTests
	{
		/// <summary>
		/// DSN-FPOC (Windows-only) for the preferences' folder: here a stand-in script that, as the tool does, stops with 42 when
		/// the OC sheets folder holds no sheet, else reports the declared employees and one blocking anomaly when the
		/// declaration has no complementary-organisation membership (S21.G00.15).
		/// </summary>
		private static string _dsnFPOC(string dossier)
		{
			string programme = Path.Combine(dossier, "DSN-FPOC.exe");
			File.WriteAllText(programme, "#!/bin/sh\nls \"$2\"/*.xml >/dev/null 2>&1 || exit 42\ns=$(grep -c '^S21\\.G00\\.30\\.001,' \"$1\")\n{ echo '<?xml version=\"1.0\"?>'; echo \"<FILE CTLVER='DSN-FPOC stand-in' DATE_TIME='$(date '+%d/%m/%Y %H:%M')'><COMPTEURS SALARIES='$s'/><DECLARATION>\"; grep -q '^S21\\.G00\\.15\\.' \"$1\" || echo \"<ANOMALIE ERRCOD='F001'><ERREUR NUMLIGNE='1' DESC='Aucune adhesion prevoyance'/></ANOMALIE>\"; echo '</DECLARATION></FILE>'; } > \"$3\"\n");
			System.Diagnostics.Process.Start("chmod", "+x " + programme).WaitForExit();
			return programme;
		}

		[Fact]
		public void LeControleDSNFPOCOuvreLeRapportDeSesAnomalies()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			string dossier = _dsnVal();
			_dsnFPOC(dossier);
			string fiches = Path.Combine(dossier, "fiches");
			Directory.CreateDirectory(fiches);
			string ancien = ClientSettings.Instance.CheminOutilControlFPOC;
			string anciennesFiches = SaisieDSNHelper.GetCheminFicheParametrageOC();
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				try
				{
					ClientSettings.Instance.CheminOutilControlFPOC = dossier;
					SaisieDSNHelper.SetCheminFicheParametrageOC(fiches);
					Guid id = Assert.Single(_creeDSNMensuelle(fenetre, mainManager, etablissement));
					_dialoguesFermes(() => PaieAppelsMainManagerHelper.DSN.RegenererDSN(fenetre, mainManager, id, true, null));
					IDSNAncetre dsn = mainManager.DeclarationDSNManager.GetDSNAncetreByPK(id);
					// eContrôles passed it without anomaly (as its control records it); "DSN-FPOC control": no OC sheet, refused.
					dsn.AjouteAlerteAvertissement(false, new UbiTimestamp(DateTime.Now), new UbiTimestamp(DateTime.Now), 0, 0, 0);
					Assert.Contains("Aucune fiche valide dans le répertoire de fiche OC.", string.Join("|", _dialoguesFermes(() => SaisieDSNHelper.ControleDSNFPOC(fenetre, mainManager, dsn, null))));

					// A sheet there: the report window lists the blocking anomaly. (Under Mono the report, shown right after the
					// generation's progress box, may close itself at once: it is read as soon as it shows, then closed.)
					File.WriteAllText(Path.Combine(fiches, "OC1.xml"), "<FICHE/>");
					string bloquantes = null;
					var minuterie = new Timer { Interval = 20 };
					minuterie.Tick += (s, e) =>
					{
						foreach (DSN_CTLReport rapport in Application.OpenForms.OfType<DSN_CTLReport>().Where(r => r.Visible).ToList())
						{
							bloquantes = ((Control)typeof(DSN_CTLReport).GetField("_labelErreursBloquantes", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(rapport)).Text;
							rapport.BeginInvoke(rapport.Close);
						}
					};
					minuterie.Start();
					try { SaisieDSNHelper.ControleDSNFPOC(fenetre, mainManager, dsn, null); }
					finally { minuterie.Dispose(); }
					Assert.Equal("1", bloquantes);
				}
				finally
				{
					ClientSettings.Instance.CheminOutilControlFPOC = ancien;
					SaisieDSNHelper.SetCheminFicheParametrageOC(anciennesFiches);
					Directory.Delete(dossier, true);
				}
			}
		}
	
		[Fact]
		public void UnHonoraireSaisiPourUnBeneficiaireEstListeAvecLui()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// A beneficiary and his fee of the DADS-U year, as their entry sheets save them.
				IBeneficiaireDADSU beneficiaire = mainManager.DeclarationDADSUManager.CreateBeneficiaireDADSU();
				beneficiaire.Code = "AVOCAT";
				beneficiaire.IsPerson = true;
				beneficiaire.Nom = "LEROY";
				beneficiaire.Activite = "AVOCAT";
				IHonoraireDADSU honoraire = mainManager.DeclarationDADSUManager.CreateHonoraireDADSU();
				honoraire.IdBeneficiaireDADSU = beneficiaire.InstanceId;
				honoraire.IdEtablissementDADSU = mainManager.DeclarationDADSUManager.GetAllEtablissementDADSUs().Single().InstanceId;
				honoraire.Date = new UbiDate(AlteTra.CalculsDADSU.Main.DADSUVersion.AnneeDADSU, 6, 30);
				honoraire.HonorairesVacations = 1500m;
				scope.Commit();
			}
			// The fees list, as the window's "Fees" item opens it on the DADS-U year, and the beneficiaries list.
			using (var honoraires = (Forms.DADSU.Pages.HonorairesDADSU)Activator.CreateInstance(typeof(Forms.DADSU.Pages.HonorairesDADSU), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { null }, null))
			using (var beneficiaires = new Forms.DADSU.Pages.BeneficiairesDADSU(null))
			{
				Assert.Empty(_dialoguesFermes(() => { honoraires.Show(); beneficiaires.Show(); }));
				var ligne = Assert.Single(honoraires.BindingSource.Cast<AlteTra.Report.BindingObjects.HonoraireDADSUBindingObject>());
				Assert.Equal("AVOCAT", ligne.CodeBeneficiaire);
				Assert.Equal("ETAB", ligne.CodeEtablissement);
				Assert.Equal("LEROY", Assert.Single(beneficiaires.BindingSource.Cast<AlteTra.Report.BindingObjects.BeneficiaireDADSUBindingObject>()).Nom);
			}
		}
	
		/// <summary>
		/// Runs a job of the window; each modal form it opens is given to the answer as soon as it shows, and closed when
		/// the answer does not take it.
		/// </summary>
		private static List<string> _formulairesLus(Action job, Func<Form, bool> repond)
		{
			var vus = new List<Form>();
			var aFermer = new List<Form>();
			var textes = new List<string>();
			var minuterie = new Timer { Interval = 20 };
			minuterie.Tick += (s, e) =>
			{
				// (closed a tick later: closed before its modal loop runs, Mono disposes it)
				foreach (Form dialogue in aFermer.Where(f => !f.IsDisposed && f.Visible).ToList())
					dialogue.BeginInvoke(dialogue.Close);
				aFermer.Clear();
				vus.RemoveAll(f => !f.Visible);
				foreach (Form dialogue in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !vus.Contains(f) && !(f is PaieProgressBarAsync)).ToList())
				{
					vus.Add(dialogue);
					textes.Add(dialogue.GetType().Name + ": " + dialogue.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(dialogue));
					if (!repond(dialogue)) aFermer.Add(dialogue);
				}
			};
			minuterie.Start();
			try { job(); }
			finally { minuterie.Dispose(); }
			return textes;
		}

		[Fact]
		public void LAnalyseDesMontantsDUneDSNGenereeSAfficheEnGrille()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				Guid id = Assert.Single(_creeDSNMensuelle(fenetre, mainManager, etablissement));
				_dialoguesFermes(() => PaieAppelsMainManagerHelper.DSN.RegenererDSN(fenetre, mainManager, id, true, null));
				// The window's "Amounts analysis" on its selected declaration: the selection over its period, shown as a grid.
				var parametres = new ParametresDetailMontantsDUCS { DateDebut = new UbiDate(DateTime.MaxValue), DateFin = new UbiDate(DateTime.MinValue) };
				typeof(DSN_SuiviDeclarations).GetMethod("_initialiseParametresSelection", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { parametres, _lignesOnglet(fenetre).Single() });
				string periode = null;
				int selections = 0;
				var textes = _formulairesLus(() => Forms.DSN.Editions.EditionDSN.Imprime(fenetre, Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.AnalyseMontants, false, new List<Guid> { id }, true, mainManager, parametres), d =>
				{
					// (the selection shows again once the grid is closed: then cancelled)
					if (d is Forms.DSN.Tools.DSNSelectionAnalyseMontants selection)
						return selection.BeginInvoke(selections++ == 0 ? selection.BtOK.PerformClick : () => selection.DialogResult = DialogResult.Cancel) != null;
					if (d is Forms.Commun.Tools.DSNRapportAnalyseMontant)
						periode = ((Control)d.GetType().GetField("_lbPeriode", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d)).Text;
					return false;
				});
				// The grid opened over the declaration's period, with no message on the way.
				Assert.Equal(new[] { "DSNSelectionAnalyseMontants: ", "DSNRapportAnalyseMontant: ", "DSNSelectionAnalyseMontants: " }, textes);
				Assert.EndsWith(" au " + _lignesOnglet(fenetre).Single().Date.EndOfMonth, periode);
			}
		}

		[Fact]
		public void LaSelectionDeLaSyntheseDesMontantsRetientLaCaisseUrssafCochee()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// the company's URSSAF fund
				var caisse = mainManager.LienPaieExterneManager.CreateCaisseExterne();
				caisse.Code = "URSSAF";
				caisse.TypeOrganisme = TypeOrganismeEnum.URSSAF;
				scope.Commit();
			}
			// The amounts synthesis' selection, all its rows checked as it opens, validated.
			using (var selection = new Forms.DSN.Tools.DSNSelectionSyntheseMontants(null, new List<Guid>(), mainManager))
			{
				selection.Show();
				typeof(Forms.DSN.Tools.DSNSelectionSyntheseMontants).GetMethod("BtOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(selection, new object[] { null, EventArgs.Empty });
				Assert.True(selection.Parametres.Urssaf);
			}
		}
	}
}
