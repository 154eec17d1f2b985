/*
 * Exercises the bridge between the COM component and the desktop program's agent. One test builds
 * the agent's argument line with MutualisationAgentHelper.GetArgs, splits it on spaces and reads
 * each value back with the helper's readers. The other test puts a singleton AgentDeTest behind a
 * remoting server channel on the agent port and calls the COM manager's SQL Server ticket method.
 * AgentDeTest answers with its fixed Ticket and keeps what it received in Recu for the assertions.
 * A side thread holds the program's named mutex for the whole call.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using System.Security;
using System.Threading;
using AlteTra.MutualisationAgent;
using AlteTra.MutualisationProtocol;
using AlteTra.MutualisationRemoting;
using MutualisationCOM;
using Sage.Common.Tools.Base;
using Sage.Common.Tools.Threading;
using Xunit;

namespace AlteTra.MutualisationCOM.Tests
{
	/// <summary>
	/// Plays the desktop program's agent (AppelsCOMAgent) until the program is built.
	/// </summary>
	public class AgentDeTest : MarshalByRefObject, IMutualisationAgent
	{
		/// <summary>
		/// A fixed ticket, so the test can check that the agent's own answer comes back through the
		/// COM manager unchanged.
		/// </summary>
		public static readonly Guid Ticket = new Guid("5d0c3f7e-6a51-4c1b-9d0e-2f4b8a7c6e13");
		/// <summary>
		/// The singleton lives in the test's own AppDomain, so the test reads this static field
		/// directly after the remote call has written it.
		/// </summary>
		public static string Recu;

		public void TestAlive() { }

		public Guid TicketSynchronisation(Guid idSynchro, string nomDossier, string cheminDossier, string serveur, string login, bool SSPI, string marque, string options, DateTime dateDerniereSynchro, DateTime dateAppel, TypeDeclaration_V2 typeDeclaration, byte[] idDsn, byte[] idDadsu)
		{
			// The expected line puts the password given to the COM manager in this slot, so idDsn
			// arrives as protected bytes and is read back into a SecureString here.
			var motPasse = new SecureString();
			motPasse.AppendProtectedData(idDsn);
			// The order is id, company, server, login, brand, declaration type, password, and
			// whether idDadsu is null. The folder path, options and both dates are not recorded,
			// so the assertion cannot see them.
			Recu = string.Join("|", idSynchro, nomDossier, serveur, login, marque, typeDeclaration, motPasse.ConvertToUnsecureString(), idDadsu == null);
			return Ticket;
		}

		public void ImporterFlux(Guid idSynchro, string cheminFlux) { }

		public DateTime DerniereDateMetierEnvoyee(Guid idSynchro, TypeDeclaration_V2 typeDeclaration) { return DateTime.MinValue; }

		public void GenererDeclaration(Guid idSynchro, TypeDeclaration_V2 typeDeclaration, string marque, string fluxPopulation, string fileName, object welviRixDeclarationInfos, object welviRixPortalInfos, object welviRixApplicationInfos) { }

		public int GetAnneeDADSUMax() { return 0; }
	}

	public partial class MutualisationTests : IClassFixture<PortCOM>
	{
		[Fact]
		public void TheProgramReadsBackTheArgumentsThatStartIt()
		{
			var id = Guid.NewGuid();
			// Both the folder path and the options contain a space, so each reader below must
			// still find its value once the line is cut at every space.
			string ligne = MutualisationAgentHelper.GetArgs(id, @"\\localhost\paie", @"\\localhost\dossiers\Société A", "CIEL",
				@"PRODUIT=PME;VERSION=I7;ORCHESTRAPERUSER;PATH_AIDE=C:\aide rubriques\", TypeDeclaration.DADSU);
			// The program gets the line split on its spaces.
			string[] args = ligne.Split(' ');

			Assert.Contains("COM:", args[0]);
			Assert.Equal(id, MutualisationAgentHelper.GetIdDossierFromArgs(args));
			Assert.Equal("CIEL", MutualisationAgentHelper.GetMarqueFromArgs(args));
			Assert.Equal(TypeDeclaration_V2.DADSU, MutualisationAgentHelper.GetTypeDeclarationFromArgs(args));
			Assert.Equal("PME", MutualisationAgentHelper.GetProduitFromArgs(args));
			Assert.Equal("I7", MutualisationAgentHelper.GetVersionFromArgs(args));
			Assert.True(MutualisationAgentHelper.GetOrchestraPerUserFromArgs(args));
			// The server comes from the \\localhost paths: GetIPServeur resolves it to an address,
			// and GetNomServeur keeps the name.
			Assert.Equal("127.0.0.1", MutualisationAgentHelper.GetIPServeur(args));
			Assert.Equal("localhost", MutualisationAgentHelper.GetNomServeur(args));
		}

		[Fact]
		public void TicketSynchronisationReachesTheProgramsAgentOverRemoting()
		{
			// The program (003) stands beside the COM component, with its .config.
			string cheminDS = Path.GetDirectoryName(typeof(MutualisationCOMManager).Assembly.Location);

			// The running program holds its mutex, so the COM component starts no second one.
			var programmeLance = new ManualResetEvent(false);
			var fin = new ManualResetEvent(false);
			// A Mutex must be released by the thread that owns it. This thread takes it, waits on
			// fin, then releases it itself.
			var programme = new Thread(() =>
			{
				using (var mutex = new Mutex(true, "Paie.DeclarationsSociales"))
				{
					programmeLance.Set();
					fin.WaitOne();
					mutex.ReleaseMutex();
				}
			});
			programme.Start();
			// The COM call must not start before the mutex is held.
			programmeLance.WaitOne();
			try
			{
				MutualisationRemote.RegisterServerChannel(MutualisationRemote.Port, cheminDS, false);
				// The multicast helper opened no socket (App.config): its announcement thread is
				// stopped before it would try to send.
				SctThread.RunningThreadsArray.First(t => t.Name == "SbfMulticastHelper").RequestStop();
				// The singleton is registered under the agent's URI, so the COM manager's remoting
				// call lands on AgentDeTest.
				RemotingConfiguration.RegisterWellKnownServiceType(typeof(AgentDeTest), MutualisationAgentHelper.GetUri(), WellKnownObjectMode.Singleton);
				var id = Guid.NewGuid();

				// The password and SSPI=false reach the agent, where the password appears in
				// Recu's seventh field.
				Guid ticket = new MutualisationCOMManager().TicketSynchronisation_SQLServer(id, Path.GetTempPath(), "SOCIETE_A", "127.0.0.1", "paie", "mot de passe", false,
					"SAGE", "PRODUIT=PME", DateTime.Today.AddMonths(-1), DateTime.Today, TypeDeclaration.AttestationEmployeur);

				Assert.Equal(AgentDeTest.Ticket, ticket);
				Assert.Equal(id + "|SOCIETE_A|127.0.0.1|paie|SAGE|AttestationEmployeur|mot de passe|True", AgentDeTest.Recu);
			}
			finally
			{
				// Signalling fin and joining frees the mutex before the channel is unregistered,
				// so the port is free when PortCOM lets the next user in.
				fin.Set();
				programme.Join();
				MutualisationRemote.UnregisterServerChannel();
			}
		}
	}
}
