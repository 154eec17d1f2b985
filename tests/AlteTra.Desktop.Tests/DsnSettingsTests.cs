using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Desktop.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The DSN window's settings wizard, history takeover and regularisations.
	/// </summary>
	public partial class DsnWindowTests
	{
		private static T _pageDe<T>(Control parent) where T : Control
		{
			return parent as T ?? parent.Controls.Cast<Control>().Select(_pageDe<T>).FirstOrDefault(p => p != null);
		}

		[Fact]
		public void LeParametrageDSNEnregistreSesPreferences()
		{
			// the company file as the program's start opens it again (the ticket's), its window's « Paramétrage »
			IPaieMainManager mainManager = _reopen(_newCompanyFile(out IEtablissement etablissement));
			// (the code lists' service, as the program's start sets it up: its page shows their last update)
			AlteTra.CalculsDADSU.CalculsDadsuServices.Init(new AlteTra.CalculsDADSU.Tools.MasterDataServiceNoUpdate());
			bool vu = false;
			// (the window's thread shows its errors, as the program's window thread does)
			Application.ThreadException += Program.Application_ThreadException;
			try
			{
				using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
					// (the wizard is modal: answered out of the timer's tick, once; no other box)
					Assert.Single(_dialoguesFermes(() => typeof(Forms.Declarations.Pages.Ancetre_SuiviDeclarations).GetMethod("_btParametrageDeclarations_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fenetre, new object[] { null, null }),
						d => d is AssistantParametrageDSN assistant && !vu && (vu = true) && d.BeginInvoke(() =>
						{
							// the preferences page shown, as the Next button shows it; the box checked, « Enregistrer »
							for (int suivant = 0; suivant < 3 && !_pageDe<ParametrageDSN_Preferences>(assistant).Visible; suivant++)
								PaieAssistantHelper.BtSuivantClick(assistant);
							((PaieCheckBox)typeof(ParametrageDSN_Preferences).GetField("_ckActiveMontantTPT", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_pageDe<ParametrageDSN_Preferences>(assistant))).Checked = true;
							((IPaieAssistant)assistant).BtEnregistrerQuitter.PerformClick();
						}) != null));
			}
			finally { Application.ThreadException -= Program.Application_ThreadException; }
			// read back from a new cache of the company file
			Assert.True(_reopen(mainManager).DossierManager.Societe.DSNDeclareMontantTPT);
		}

		[Fact]
		public void LaRepriseDHistoriqueCreeSaDeclaration()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				Guid id = Assert.Single(_creeDSNMensuelle(fenetre, mainManager, etablissement));
				// The window's "history takeover" on its one selected declaration: its dialog, two months taken over.
				using (var dialogue = new CreationN4DS_DSN(fenetre, NatureDSN.RepriseHistorique, false, Assert.Single(_lignesOnglet(fenetre)), CreationN4DS_DSN.TypeDialog.Standard))
				{
					bool vu = false;
					// (the dialog is modal: its page is filled and its Finish clicked out of the timer's tick, once; no other box)
					Assert.Single(_dialoguesFermes(() => Assert.Equal(DialogResult.OK, dialogue.ShowDialog(fenetre)), d => d == dialogue && !vu && (vu = true) && d.BeginInvoke(() =>
					{
						var page = _pageDe<CreationDSNRepriseHistorique>(dialogue);
						((PaieTextBox)typeof(CreationDSNRepriseHistorique).GetField("_tbNombreDeclarations", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Text = "2";
						dialogue.ButtonFinish.PerformClick();
					}) != null));
					List<Guid> ids = null;
					Assert.Empty(_dialoguesFermes(() => ids = SaisieDSNHelper.CreationDSNs(fenetre, mainManager, dialogue.ParametresHandler.Parametres)));
					// the two months before the reference declaration's, as takeovers
					Assert.Equal(new[] { 10, 9 }, ids.Select(mainManager.DeclarationDSNManager.GetDSNAncetreByPK).Where(d => d.Nature == NatureDSN.RepriseHistorique).Select(d => d.Date.Month));
				}
			}
		}
			[Fact]
		public void LaListeDesRegularisationsSOuvreSurUneDSNGeneree()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				Guid id = Assert.Single(_creeDSNMensuelle(fenetre, mainManager, etablissement));
				_dialoguesFermes(() => PaieAppelsMainManagerHelper.DSN.RegenererDSN(fenetre, mainManager, id, true, null));
				// The window's "regularisations" item over its period: the list, and no other box.
				int lignes = -1;
				Assert.Single(_dialoguesFermes(() => ListeRegularisations.AfficheModale(fenetre, new UbiDate(2026, 1, 1), new UbiDate(2026, 12, 31), true),
					d => { if (d is ListeRegularisations liste) lignes = liste.BindingSource.Count; return false; }));
				Assert.Equal(PaieQueriesHelper.GetRegularisations(mainManager, new UbiDate(2026, 1, 1), new UbiDate(2026, 12, 31), true).Count, lignes);
			}
		}
	}
}
