using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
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
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			// (the code lists' service, as the program's start sets it up: its page shows their last update)
			AlteTra.CalculsDADSU.CalculsDadsuServices.Init(new AlteTra.CalculsDADSU.Tools.MasterDataServiceNoUpdate());
			using (var assistant = new AssistantParametrageDSN(false, null))
				Assert.Empty(_dialoguesFermes(() =>
				{
					assistant.Show();
					// the preferences page shown, as the Next button shows it
					for (int suivant = 0; suivant < 3 && !_pageDe<ParametrageDSN_Preferences>(assistant).Visible; suivant++)
						PaieAssistantHelper.BtSuivantClick(assistant);
					var page = _pageDe<ParametrageDSN_Preferences>(assistant);
					((PaieCheckBox)typeof(ParametrageDSN_Preferences).GetField("_ckActiveMontantTPT", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Checked = true;
					Assert.True(((IPaieAssistant)assistant).MultiPage.SaisieValide() && assistant.CommitTransaction());
				}));
			// read back from a new cache of the company file
			var cache = new UbiCache(((UbiMainManager)mainManager).Cache.ConnectionInfo, PaieWorld.Instance);
			cache.BeforeCacheInitialized();
			cache.InitializeTables();
			cache.CacheInitialized();
			Assert.True(((IPaieMainManager)cache.RootObject).DossierManager.Societe.DSNDeclareMontantTPT);
		}
	}
}
