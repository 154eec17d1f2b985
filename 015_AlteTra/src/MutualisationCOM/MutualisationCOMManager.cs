/*
 * Implements the COM declarations interface by forwarding each call to a remote agent reached
 * through .NET Remoting over TCP. A ticket call converts the payroll and folder paths to UNC form
 * and then ensures an agent proxy exists. Ensuring the proxy means testing the current one,
 * starting the desktop application if its named mutex is free, finding a port, and registering a
 * client channel. The password is DPAPI-encrypted before it is sent. Import, date and generation
 * calls rely on the static proxy left by an earlier ticket call; without it they log an error and
 * return a default. The agent, channel, application name and log flag are static, so every
 * instance shares them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;

using Valdera.Kernel;
using Valdera.Kernel.Core;

using AlteTra.MutualisationCOM;
using AlteTra.MutualisationProtocol;
using AlteTra.MutualisationAgent;
using AlteTra.MutualisationRemoting;

using AlteTra.Orchestra.Velnefen.Administration;

using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Reflection;
using Valdera.Kernel.Proxy;

namespace MutualisationCOM
{
	[Guid("0B10F843-F17E-4fe3-9947-9FAD41989853")]
	public class MutualisationCOMManager : IDeclarationsSocialesCOM
	{
		/// <summary>
		/// Replaced by a new Mutex object on each LaunchApplicationMutualisation call; it only
		/// probes whether the application is running.
		/// </summary>
		public Mutex _applicationMutex = null;
		#region membres privés

		/// <summary>
		/// Null until _initAgent succeeds, and set back to null when TestAlive fails, so the next
		/// ticket call rebuilds the connection.
		/// </summary>
		static private IMutualisationAgent _agent = null;
		/// <summary>
		/// Kept so it can be unregistered when the agent no longer answers.
		/// </summary>
		static private TcpClientChannel _clientChannel = null;
		/// <summary>
		/// Set only by the one-argument constructor; the default constructor leaves it untouched,
		/// so an earlier value stays in force.
		/// </summary>
		static private string _appName = null;

		/// <summary>
		/// Activation ou non du log
		/// </summary>
		private static bool _doLog = false;

		/// <summary>
		/// Obtient le répertoire de déploiement du composant
		/// </summary>
		/// <returns>chaîne de caractères</returns>
		private string _getCheminDS()
		{
			// This directory is where DebugCnx.txt is looked for, and it is passed to the
			// host-name and port lookups.
			string appChemin = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			return appChemin;
		}
		#endregion


		#region membres publics

		/// <summary>
		/// Constructeur de la classe MutualisationCOMManager
		/// </summary>
		public MutualisationCOMManager()
		{
			#region Vérifie si log activé
			// Logging turns on only when DebugCnx.txt exists next to the assembly; because _doLog
			// is static, each new instance re-evaluates it for all instances.
			var logFile = _getCheminDS() + "\\DebugCnx.txt";
			_doLog = File.Exists(logFile);
			if (_doLog)
			{
				UbiLog.Debug("------------------------ COM Fichier DebugCnx.txt trouvé");
			}
			else
			{
				var chemin = _getCheminDS();
				UbiLog.Debug("------------------------ COM Répertoire exécution " + chemin);
			}

			#endregion

		}
		/// <summary>
		/// Chaining to this() runs the log-file check before the executable path is stored.
		/// </summary>
		public MutualisationCOMManager(String appName)
			: this()
		{
			_appName = appName;
		}

		/// <summary>
		/// Returns true when a live proxy already exists or a new one was created, and false on any
		/// exception, which makes the ticket call return Guid.Empty.
		/// </summary>
		private bool _initAgent(Guid idSynchro, string cheminUNCPaie, string cheminUNCDossier, string marque, string options, AlteTra.MutualisationProtocol.TypeDeclaration typeDeclaration)
		{
			try
			{
				if (_agent != null)
				{
					try
					{
						// A failing call means the remote side is gone: the channel is
						// unregistered and the proxy dropped, so execution falls through to
						// reconnect.
						_agent.TestAlive();
					}
					catch (Exception ex)
					{
						UbiLog.Exception(ex);
						ChannelServices.UnregisterChannel(_clientChannel);
						_agent = null;
					}
				}

				if (_agent != null)
					return true;

				// Starts the desktop application only if no process holds its mutex; launch
				// failures are logged inside and do not stop the port search.
				LaunchApplicationMutualisation(idSynchro, cheminUNCPaie, cheminUNCDossier, marque, options, typeDeclaration);

				// -1 means no port found; the fallbacks run in order: multicast discovery, then
				// GetPortCOM, then GetDefaultPort.
				int portMutulisationAgent = -1;
				try
				{
					// A host name returned from the deployment directory replaces the multicast
					// main host only when it is non-empty.
					SbfMulticastHelper.MulticastFilter = MutualisationRemote.TSEFilter;
					SbfMulticastHelper p = SbfMulticastHelper.Instance;
					p.EnableTSEFilter();

					string hostName = string.Empty;
					hostName = MutualisationRemote.GetHostNameCOM(_getCheminDS(), _doLog);

					if (!String.IsNullOrEmpty(hostName)) p.MainHostName = hostName;
					portMutulisationAgent = p.GetMainHostPort();
				}
				catch (Exception ex)
				{
					// A discovery failure is logged and leaves the port at -1, so the next
					// fallback applies.
					if (_doLog) UbiLog.Debug("SbfMulticastHelper exception :" + ex.Message);

					UbiException e = new UbiException(ex, "SbfMulticastHelper - COM recherche port");
					UbiLog.Exception(e);
				}
				if (portMutulisationAgent == -1) portMutulisationAgent = MutualisationRemote.GetPortCOM(_getCheminDS(), _doLog);
				if (portMutulisationAgent == -1) portMutulisationAgent = MutualisationRemote.GetDefaultPort();
				if (_doLog) UbiLog.Debug("_initAgent Coté Client Port reçu : " + portMutulisationAgent.ToString());

				// Registered only if no channel with the same name exists, since Remoting rejects
				// a second registration under one name.
				_clientChannel = new TcpClientChannel();
				if (ChannelServices.GetChannel(_clientChannel.ChannelName) == null)
					ChannelServices.RegisterChannel(_clientChannel, false);

				// The proxy targets the object URI "DeclarationsSocialesAgent" on the chosen port.
				_agent = (IMutualisationAgent)MutualisationRemote.CreateClientAgent(typeof(IMutualisationAgent), "DeclarationsSocialesAgent", portMutulisationAgent, _doLog);

				return true;
			}
			catch (Exception exception)
			{
				if (_doLog) UbiLog.Debug("_initAgent exception :" + exception.Message);

				UbiException e = new UbiException(exception, "_initAgent");
				UbiLog.Exception(e);
				return false;
			}
		}

		/// <summary>
		/// The executable path defaults to NomApplication beside this assembly unless _appName is
		/// set. The working directory is the executable's folder, and the arguments encode the
		/// ticket parameters. Failures are rethrown as UbiException with ApplicationStartFailure,
		/// which LaunchApplicationMutualisation catches and logs.
		/// </summary>
		private static void _startDesktopApplication(Guid idSynchro, string cheminUNCPaie, string cheminUNCDossier, string marque, string options, AlteTra.MutualisationProtocol.TypeDeclaration typeDeclaration)
		{
			string appChemin = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), MutualisationAgentHelper.NomApplication);

			Process process = new Process();
			try
			{
				process.StartInfo.FileName = _appName == null ? appChemin : _appName;
				process.StartInfo.WorkingDirectory = Path.GetDirectoryName(process.StartInfo.FileName);
				process.StartInfo.Arguments = MutualisationAgentHelper.GetArgs(idSynchro, cheminUNCPaie, cheminUNCDossier, marque, options, typeDeclaration);
				if (_doLog) UbiLog.DataLog("Cnx", "COM Args = " + process.StartInfo.Arguments);

				process.StartInfo.CreateNoWindow = false;
				// Shell execution with a visible window, so the application starts as a normal
				// desktop process.
				process.StartInfo.UseShellExecute = true;
				process.Start();
			}
			catch (Exception e)
			{
				throw new UbiException(e, MutualisationStrings.ApplicationStartFailure);
			}
		}
		#endregion

		#region interface Mutualisation
#pragma warning disable 0108

		public void LaunchApplicationMutualisation(Guid idSynchro, string cheminUNCPaie, string cheminUNCDossier, string marque, string options, AlteTra.MutualisationProtocol.TypeDeclaration typeDeclaration)
#pragma warning restore 0108
		{
			try
			{
				Console.WriteLine("Testing application mutex ...");

				// Named, not initially owned: it is shared with the desktop application through
				// its name.
				_applicationMutex = new Mutex(false, "Paie.DeclarationsSociales");
				// An abandoned mutex is acquired as well (WaitOne throws but grants ownership),
				// which starts the application as well.
				bool mutexRelaSdd;
				// WaitOne(0) returns at once. True means no live process holds the mutex, so the
				// application is not running; the mutex is released straight away because this is
				// only a probe.
				try { mutexRelaSdd = _applicationMutex.WaitOne(0, true); }
				catch (AbandonedMutexException) { mutexRelaSdd = true; }
				// If the application already holds the mutex, WaitOne gives false and nothing is
				// launched.
				if (mutexRelaSdd)
					_applicationMutex.ReleaseMutex();
				Console.WriteLine("Testing application mutex: result=" + mutexRelaSdd);

				if (mutexRelaSdd)
				{
					_startDesktopApplication(idSynchro, cheminUNCPaie, cheminUNCDossier, marque, options, typeDeclaration);
				}
			}
			catch (Exception ex)
			{
				UbiLog.Exception(new UbiException(ex, "_launch exception"));
			}
		}

		/// <summary>
		/// Returns null for null or empty input and strips one trailing backslash. With "Z:\Paie\"
		/// on a network drive mapped to \\srv\partage, the result is "\\srv\partage\Paie". For a
		/// non-network drive the trimmed path comes back unchanged. A path Uri rejects throws, and
		/// _ticketSynchronisation turns that into Guid.Empty.
		/// </summary>
		private string _getCheminUNC(string chemin)
		{
			string retour;
			if (string.IsNullOrEmpty(chemin)) return null;
			if (chemin[chemin.Length - 1] == '\\') chemin = chemin.Substring(0, chemin.Length - 1);
			if (PaieNetworkHelper.GetUNCName(chemin, out retour))
				return retour;

			return chemin;
		}

		/// <summary>
		/// Shared body of every ticket variant: file-based callers pass null server credentials,
		/// and the SQL Server caller passes a null folder path.
		/// </summary>
		private Guid _ticketSynchronisation(Guid idSynchro, string cheminAppliPaie, string nomDossier, string cheminDossier, string serveur, string login, string motPasse, bool SSPI, string marque, string options, DateTime dateDerniereSynchro, DateTime dateAppel, AlteTra.MutualisationProtocol.TypeDeclaration typeDeclaration)
		{
			try
			{
				// Login and password are logged only as "Aucun" or "xxx", never their values.
				if (_doLog) UbiLog.DataLog("Cnx", "COM cheminAppliPaie = " + cheminAppliPaie +
																", cheminDossier = " + cheminDossier +
																", serveur = " + serveur +
																", login = " + (string.IsNullOrEmpty(login) ? "Aucun" : "xxx") +
																", mot passe = " + (string.IsNullOrEmpty(motPasse) ? "Aucun" : "xxx") +
																", SSPI = " + SSPI.ToString() +
																", options = " + options);
				string cheminUNCPaie = _getCheminUNC(cheminAppliPaie);
				string cheminUNCDossier = _getCheminUNC(cheminDossier);
				if (_doLog) UbiLog.DataLog("Cnx", "COM cheminUNCPaie = " + cheminUNCPaie + ", cheminUNCDossier = " + cheminUNCDossier + ", ip = " + MutualisationAgentHelper._getIPFromUrl(cheminUNCPaie, cheminUNCDossier, options));

				if (_initAgent(idSynchro, cheminUNCPaie, cheminUNCDossier, marque, options, typeDeclaration))
				{
					// The password is encrypted from its UTF-16 bytes with DPAPI for the current
					// user, and null stays null. The enum cast to TypeDeclaration_V2 maps by
					// underlying numeric value.
					return _agent.TicketSynchronisation(idSynchro, nomDossier, cheminUNCDossier, serveur, login, SSPI, marque, options, dateDerniereSynchro, dateAppel, (TypeDeclaration_V2)typeDeclaration,
						motPasse == null ? null : ProtectedData.Protect(Encoding.Unicode.GetBytes(motPasse), null, DataProtectionScope.CurrentUser), null);
				}
				else return Guid.Empty;
			}
			catch (Exception ex)
			{
				// Any failure is logged by message and gives Guid.Empty.
				UbiLog.Exception(new UbiException(ex.Message, "COM TycketSynchro"));
				return Guid.Empty;
			}
		}

#pragma warning disable 0108
		public Guid TicketSynchronisation(Guid idSynchro, string cheminAppliPaie, string nomDossier, string cheminDossier, string marque, string options, DateTime dateDerniereSynchro, DateTime dateAppel, AlteTra.MutualisationProtocol.TypeDeclaration typeDeclaration)
#pragma warning restore 0108
		{
			// File-based ticket: server, login and password are null and SSPI is false.
			return _ticketSynchronisation(idSynchro, cheminAppliPaie, nomDossier, cheminDossier, null, null, null, false, marque, options, dateDerniereSynchro, dateAppel, typeDeclaration);
		}

#pragma warning disable 0108
		public Guid TicketSynchronisation_SQLServer(Guid idSynchro, string cheminAppliPaie, string nomDossier, string serveur, string login, string motPasse, bool SSPI, string marque, string options, DateTime dateDerniereSynchro, DateTime dateAppel, AlteTra.MutualisationProtocol.TypeDeclaration typeDeclaration)
#pragma warning restore 0108
		{
			// SQL Server ticket: the folder path is null, so the UNC folder passed to the agent is
			// null as well.
			return _ticketSynchronisation(idSynchro, cheminAppliPaie, nomDossier, null, serveur, login, motPasse, SSPI, marque, options, dateDerniereSynchro, dateAppel, typeDeclaration);
		}

#pragma warning disable 0108
		public string TicketSynchronisation_IdString(string idSynchro, string cheminPaie, string marque, string options, DateTime dateDerniereSynchro, DateTime dateAppel, AlteTra.MutualisationProtocol.TypeDeclaration typeDeclaration)
#pragma warning restore 0108
		{
			// new Guid runs before the try in _ticketSynchronisation, so a malformed id throws to
			// the caller instead of returning an empty Guid string.
			return _ticketSynchronisation(new Guid(idSynchro), cheminPaie, null, null, null, null, null, false, marque, options, dateDerniereSynchro, dateAppel, typeDeclaration).ToString();
		}

#pragma warning disable 0108
		public string TicketSynchronisation_IdString(string idSynchro, string cheminPaie, string nomDossier, string cheminDossier, string marque, string options, DateTime dateDerniereSynchro, DateTime dateAppel, AlteTra.MutualisationProtocol.TypeDeclaration typeDeclaration)
#pragma warning restore 0108
		{
			// A failed ticket comes back as the all-zero Guid text
			// "00000000-0000-0000-0000-000000000000".
			return _ticketSynchronisation(new Guid(idSynchro), cheminPaie, nomDossier, cheminDossier, null, null, null, false, marque, options, dateDerniereSynchro, dateAppel, typeDeclaration).ToString();
		}

#pragma warning disable 0108
		public void Importer(Guid idSynchro, string cheminFlux)
#pragma warning restore 0108
		{
			// No reconnection here; a prior successful ticket call must have set _agent.
			if (_agent == null)
			{
				UbiLog.Error("COM", "L'application Déclarations Sociales n'est pas lancée.");
				return;
			}

			_agent.ImporterFlux(idSynchro, cheminFlux);
		}

#pragma warning disable 0108
		public void Importer_IdString(string idSynchro, string cheminFlux)
#pragma warning restore 0108
		{
			Importer(new Guid(idSynchro), cheminFlux);
		}

#pragma warning disable 0108
		public DateTime DerniereDateMetierEnvoyee(Guid idSynchro, AlteTra.MutualisationProtocol.TypeDeclaration typeDeclaration)
#pragma warning restore 0108
		{
			if (_agent == null)
			{
				UbiLog.Error("COM", "L'application Déclarations Sociales n'est pas lancée.");
				// DateTime.MinValue signals that the application is not running.
				return DateTime.MinValue;
			}

			return _agent.DerniereDateMetierEnvoyee(idSynchro, (TypeDeclaration_V2)typeDeclaration);
		}

#pragma warning disable 0108
		public DateTime DerniereDateMetierEnvoyee_IdString(string idSynchro, AlteTra.MutualisationProtocol.TypeDeclaration typeDeclaration)
#pragma warning restore 0108
		{
			return DerniereDateMetierEnvoyee(new Guid(idSynchro), typeDeclaration);
		}

#pragma warning disable 0108
		public void GenererDSIJs(Guid idSynchro, string marque, string fluxPopulation, string cheminFluxDSIJs, DeclarationInfo welviRixDeclarationInfos, PortalInfo welviRixPortalInfos, ApplicationInfo welviRixApplicationInfos)
#pragma warning restore 0108
		{
			if (_agent == null)
			{
				UbiLog.Error("COM", "L'application Déclarations Sociales n'est pas lancée.");
				return;
			}
			// The generation methods differ only in the TypeDeclaration_V2 value they pass: DSIJ
			// here, DADSU and AttestationEmployeur below.
			_agent.GenererDeclaration(idSynchro, TypeDeclaration_V2.DSIJ, marque, fluxPopulation, cheminFluxDSIJs, welviRixDeclarationInfos, welviRixPortalInfos, welviRixApplicationInfos);
		}

#pragma warning disable 0108
		public void GenererDSIJs_IdString(string idSynchro, string marque, string fluxPopulation, string cheminFluxDSIJs, DeclarationInfo welviRixDeclarationInfos, PortalInfo welviRixPortalInfos, ApplicationInfo welviRixApplicationInfos)
#pragma warning restore 0108
		{
			// As with the other string twins, a malformed id throws from new Guid before the agent
			// check.
			GenererDSIJs(new Guid(idSynchro), marque, fluxPopulation, cheminFluxDSIJs, welviRixDeclarationInfos, welviRixPortalInfos, welviRixApplicationInfos);
		}

#pragma warning disable 0108
		public void GenererDADSU(Guid idSynchro, string marque, string fluxPopulation, string cheminFluxDADSU, DeclarationInfo welviRixDeclarationInfos, PortalInfo welviRixPortalInfos, ApplicationInfo welviRixApplicationInfos)
#pragma warning restore 0108
		{
			if (_agent == null)
			{
				UbiLog.Error("COM", "L'application Déclarations Sociales n'est pas lancée.");
				return;
			}
			_agent.GenererDeclaration(idSynchro, TypeDeclaration_V2.DADSU, marque, fluxPopulation, cheminFluxDADSU, welviRixDeclarationInfos, welviRixPortalInfos, welviRixApplicationInfos);
		}

#pragma warning disable 0108
		public void GenererDADSU_IdString(string idSynchro, string marque, string fluxPopulation, string cheminFluxDADSU, DeclarationInfo welviRixDeclarationInfos, PortalInfo welviRixPortalInfos, ApplicationInfo welviRixApplicationInfos)
#pragma warning restore 0108
		{
			GenererDADSU(new Guid(idSynchro), marque, fluxPopulation, cheminFluxDADSU, welviRixDeclarationInfos, welviRixPortalInfos, welviRixApplicationInfos);
		}

#pragma warning disable 0108
		public void GenererAttestationsEmployeurs(Guid idSynchro, string marque, string fluxPopulation, string cheminFluxAE, DeclarationInfo welviRixDeclarationInfos, PortalInfo welviRixPortalInfos, ApplicationInfo welviRixApplicationInfos)
#pragma warning restore 0108
		{
			if (_agent == null)
			{
				UbiLog.Error("COM", "L'application Déclarations Sociales n'est pas lancée.");
				return;
			}
			_agent.GenererDeclaration(idSynchro, TypeDeclaration_V2.AttestationEmployeur, marque, fluxPopulation, cheminFluxAE, welviRixDeclarationInfos, welviRixPortalInfos, welviRixApplicationInfos);
		}

#pragma warning disable 0108
		public void GenererAttestationsEmployeurs_IdString(string idSynchro, string marque, string fluxPopulation, string cheminFluxAE, DeclarationInfo welviRixDeclarationInfos, PortalInfo welviRixPortalInfos, ApplicationInfo welviRixApplicationInfos)
#pragma warning restore 0108
		{
			GenererAttestationsEmployeurs(new Guid(idSynchro), marque, fluxPopulation, cheminFluxAE, welviRixDeclarationInfos, welviRixPortalInfos, welviRixApplicationInfos);
		}

		public DeclarationInfo CreateDeclarationInfo()
		{
			return new DeclarationInfo();
		}
		public PortalInfo CreatePortalInfo()
		{
			return new PortalInfo();
		}
		public ApplicationInfo CreateApplicationInfo()
		{
			return new ApplicationInfo();
		}
		#endregion
	}
}
