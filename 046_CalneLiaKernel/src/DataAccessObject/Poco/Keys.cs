/*
 * Lists the modules or options a key value can name, as one enumeration of 63 members, each
 * holding a single integer.
 */
using System;

namespace CalneLia.Kernel.DataAccessObject.Poco
{
	/// <summary>
	/// The members hold consecutive integers, 0 through 62, rather than separate bit values.
	/// </summary>
	[Flags]
	public enum Keys
	{
	   /// <summary>
	   /// Base is the zero value, so a default or uninitialised Keys value reads as Base.
	   /// </summary>
	   Base = 0,
	   Immobilisations = 1,
	   Cabinet = 2,
	   Paye = 3, 
	   Plaquette = 4,
	   Revision = 5,
	   Tva = 6,
	   Ole = 7,
	   Administration = 8,
	   Juridique = 9,
	   Sci = 10,
	   Emprunt = 11,
	   EtatsAccess = 12,
	   Revao = 13,
	   EtatsFinanciers = 14,
	   CerfaTva = 15,
	   Dti = 16,
	   ExportEdiTdfc = 17,
	   ExportEdiTva = 18,
	   ExportEdiDucs = 19,
	   GIEvolution = 20,
	   TVAEditionsCERFA = 21,
	   ScmEtIfu = 22,
	   PayeCabinet = 23,
	   GestionTemps = 24,
	   BudgetsPlanning = 25,
	   Multisites = 26,
	   Synchro = 27,
	   EspaceExpert = 28,
	   ControlesEtRevision = 29,
	   CoalaWeb = 30,
	   Sfa = 31,
	   LiassesBA = 32,
	   Agricole = 33,
	   Ged = 34,
	   Infolib = 35,
	   ControleDADSU = 36,
	   BusinessObjectsFull = 37,
	   GestionCabinetPilotee = 38,
	   Stad = 39,
	   OpenRevision = 40,
	   Version3Mois = 41,
	   DotNet = 42,
	   Oga = 43,
	   PayePilotee = 44,
	   Arf = 45,
	   DDCOMPTA = 46,
	   DDSOCIAL = 47,
	   DDEDI = 48,
	   DDFACTURATION = 49,
	   MultiAxe = 50,
	   AgricolePlus = 51,
	   OpenAnnexe = 52,
	   ExportEDIAED = 53,
	   ExportEdiN4ds = 54,
	   ExportEdiPaiementIs = 55,
	   ExportEdiPaiementTs = 56,
	   ExportEdiPaiementCvae = 57,
	   LinkUp = 58,
	   GE = 59,
	   ExportEdiPaiementRcm = 60,
	   ExportEdiDsn = 61,
	   DDMARKETING = 62,
	}
}
