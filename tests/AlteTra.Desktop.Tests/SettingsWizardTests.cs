using AlteTra.Desktop.Forms.CICE.Pages;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.Desktop.Forms.MSA.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Desktop.Main;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using Valdera.Kernel.Meta;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The settings wizards (opened in edit mode) save what is set on their pages.
	/// </summary>
	public partial class DsijMsaCiceWindowTests
	{
		private static IPaieMainManager _reopen(IPaieMainManager mainManager)
		{
			var cache = new UbiCache(mainManager.Cache.ConnectionInfo, PaieWorld.Instance);
			cache.BeforeCacheInitialized();
			cache.InitializeTables();
			cache.CacheInitialized();
			return (IPaieMainManager)cache.RootObject;
		}

		/// <summary>
		/// Shows the wizard, lets <paramref name="set"/> set a value on it and saves it as its Save button does: no message.
		/// </summary>
		private static void _saves<T>(PaieAssistantNew assistant, System.Action<T> set) where T : System.Windows.Forms.Control
		{
			using (assistant)
				Assert.Empty(_messages(() =>
				{
					assistant.Show();
					// the page shown, as the Next button shows it
					for (int suivant = 0; suivant < 3 && !_page<T>(assistant).Visible; suivant++)
						PaieAssistantHelper.BtSuivantClick(assistant);
					set(_page<T>(assistant));
					Assert.True(((IPaieAssistant)assistant).MultiPage.SaisieValide() && assistant.CommitTransaction());
				}));
		}

		[Fact]
		public void DadsuSettingsWizardSavesItsPreferences()
		{
			CompanyFiles.CentralStore("swo_");
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			_saves<ParametrageDADSU_Preferences>(new AssistantParametrageDADSU(null, true), page => _champ<PaieCheckBox>(page, "_ckDADSUDecoupageActive").Checked = true);
			Assert.True(_reopen(mainManager).DossierManager.Societe.DADSUDecoupageActive);
		}

		[Fact]
		public void DtsMsaSettingsWizardSavesItsEmitter()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			_saves<ParametrageMSA_Declaration>(new AssistantParametrageMSA(null), page =>
			{
				_champ<PaieRadioButton>(page, "_rbEmetteur_AutreEtablissement").Checked = true;
				_champ<PaieCBListe>(page, "_cbEmetteur_ListeEtablissements").Value = salarie.SalariePoste.Etablissement.InstanceId;
			});
			// (a new emitter setting takes the main establishment)
			Assert.False(_reopen(mainManager).DeclarationMSAManager.ParametrageMSAEmetteur.PrendreEtablissementPrincipal);
		}

		[Fact]
		public void CiceSettingsWizardSavesItsSmicShift()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			_saves<ParametrageCICE_Preferences>(new AssistantParametrageCICE(null), page => _champ<PaieCheckBox>(page, "_ckDecalageSMIC").Checked = true);
			Assert.True(_reopen(mainManager).DossierManager.Societe.CICEDecalageSMIC);
		}
	}
}
