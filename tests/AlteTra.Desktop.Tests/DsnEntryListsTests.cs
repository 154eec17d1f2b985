/*
 * Opens the DSN entry window on a generated monthly DSN and reads its « Envoi » and «
 * Etablissement » lists. It then sends the same DSN to a file and reads the lists again, this time
 * from a freshly reopened company file in consultation mode. The helper holds an edition lock for
 * as long as the entry window is open and returns the rows keyed by tab button name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The DSN entry window's « Envoi » and « Etablissement » lists, on a generated DSN and on the same DSN once sent.
	/// </summary>
	public partial class DsnWindowTests
	{
		/// <summary>
		/// The entry window opened on the declaration; each tab clicked, its list's rows read as "cell|cell|...".
		/// </summary>
		private static Dictionary<string, List<string>> _listesSaisie(PaieForm fenetre, IPaieMainManager mainManager, Guid id, PaieAssistantHelper.ModeOuvertureEnum mode)
		{
			var listes = new Dictionary<string, List<string>>();
			using (var blocage = DeclarationsHelper.Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.Edition, id, mainManager))
				_dialoguesFermes(() => AssistantDSN.AfficheModale_ApresCreation(mode, id, fenetre, blocage), d =>
				{
					// Other dialogs are left to _dialoguesFermes, and only the entry window is
					// read here.
					if (!(d is AssistantDSN)) return false;
					// The lists are read on the first call only, so a later call for the same
					// window neither reads it again nor closes it a second time.
					if (listes.Count == 0)
					{
						foreach (string onglet in new[] { "_btEnvoi", "_btEtablissement" })
						{
							((Button)_champ(d, onglet)).PerformClick();
							// Each row becomes its cell values joined by '|', read after the tab's
							// button has switched the left grid.
							listes[onglet] = ((PaieGrille)_champ(d, "_listeGauche")).GetRows()
								.Select(r => string.Join("|", r.Cells.Cast<Janus.Windows.GridEX.GridEXCell>().Select(c => c.Value))).ToList();
						}
						// Close is queued, so the window closes only after this callback returns.
						d.BeginInvoke(d.Close);
					}
					return true;
				});
			return listes;
		}

		[Fact]
		public void LesListesEnvoiEtEtablissementDeLaSaisieDSNMontrentLEmetteurEtLEtablissement()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// the DSN emitter settings: the main establishment emits
				(mainManager.DeclarationDSNManager.ParametrageDSNEmetteur ?? mainManager.DeclarationDSNManager.CreateParametrageDSNEmetteur()).PrendreEtablissementPrincipal = true;
				// The emitter setting is committed before the DSN is created and generated.
				scope.Commit();
			}
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				Guid id = Assert.Single(_creeDSNMensuelle(fenetre, mainManager, etablissement));
				_dialoguesFermes(() => PaieAppelsMainManagerHelper.DSN.RegenererDSN(fenetre, mainManager, id, true, null));
				var avant = _listesSaisie(fenetre, mainManager, id, PaieAssistantHelper.ModeOuvertureEnum.Modification);
				// sent to a file (« Autre emplacement »), then opened again from the company file read again
				string fichier = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dsnw_" + Guid.NewGuid().ToString("N") + ".txt");
				fenetre.Show();
				_dialoguesFermes(() => SaisieDSNHelper.EnvoieDSNs(fenetre, mainManager, _lignesOnglet(fenetre), false, SaisieDSNHelper.TypeFluxDSN.Envoi, null), d =>
				{
					if (d is Forms.DSN.Tools.DSNErreursControle controle)
					{
						controle.CkContinuer.Checked = true;
						controle.BeginInvoke(controle.BtOK.PerformClick);
					}
					// The send dialog is filled only when no other modal form is open, so never
					// while the control errors dialog is still up. It then writes to the chosen
					// file with the control turned off.
					if (d is Forms.DSN.Tools.DSNEnvoi envoi && !Application.OpenForms.Cast<Form>().Any(f => f.Modal && f != envoi))
					{
						((RadioButton)_champ(envoi, "_rbFichier")).Checked = true;
						((Control)_champ(envoi, "_tbFichier")).Text = fichier;
						((CheckBox)_champ(envoi, "_ckControler")).Checked = false;
						envoi.BeginInvoke(envoi.BtOK.PerformClick);
					}
					return d is Forms.DSN.Tools.DSNErreursControle || d is Forms.DSN.Tools.DSNEnvoi;
				});
				// Sending to a file is enough for the stored DSN to be marked as sent.
				Assert.Equal(StatutDSN.Envoyee, mainManager.DeclarationDSNManager.GetDSNAncetreByPK(id).Statut);
				System.IO.File.Delete(fichier);
				// The reopened company file shows the lists as they were stored.
				var apres = _listesSaisie(fenetre, _reopen(mainManager), id, PaieAssistantHelper.ModeOuvertureEnum.Consultation);
				// before and after: the emitter's name; the establishment's code, NIC and name
				foreach (var listes in new[] { avant, apres })
				{
					Assert.Equal(new[] { "ATELIER MARTIN" }, listes["_btEnvoi"]);
					Assert.Equal(new[] { "ETAB|00074|ATELIER MARTIN" }, listes["_btEtablissement"]);
				}
			}
		}
	}
}
