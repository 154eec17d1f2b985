using System;
using AlteTra.MutualisationProtocol;

namespace AlteTra.MutualisationAgent
{
	/// <summary>
	/// Remoting contract of the desktop program's agent (AppelsCOMAgent), called by the COM
	/// component (MutualisationCOMManager) at the URI MutualisationAgentHelper.GetUri().
	/// </summary>
	public interface IMutualisationAgent
	{
		/// <summary>
		/// Throws when the program behind the proxy is gone.
		/// </summary>
		void TestAlive();

		/// <summary>
		/// idDsn holds the SQL Server password and idDadsu the company file's one, each as data
		/// protected for the current user (UTF-16 text).
		/// </summary>
		Guid TicketSynchronisation(Guid idSynchro, string nomDossier, string cheminDossier, string serveur, string login, bool SSPI, string marque, string options, DateTime dateDerniereSynchro, DateTime dateAppel, TypeDeclaration_V2 typeDeclaration, byte[] idDsn, byte[] idDadsu);

		void ImporterFlux(Guid idSynchro, string cheminFlux);

		DateTime DerniereDateMetierEnvoyee(Guid idSynchro, TypeDeclaration_V2 typeDeclaration);

		/// <summary>
		/// The infos are DeclarationInfo, PortalInfo and ApplicationInfo.
		/// </summary>
		void GenererDeclaration(Guid idSynchro, TypeDeclaration_V2 typeDeclaration, string marque, string fluxPopulation, string fileName, object welviRixDeclarationInfos, object welviRixPortalInfos, object welviRixApplicationInfos);

		int GetAnneeDADSUMax();
	}
}
