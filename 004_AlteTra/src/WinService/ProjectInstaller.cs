/*
 * Installs the service, taking its name, display name and description from PaieOrchestra.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace AlteTra.WinService
{
	[RunInstaller(true)]
	public partial class ProjectInstaller : Installer
	{
		public ProjectInstaller()
		{
			InitializeComponent();
			// Runs after InitializeComponent, replacing the designer's name, display name and
			// description.
			PaieOrchestraInstaller.ServiceName = PaieOrchestra.NomService;
			PaieOrchestraInstaller.DisplayName = PaieOrchestra.NomService;
			PaieOrchestraInstaller.Description = PaieOrchestra.LibelleService;
		}
	}
}
