using System;
using System.IO;
using System.Security;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Orchestra.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Main;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Velnefen.Main;
using Sage.Common.Tools.Base;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	public partial class CompanyFileWindowTests
	{
		[Fact]
		public void CompanyFileReferencedInTheStoreIsListedByTheFilesTrackingWindow()
		{
			_newStoreCompany(out IBaseSociete company);
			string nom = "cfw_" + Guid.NewGuid().ToString("N");
			PaieOrchestraMySqlDialect.Instance.CreateDataBase(SctConfiguration.GetStringValue("Paie.Orchestra.ServerName", null), nom,
				SctConfiguration.GetStringValue("Paie.Orchestra.AdminLogin", null), SctConfiguration.GetStringValue("Paie.Orchestra.AdminPassword", "").ConvertToSecureString());

			// The store references a company file it does not know, as the COM ticket does (its customer is made without
			// an address), on MariaDB.
			TypeSGBD typeSGBD = PaieDesktopManager.TypeSGBD;
			PaieDesktopManager.TypeSGBD = TypeSGBD.MySql;
			try
			{
				Assert.NotNull(PaieDesktopManager.AjouteDossier(nom, null));
			}
			finally
			{
				PaieDesktopManager.TypeSGBD = typeSGBD;
			}

			// A SQL CE company file (.sdf, its password held by the workstation) of a company, made as the program makes it.
			string dossiers = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cfw_" + Guid.NewGuid().ToString("N"))).FullName;
			string sdf = "cfw_" + Guid.NewGuid().ToString("N");
			SctConfiguration.SetStringValue("SqlServerCe.Server", "Server=" + SctConfiguration.GetStringValue("Paie.Orchestra.ServerName", null) + ";User ID=" + SctConfiguration.GetStringValue("Paie.Orchestra.AdminLogin", null));
			SecureString motPasse = "cfw-sdf".ConvertToSecureString();
			PaieSqlServerCompactDialect.SetDeclarationInfosPosteServeur(PaieSqlServerCompactDialect.GetKeyDeclarationInfosPosteServeur(dossiers, sdf), motPasse);
			var cache = new UbiCache(new SbfSqlConnectionInfo(PaieSqlServerCompactDialect.Instance, PaieSqlServerCompactDialect.Instance.CreateDataBase(dossiers, sdf, null, motPasse), null, motPasse, null, ""), PaieWorld.Instance);
			cache.BeforeCacheInitialized();
			cache.InitializeTables();
			cache.CacheInitialized();
			_fillCompany((IPaieMainManager)cache.RootObject);

			using (var suivi = new Dossiers_Suivi(null))
			{
				suivi.Show();
				Application.DoEvents();
				Assert.Contains(_field<PaieGrille>(suivi, "_grilleDossiers").GetDataRows(), r => ((BaseSocieteBindingObject)r.DataRow).NomBase == nom);

				// In SQL CE mode the window's « Référencer un dossier » (its menu) records the .sdf chosen and opens it: its company is read.
				PaieDesktopManager.TypeSGBD = TypeSGBD.SqlServerCE;
				try
				{
					_choosingFile(Path.Combine(dossiers, sdf + ".sdf"), _field<ToolStripMenuItem>(suivi, "_referencerItem").PerformClick);
				}
				finally
				{
					PaieDesktopManager.TypeSGBD = typeSGBD;
				}
				Assert.Contains(_field<PaieGrille>(suivi, "_grilleDossiers").GetDataRows(), r => ((BaseSocieteBindingObject)r.DataRow).NomBase == sdf
					&& ((BaseSocieteBindingObject)r.DataRow).RaisonSociale == "BOULANGERIE DU PORT");
			}
		}
	}
}
