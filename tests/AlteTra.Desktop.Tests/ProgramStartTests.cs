using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using AlteTra.MutualisationAgent;
using AlteTra.MutualisationProtocol;
using AlteTra.MutualisationRemoting;
using AlteTra.MutualisationCOM.Tests;
using MutualisationCOM;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	public class ProgramStartTests : IClassFixture<PortCOM>
	{
		/// <summary>
		/// As the payroll application's COM component starts it: the program beside the component, with the COM
		/// arguments of a company file, opens the file's DSN window and its agent answers over Remoting.
		/// </summary>
		[Fact]
		public void TheProgramStartedByTheComComponentOpensTheDeclarationWindowAndAnswers()
		{
			string cheminDS = Path.GetDirectoryName(typeof(MutualisationCOMManager).Assembly.Location);
			Guid idDossier = Guid.NewGuid();
			new MutualisationCOMManager().LaunchApplicationMutualisation(idDossier, cheminDS, Path.Combine(Path.GetTempPath(), "Paie"), "SAGE", "PRODUIT=PME",
				(TypeDeclaration)TypeDeclaration_V2.DSN_Toutes);
			var canal = new TcpClientChannel();
			ChannelServices.RegisterChannel(canal, false);
			try
			{
				var agent = (IMutualisationAgent)MutualisationRemote.CreateClientAgent(typeof(IMutualisationAgent), "DeclarationsSocialesAgent", MutualisationRemote.GetDefaultPort(), false);
				DateTime limite = DateTime.Now.AddMinutes(2);
				while (true)
				{
					try { agent.TestAlive(); break; }
					catch (Exception) when (DateTime.Now < limite) { Thread.Sleep(1000); }
				}
				// The window's own thread gives the company file's last sent date: none before the ticket.
				Assert.Equal(DateTime.MinValue, agent.DerniereDateMetierEnvoyee(idDossier, TypeDeclaration_V2.DSN_Toutes));
				agent.TestAlive();
			}
			finally
			{
				ChannelServices.UnregisterChannel(canal);
				foreach (Process programme in Process.GetProcesses())
				{
					try
					{
						if (programme.ProcessName.Contains("AlteTra.Desktop") || programme.MainModule?.FileName?.Contains("AlteTra.Desktop") == true)
							programme.Kill();
					}
					catch (Exception) { }
				}
			}
		}
	}
}
