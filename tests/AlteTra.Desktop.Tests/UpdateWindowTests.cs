using System;
using System.IO;
using System.Reflection;
using AlteTra.Desktop.SageUpdate;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Core.SageUpdate;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The program's updates, asked to the update service stand-in (stubs/AutoUpdateService, beside the tests) at the
	/// address of the program's SageUpdateServiceURI setting.
	/// </summary>
	public class UpdateWindowTests
	{
		[Fact]
		public void UpdateHelperFindsTheNewVersionTheUpdateServiceOffers()
		{
			string dossier = Path.Combine(Path.GetTempPath(), "cfw_updates_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dossier);
			File.WriteAllText(Path.Combine(dossier, "DeclarationsSociales-99.1.0.exe"), "setup");
			File.WriteAllText(Path.Combine(dossier, "DeclarationsSociales-99.1.0.exe.txt"), "[TOUS] Nouvelle version");
			string adresse = "http://127.0.0.1:8292/au/services/UpdateService/";
			Type service = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AutoUpdateService.exe")).GetType("AutoUpdateService.UpdateServer");
			try
			{
				using ((IDisposable)Activator.CreateInstance(service, adresse, dossier))
				{
					SctConfiguration.SetStringValue("SageUpdateServiceURI", adresse);
					// As the help menu's "Mise à jour" asks before offering the update.
					using (var helper = new EaiSageUpdateHelper())
					{
						Assert.True(helper.ExistUpdates());
						Assert.Equal("99.1.0", ((SbfSageUpdateSoftware)typeof(EaiSageUpdateHelper).GetField("_availableUpdate", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(helper)).VersionId);
					}
				}
			}
			finally
			{
				Directory.Delete(dossier, true);
			}
		}
	}
}
