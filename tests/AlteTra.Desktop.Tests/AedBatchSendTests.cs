/*
 * Three tests of the attestation tracking window's batch send, each on a fresh company from
 * _newCompany, whose returned employee is the last one it creates. The first generates an
 * attestation and runs the batch send while a Windows Forms timer, whose ticks are pumped by the
 * modal loops, answers the message boxes and clicks the send dialog's OK; it then checks for one
 * posting in the filing client's outbox and the sent mark. The second sends into a temporary file.
 * The third forces a private static setting and reads whether the send dialog offers a file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.Desktop.Forms.DADSU.Tools;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Main;
using AlteTra.HelperSystem.Model;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	public partial class DadsuCreationTests
	{
		[Fact]
		public void UneAttestationGenereeEnvoyeeParLotDepuisLeSuiviEstMarqueeEnvoyee()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			IDADSU aed;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// An attestation as its creation dialog makes it.
				aed = mainManager.DeclarationDADSUManager.CreateDADSU();
				aed.Message = MessageDADSU.AED;
				DADSUPaieHelper.PatchNormeAED(aed, mainManager);
				aed.IdSalarie = salarie.InstanceId;
				aed.DateDebut = new UbiDate(2024, 1, 1);
				aed.AEDDateFinContrat = new UbiDate(2024, 6, 30);
				aed.DateFin = new UbiDate(2024, 6, 28);
				scope.Commit();
			}
			// The outbox is shared by every test in the process, so its count is taken here and
			// Skip(avant) later reads only this test's posting.
			int avant = Eai.Services.Declarations.Adaptor.DeclarationAdaptor.Outbox.Count;
			using (var suivi = new AED_SuiviDeclarations(null))
			{
				Assert.Empty(_messages(() => PaieAppelsMainManagerHelper.DADSU.RegenererDADSU(suivi, mainManager, aed, true, false, null)));
				var liste = DADSUListeHelper.ListeVuesN4DS.RemplitListe(true, DeclarationsHelper.FiltreEnum.Toutes, false, null, mainManager);
				// The list must hold this one attestation, already generated, because the batch
				// send refuses a selection of only non-generated declarations.
				Assert.True(Assert.Single(liste).Initialisee);

				// The tracking window's batch send: its send dialog answered as it opens: real send, the one way it offers (online).
				var messages = new List<string>();
				// Starts true, so the final Assert.False passes only if a tick really saw the send
				// dialog and found its file choice hidden.
				bool offertEnFichier = true;
				var chrono = Stopwatch.StartNew();
				using (var minuterie = new Timer { Interval = 300 })
				{
					minuterie.Tick += (s, e) =>
					{
						// A form already given a DialogResult is skipped, so a box that is closing
						// is not answered again on the next tick.
						foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.DialogResult == DialogResult.None).ToList())
						{
							// Message boxes are told apart by their private msgbox_text field;
							// other forms give null here.
							string texte = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string;
							if (texte != null)
							{
								messages.Add(texte);
								form.DialogResult = DialogResult.OK;
							}
							else if (form is DADSUEnvoi envoi && envoi.Tag == null)
							{
								// The empty Tag marks this dialog as handled, so later ticks
								// neither read it nor click it again.
								envoi.Tag = "";
								offertEnFichier = _champ<Control>(envoi, "_rbFichier").Visible;
								// BeginInvoke runs the click after this tick returns, so the
								// send's own boxes and progress form open outside the handler and
								// later ticks can still answer them.
								envoi.BeginInvoke(envoi.BtOK.PerformClick);
							}
							else if (form.Modal && !(form is PaieProgressBarAsync) && (!(form is DADSUEnvoi) || chrono.Elapsed.TotalSeconds > 20))
							{
								// (an error page, or the send dialog still open: the test fails instead of waiting)
								messages.Add(form.Text);
								form.DialogResult = DialogResult.Cancel;
							}
						}
					};
					minuterie.Start();
					// EnvoieDADSUs blocks in the dialogs' modal loops while the timer drives them;
					// the outbox and status checks below tell whether the send went through.
					Assert.Null(SaisieDADSUHelper.EnvoieDADSUs(suivi, mainManager, liste));
				}
				Assert.Empty(messages);
				Assert.False(offertEnFichier);
			}
			// Posted to the filing client with the attestation's employee block, then marked sent in the tracking list.
			var posted = Eai.Services.Declarations.Adaptor.DeclarationAdaptor.Outbox.Skip(avant).Single();
			// S30.G01.00.001 carries the employee's NIR, here the one _newCompany gave the
			// returned employee.
			Assert.Contains("S30.G01.00.001,'" + salarie.NoSSNumero + "'", posted.Data);
			// The list is filled again from the database, so EstEnvoyee shows the status the send
			// stored.
			Assert.True(Assert.Single(DADSUListeHelper.ListeVuesN4DS.RemplitListe(true, DeclarationsHelper.FiltreEnum.Toutes, false, null, mainManager)).EstEnvoyee);
		}

		[Fact]
		public void DesAttestationsEnvoyeesParLotDansUnFichierSontEcritesDansLeFichierSansEtrePostees()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			IDADSU aed;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				aed = mainManager.DeclarationDADSUManager.CreateDADSU();
				aed.Message = MessageDADSU.AED;
				DADSUPaieHelper.PatchNormeAED(aed, mainManager);
				aed.IdSalarie = salarie.InstanceId;
				aed.DateDebut = new UbiDate(2024, 1, 1);
				aed.AEDDateFinContrat = new UbiDate(2024, 6, 30);
				aed.DateFin = new UbiDate(2024, 6, 28);
				scope.Commit();
			}
			int avant = Eai.Services.Declarations.Adaptor.DeclarationAdaptor.Outbox.Count;
			// A GUID name keeps runs apart; the finally block deletes the file whether the
			// assertions pass or not.
			string fichier = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
			try
			{
				using (var suivi = new AED_SuiviDeclarations(null))
				{
					Assert.Empty(_messages(() => PaieAppelsMainManagerHelper.DADSU.RegenererDADSU(suivi, mainManager, aed, true, false, null)));
					var liste = DADSUListeHelper.ListeVuesN4DS.RemplitListe(true, DeclarationsHelper.FiltreEnum.Toutes, false, null, mainManager);
					// The batch send with a file chosen in its send dialog (offered when saving declarations to disk is forced).
					PaieAppelsAsynchronesHelper.DADSU.EnvoiDeclarations_Local("Envoi des déclarations", suivi, new SaisieDADSUHelper.MakeEnvoiDADSUs(mainManager, liste, true, fichier));
				}
				// Written to that file, not posted to the filing client.
				Assert.Equal(avant, Eai.Services.Declarations.Adaptor.DeclarationAdaptor.Outbox.Count);
				Assert.Contains("S30.G01.00.001,'" + salarie.NoSSNumero + "'", File.ReadAllText(fichier));
			}
			finally
			{
				File.Delete(fichier);
			}
		}

		[Fact]
		public void LeDialogueDEnvoiDUnLotDAttestationsSOuvreEnLigne()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				IDADSU aed = mainManager.DeclarationDADSUManager.CreateDADSU();
				aed.Message = MessageDADSU.AED;
				DADSUPaieHelper.PatchNormeAED(aed, mainManager);
				aed.IdSalarie = salarie.InstanceId;
				aed.DateDebut = new UbiDate(2024, 1, 1);
				aed.AEDDateFinContrat = new UbiDate(2024, 6, 30);
				aed.DateFin = new UbiDate(2024, 6, 28);
				scope.Commit();
			}
			var liste = DADSUListeHelper.ListeVuesN4DS.RemplitListe(true, DeclarationsHelper.FiltreEnum.Toutes, false, null, mainManager);
			// The online product (its setting read once a process): the batch's send dialog offers to save the attestations to a file.
			FieldInfo enLigne = typeof(HelperSystemConfig).GetField("_isDsOnline", BindingFlags.NonPublic | BindingFlags.Static);
			// The previous value is kept and restored in finally, because the field is static and
			// later tests in the process would otherwise see true.
			object avant = enLigne.GetValue(null);
			enLigne.SetValue(null, (bool?)true);
			try
			{
				using (var envoi = new DADSUEnvoi(null, liste, false))
				{
					// Show is needed because a control reports Visible as true only when its form
					// is shown too.
					envoi.Show();
					Assert.True(_champ<RadioButton>(envoi, "_rbFichier").Visible);
				}
			}
			finally
			{
				enLigne.SetValue(null, avant);
			}
		}
	}
}
