/*
 * Windows service that, on start, initializes configuration, server-side mode, IPv4 address
 * handling, assembly resolution and two remote agents, and on stop halts the threads tracked by
 * SctThread. The constructor sets the service name and application type and disables singleton
 * connections for both SQL Server Compact dialects before any start. Go replays the start sequence
 * from a console instead of ServiceBase.Run.
 */
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Orchestra.Velnefen.Administration;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Main;
using Sage.Common.Tools.Threading;
using AlteTra.HelperSystem.Model;
using System;
using System.ComponentModel;
using System.ServiceProcess;
using Valdera.Kernel.Core;
using Valdera.Kernel.Remoting;

namespace AlteTra.WinService
{
	public class PaieOrchestra : ServiceBase
	{
		private IContainer components = null;

		static internal string NomService
		{
			get { return "DeclarationsSociales"; }
		}

		static internal string LibelleService
		{
			get { return "Déclarations sociales"; }
		}

		#region Constructeur

		public PaieOrchestra()
		{
			InitializeComponent();
			// Overrides the name InitializeComponent sets, so the service runs under NomService.
			this.ServiceName = NomService;

			CstLogicielPaie.ApplicationEnCours = TypeApplication.ServiceOrchestra;

			PaieSqlServerCompactDialect.SetUseSingletonConnection(false);
			PaieOrchestraSqlServerCompactDialect.SetUseSingletonConnection(false);
		}

		#endregion

		#region Méthodes d'instance

		public void Go()
		{
			// OnStart
			this.OnStart(new string[0]);

			// Never exits; prints a dot every second until the process is killed.
			while (true)
			{
				Console.Out.Write(".");
				UbiCore.Sleep(1000);
			}
		}

		protected override void OnStart(string[] args)
		{
			AlteTra.HelperSystem.Model.HelperSystemConfig.Init();
			UbiCore.SetServerSide();

			PaieRemoteServiceRegistration.TransformeIPv4 = true;
			// TransformeIPv4 is set true first and passed by ref, so the helper may switch it off.
			PaieNetworkHelper.DesactiverRechercheIPv4(PaieOutils.GetApplicationBinPath(), ref PaieRemoteServiceRegistration.TransformeIPv4);
			UbiAssemblyResolver.Register();

			PaieOrchestraRemoteAgent.Initialize();
			PaieRemoteAgent.Initialize();
			SbfFatalException.SerializeFullMessage = true;
		}

		protected override void OnStop()
		{
			// Arrêter tous les threads
			SctThread.StopAll();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.ServiceName = "PaieOrchestra";
		}

		#endregion

	}
}
