/*
 * Drives the DSIJ tracking window and the DSIJ wizard through their own buttons, as a user would,
 * and checks what they save, send or show. Each test builds a company, opens the window, and runs
 * a click through _dialogues. A Windows Forms timer polls the open modal forms during that click.
 * A form the callback recognizes is handled inside it with BeginInvoke and answered once; any
 * other form is read and closed. Persisted results are checked after _reopen, so they come from
 * the company file rather than from memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Commun.Tools;
using AlteTra.Desktop.Forms.DSIJ.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.DeclarationDSIJ.Calculs;
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.Declarations;
using Janus.Windows.UI.CommandBars;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The DSIJ tracking window as the program opens it (COM ticket of type DSIJ): its « Paramétrage », « Modifier » and
	/// « Nouvelle déclaration ».
	/// </summary>
	public partial class DsijMsaCiceWindowTests
	{
		/// <summary>
		/// Runs a job of the window; each modal dialog it opens is answered once by <paramref name="repond"/> (it returns
		/// true when it answers) or else read and closed; the texts read are returned.
		/// </summary>
		private static List<string> _dialogues(Action job, Func<Form, bool> repond)
		{
			var textes = new List<string>();
			// Forms already handed to the callback; without this list it would be called again on
			// every tick while the dialog stays open, clicking its buttons twice.
			var repondus = new List<Form>();
			// The timer ticks on the UI thread, so ticks fire only while a message loop runs, here
			// the modal loop the job's dialog opens.
			using (var minuterie = new Timer { Interval = 300 })
			{
				minuterie.Tick += (s, e) =>
				{
					// Snapshot with ToList because closing a form changes Application.OpenForms
					// during the loop; the progress bar is left to close by itself.
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f is PaieProgressBarAsync) && !repondus.Contains(f)).ToList())
					{
						// An answered form is not closed here: the callback's own clicks close it.
						if (repond(form)) { repondus.Add(form); continue; }
						// A message box exposes its text through the private msgbox_text field;
						// any other form gives the text of itself and all its controls.
						textes.Add(form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string ?? _texte(form));
						// Closing ends that dialog's modal loop, so the job can go on to its next
						// step or return.
						form.Close();
					}
				};
				minuterie.Start();
				// The job blocks until its dialogs are gone; leaving the using block disposes the
				// timer and stops the polling.
				job();
			}
			return textes;
		}

		private static string _texte(Control control)
		{
			// Depth-first: a form "Erreur" holding a label "X" and a button "OK" gives "Erreur X
			// OK ".
			return control.Text + " " + string.Join(" ", control.Controls.Cast<Control>().Select(_texte));
		}

		[Fact]
		public void DsijWindowsParametrageSetsTheEmployerThatANewDsijsWizardNeeds()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			CompanyFiles.CentralStore("dsijw_");
			using (var fenetre = new DSIJ_SuiviDeclarations(null))
			{
				fenetre.Show();
				// « Paramétrage »: its wizard, the employee's establishment as employer, the main one as emitter, « Enregistrer ».
				var textes = _dialogues(() => fenetre.BtParametrageDeclarations.PerformClick(), d => d is AssistantInscriptionDSIJ assistant && d.BeginInvoke(() =>
				{
					// BeginInvoke queues these clicks to run after the tick returns, inside the
					// wizard's own loop; its result is never null, so the callback returns true
					// and the wizard counts as answered.
					_champ<PaieRadioButton>(_page<InscriptionDSIJ_Employeur>(assistant), "_rbEmployeur_EtablissementSalarie").Checked = true;
					_champ<PaieRadioButton>(_page<InscriptionDSIJ_Employeur>(assistant), "_rbEmetteur_EtablissementPrincipal").Checked = true;
					((IPaieAssistant)assistant).BtEnregistrerQuitter.PerformClick();
				}) != null);
				// No message box came up between the click and the wizard closing.
				Assert.Empty(textes);
			}

			// The choice is in the company file, read again, and a new DSIJ's wizard then loads with no message.
			mainManager = _reopen(mainManager);
			// Read after reopening, this shows the choice reached the company file.
			Assert.True(mainManager.DeclarationDSIJManager.ParametrageDSIJEmployeur.PrendreEtablissementSalarie);
			IDSIJ dsij = mainManager.DeclarationDSIJManager.NouvelleDSIJ(mainManager.SalariesManager.GetSalarieByPK(salarie.InstanceId), new UbiDate(2024, 3, 4), new UbiDate(2024, 3, 15));
			Assert.Empty(_messages(() => { using (var assistant = new AssistantDSIJ(PaieAssistantHelper.ModeOuvertureEnum.Modification, dsij.InstanceId, null)) assistant.Show(); }));
		}

		[Fact]
		public void DsijWindowsModifierOpensTheListedDsijsWizardWhichSavesWithNoMessage()
		{
			IDSIJ dsij = _arretAvecSalaires(out IPaieMainManager mainManager);
			CompanyFiles.CentralStore("dsijw_");
			using (var fenetre = new DSIJ_SuiviDeclarations(null))
			{
				fenetre.Show();
				// « Modifier » on the one listed DSIJ, its row chosen: its wizard, in modification, left by « Enregistrer ».
				Assert.True(fenetre._grilleDeclarations.MoveTo(Assert.Single(fenetre._grilleDeclarations.GetDataRows())));
				// Captured so the wizard's opening mode can still be checked after it has closed.
				AssistantDSIJ ouvert = null;
				Assert.Empty(_dialogues(() => fenetre.BtModifier.PerformClick(), d => d is AssistantDSIJ assistant
					&& (ouvert = assistant).BeginInvoke(((IPaieAssistant)assistant).BtEnregistrerQuitter.PerformClick) != null));
				// The null-conditional makes the check fail rather than throw if no wizard ever
				// opened.
				Assert.True(ouvert?.ModeOuverture == PaieAssistantHelper.ModeOuvertureEnum.Modification);
			}
		}

		[Fact]
		public void DsijWizardsSalaryCellTakesTheAmountTypedThatEnregistrerKeeps()
		{
			IDSIJ dsij = _arretAvecSalaires(out IPaieMainManager mainManager);
			CompanyFiles.CentralStore("dsijw_");
			using (var fenetre = new DSIJ_SuiviDeclarations(null))
			{
				fenetre.Show();
				Assert.True(fenetre._grilleDeclarations.MoveTo(Assert.Single(fenetre._grilleDeclarations.GetDataRows())));
				// « Modifier », « Salaires »: the amount typed in the latest period's cell, then « Enregistrer ».
				Assert.Empty(_dialogues(() => fenetre.BtModifier.PerformClick(), d => d is AssistantDSIJ assistant && assistant.BeginInvoke(() =>
				{
					// Two « Suivant » clicks bring the wizard to its salary page.
					PaieAssistantHelper.BtSuivantClick(assistant);
					PaieAssistantHelper.BtSuivantClick(assistant);
					// The first cell-styled text box bound to the Montant field, searched at any
					// depth of the page.
					PaieTextBox cellule = _controles(_page<FicheDSIJ_Salaires_Maladie>(assistant)).OfType<PaieTextBox>()
						.First(t => t.CustomStyle == PaieTextBox.PaieStyle.Cell && t.DataBindings[0].BindingMemberInfo.BindingField == "Montant");
					if (cellule.Enabled)
					{
						// Setting the inner text box does not update the bound object until the
						// binding writes it.
						cellule.TextBox.Text = "2500";
						// As the cell's binding writes it when the focus leaves it.
						cellule.DataBindings[0].WriteValue();
					}
					((IPaieAssistant)assistant).BtEnregistrerQuitter.PerformClick();
				}) != null));
			}

			// Read again from the file, the period holds it, and the declaration sends it.
			var errors = new Valdera.Kernel.Core.UbiErrorContainer();
			var manager = _reopen(mainManager).DeclarationDSIJManager.ChargerDSIJ(dsij.InstanceId, ref errors);
			// The first salary of the reloaded attestation holds the typed amount.
			Assert.Equal(2500m, manager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.Revenu.Salaires[0].Montant);
		}

		[Fact]
		public void DsijEmitterCardsContactEnteredThroughItsDialogShowsAndPassesTheCheck()
		{
			IDSIJ dsij = _arretAvecSalaires(out IPaieMainManager mainManager, null);
			using (var assistant = new AssistantDSIJ(PaieAssistantHelper.ModeOuvertureEnum.Modification, dsij.InstanceId, null))
			{
				assistant.Show();
				PaieAssistantHelper.SelectPage(assistant, "Envoi");
				FicheDSIJ_Envoi envoi = _page<FicheDSIJ_Envoi>(assistant);
				var carte = _champ<FicheCoordonnees_Visu>(envoi, "_coordonneesEmetteur");
				// The emitter card's « Modifier ... »: its establishment dialog, « Nom et prénom » and email typed, « Valider ».
				Assert.Empty(_dialogues(() => _champ<PaieButton>(carte, "_btModifier").PerformClick(), d => d is FicheCoordonnees_Saisie saisie && saisie.BeginInvoke(() =>
				{
					_champ<PaieTextBox>(saisie, "_tbNom").Text = "DURAND";
					_champ<PaieTextBox>(saisie, "_tbPrenom").Text = "Jean";
					_champ<PaieTextBox>(saisie, "_tbEmail").Text = "jean.durand@example.org";
					_champ<PaieButton>(saisie, "_btEnregistrerQuitter", typeof(PaieFiche)).PerformClick();
				}) != null));

				// The card shows the first name before the last name.
				Assert.Contains("Jean DURAND", _champ<Control>(carte, "_lbResponsable").Text);
				// « Contrôler »: the declaration passes.
				Assert.Equal("Pas d'erreurs", Assert.Single(_dialogues(() => _champ<PaieButton>(envoi, "_btControl").PerformClick(), d => false)));
			}
		}

		[Fact]
		public void DsijSentInNormalModeIsPostedAndListedAsSent()
		{
			IDSIJ dsij = _arretAvecSalaires(out IPaieMainManager mainManager);
			CompanyFiles.CentralStore("dsijw_");
			// The outbox count before sending, so that Skip(avant) isolates the one entry this
			// send adds.
			int avant = Eai.Services.Declarations.Adaptor.DeclarationAdaptor.Outbox.Count;
			using (var fenetre = new DSIJ_SuiviDeclarations(null))
			{
				fenetre.Show();
				Assert.True(fenetre._grilleDeclarations.MoveTo(Assert.Single(fenetre._grilleDeclarations.GetDataRows())));
				// « Modifier », on « Envoi » the send menu's « Envoi en mode normal », then « Annuler ».
				Assert.Empty(_dialogues(() => fenetre.BtModifier.PerformClick(), d => d is AssistantDSIJ assistant && assistant.BeginInvoke(() =>
				{
					PaieAssistantHelper.SelectPage(assistant, "Envoi");
					FicheDSIJ_Envoi envoi = _page<FicheDSIJ_Envoi>(assistant);
					var menu = _champ<UIContextMenu>(envoi, "uiContextMenuEnvoi");
					// The Janus menu's items are reached through its private Strip property.
					var liste = (ContextMenuStrip)typeof(UIContextMenu).GetProperty("Strip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menu);
					menu.Show(envoi);
					liste.Items.Cast<ToolStripItem>().Single(i => i.Text == "Envoi en mode normal").PerformClick();
					liste.Close();
					((IPaieAssistant)assistant).BtAnnuler.PerformClick();
				}) != null));

				// Exactly one entry was posted, and it is of the EdiIjss type.
				Assert.Equal(Eai.Services.Declarations.Protocol.DeclarationTypeEnum.EdiIjss, Eai.Services.Declarations.Adaptor.DeclarationAdaptor.Outbox.Skip(avant).Single().Type);
				// Listed again, sent: it may be rectified.
				Assert.True(fenetre._grilleDeclarations.MoveTo(Assert.Single(fenetre._grilleDeclarations.GetDataRows())));
				// The row is selected again, and the DSIJ it lists now has the Envoyee status.
				Assert.Equal(StatutDSIJ.Envoyee, ((DSIJPaieListeHelper.InfoDSIJ)fenetre._grilleDeclarations.CurrentRow.DataRow).Dsij.Statut);
				Assert.True(_champ<Janus.Windows.Ribbon.ButtonCommand>(fenetre, "_btRectifier").Enabled);
			}
		}

		[Fact]
		public void DsijWindowsCalculsOpensTheDsijCalculationSettings()
		{
			_newCompany(out ISalarie salarie);
			CompanyFiles.CentralStore("dsijw_");
			using (var fenetre = new DSIJ_SuiviDeclarations(null))
			{
				fenetre.Show();
				bool ouvert = false;
				// The callback never answers, so the settings list is only noted as seen, then
				// closed like any other dialog.
				_dialogues(() => fenetre.BtParametrageCalculs.PerformClick(), d => { ouvert |= d is ListeParametragesCalculDSIJ; return false; });
				Assert.True(ouvert);
			}
		}

		private static IEnumerable<Control> _controles(Control parent)
		{
			// Returns the parent first, then each descendant depth-first.
			return new[] { parent }.Concat(parent.Controls.Cast<Control>().SelectMany(_controles));
		}

		[Fact]
		public void DsijCreatedWithoutSettingsShowsTheLoadMessageAndLeavesTheWindowUsable()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			CompanyFiles.CentralStore("dsijw_");
			using (var fenetre = new DSIJ_SuiviDeclarations(null))
			{
				fenetre.Show();
				// « Nouvelle déclaration »: the employee and the stoppage's period, OK; no DSIJ settings.
				var textes = _dialogues(() => fenetre.BtCreer.PerformClick(), d => d is DSIJ_CreationPopup creation && d.BeginInvoke(() =>
				{
					// Picks the first employee in the list.
					_champ<ComboBox>(creation, "_cbSalarie").SelectedIndex = 0;
					_champ<PaieCBDate>(creation, "_dpDateDebut").ValueAsUbiDate = new UbiDate(2024, 3, 4);
					_champ<PaieCBDate>(creation, "_dpDateFin").ValueAsUbiDate = new UbiDate(2024, 3, 15);
					creation.BtOK.PerformClick();
				}) != null);

				// Exactly one dialog came up, and it asks for the DSIJ settings to be completed.
				Assert.Contains("compléter le paramétrage", Assert.Single(textes));
				// After that message, the window and its creation button are still enabled.
				Assert.True(fenetre.Enabled && fenetre.BtCreer.Enabled);
			}
		}
	}
}
