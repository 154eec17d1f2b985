using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace AlteTra.WinService
{
	public partial class ProjectInstaller
	{
		private System.ComponentModel.IContainer components = null;
		private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller1;
		private System.ServiceProcess.ServiceInstaller PaieOrchestraInstaller;

		#region IDispose de base
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			this.serviceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
			this.PaieOrchestraInstaller = new System.ServiceProcess.ServiceInstaller();
			// 
			// serviceProcessInstaller1
			// 
			this.serviceProcessInstaller1.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
			this.serviceProcessInstaller1.Password = null;
			this.serviceProcessInstaller1.Username = null;
			// 
			// PaieOrchestraInstaller
			// 
			this.PaieOrchestraInstaller.Description = "Moteur pour la mutualisation";
			this.PaieOrchestraInstaller.DisplayName = "Mutualisation";
			this.PaieOrchestraInstaller.ServiceName = "PaieOrchestra";
			this.PaieOrchestraInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
			// 
			// ProjectInstaller
			// 
			this.Installers.AddRange(new Installer[]{
            this.serviceProcessInstaller1,
            this.PaieOrchestraInstaller});

		}
	}
}
