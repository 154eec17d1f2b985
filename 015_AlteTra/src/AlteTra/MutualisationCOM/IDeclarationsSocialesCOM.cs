/*
 * Declares the contract that COM clients use to reach the social declarations application. A
 * client first requests a synchronisation ticket, either with a file-based payroll folder or with
 * SQL Server connection details. With the same identifier it can then import a flow, read the last
 * business date sent, or generate DSIJ, DADS-U or employer certificate flows. Each operation
 * taking an identifier has an `_IdString` twin that takes it as a string. The three factory
 * methods give clients the info objects that the generation calls expect.
 */
using System;
using AlteTra.MutualisationProtocol;
using System.Runtime.InteropServices;

namespace AlteTra.MutualisationCOM
{
#pragma warning disable 0108
	/// <summary>
	/// The fixed interface GUID is the identity registered COM clients bind to, so changing it
	/// breaks existing registrations.
	/// </summary>
	[Guid("3DCA8A53-712E-404f-AA37-9BEB85DED8DE")]
	public interface IDeclarationsSocialesCOM
	{
		Guid TicketSynchronisation(Guid idSynchro, string cheminAppliPaie, string nomDossier, string cheminDossier, string marque, string options, DateTime dateDerniereSynchro, DateTime dateAppel, TypeDeclaration typeDeclaration);
		/// <summary>
		/// SQL Server variant: it takes server, login, password and SSPI flag instead of a folder
		/// path.
		/// </summary>
		Guid TicketSynchronisation_SQLServer(Guid idSynchro, string cheminAppliPaie, string nomDossier, string serveur, string login, string motPasse, bool SSPI, string marque, string options, DateTime dateDerniereSynchro, DateTime dateAppel, TypeDeclaration typeDeclaration);
		void Importer(Guid idSynchro, string cheminFlux);
		DateTime DerniereDateMetierEnvoyee(Guid idSynchro, TypeDeclaration typeDeclaration);
		/// <summary>
		/// The three generation calls share one signature and differ only in the kind of flow
		/// produced and in the output path parameter.
		/// </summary>
		void GenererDSIJs(Guid idSynchro, string marque, string fluxPopulation, string cheminFluxDSIJs, DeclarationInfo welviRixDeclarationInfos, PortalInfo welviRixPortalInfos, ApplicationInfo welviRixApplicationInfos);
		void GenererDADSU(Guid idSynchro, string marque, string fluxPopulation, string cheminFluxDADSU, DeclarationInfo welviRixDeclarationInfos, PortalInfo welviRixPortalInfos, ApplicationInfo welviRixApplicationInfos);
		void GenererAttestationsEmployeurs(Guid idSynchro, string marque, string fluxPopulation, string cheminFluxAE, DeclarationInfo welviRixDeclarationInfos, PortalInfo welviRixPortalInfos, ApplicationInfo welviRixApplicationInfos);

		/// <summary>
		/// String-identifier twins let clients that cannot marshal a Guid pass it as text.
		/// </summary>
		string TicketSynchronisation_IdString(string idSynchro, string cheminAppliPaie, string nomDossier, string cheminDossier, string marque, string options, DateTime dateDerniereSynchro, DateTime dateAppel, TypeDeclaration typeDeclaration);
		void Importer_IdString(string idSynchro, string cheminFlux);
		DateTime DerniereDateMetierEnvoyee_IdString(string idSynchro, TypeDeclaration typeDeclaration);
		void GenererDSIJs_IdString(string idSynchro, string marque, string fluxPopulation, string cheminFluxDSIJs, DeclarationInfo welviRixDeclarationInfos, PortalInfo welviRixPortalInfos, ApplicationInfo welviRixApplicationInfos);
		void GenererDADSU_IdString(string idSynchro, string marque, string fluxPopulation, string cheminFluxDADSU, DeclarationInfo welviRixDeclarationInfos, PortalInfo welviRixPortalInfos, ApplicationInfo welviRixApplicationInfos);
		void GenererAttestationsEmployeurs_IdString(string idSynchro, string marque, string fluxPopulation, string cheminFluxAE, DeclarationInfo welviRixDeclarationInfos, PortalInfo welviRixPortalInfos, ApplicationInfo welviRixApplicationInfos);

		/// <summary>
		/// Factories let a COM client obtain DeclarationInfo, PortalInfo and ApplicationInfo
		/// objects without constructing .NET types itself.
		/// </summary>
		DeclarationInfo CreateDeclarationInfo();
		PortalInfo CreatePortalInfo();
		ApplicationInfo CreateApplicationInfo();
	}
#pragma warning restore 0108
}
