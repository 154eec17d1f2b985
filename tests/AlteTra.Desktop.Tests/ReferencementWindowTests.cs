using System;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.Orchestra.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Velnefen.Main;
using Sage.Common.Tools.Base;
using Sage.Common.Tools.Configuration;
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

			using (var suivi = new Dossiers_Suivi(null))
			{
				suivi.Show();
				Application.DoEvents();
				Assert.Contains(_field<PaieGrille>(suivi, "_grilleDossiers").GetDataRows(), r => ((BaseSocieteBindingObject)r.DataRow).NomBase == nom);
			}
		}
	}
}
