// Plays the payroll application (a host program that can't be had here) and no more: as that application does, it
// creates the COM component, which starts the declarations program beside it, and asks a ticket for one company file,
// which opens the file's declaration window.
using System;
using MutualisationCOM;
using AlteTra.MutualisationProtocol;

namespace AlteTra.MutualisationCOM.Example
{
	static class Program
	{
		/// <summary>
		/// Arguments: the company file's name, its folder, the declaration type (5: all DSN, the default), the payroll
		/// product (PME, the default, or PE) and the file's id, the ticket of an earlier synchronisation (none: the file's
		/// initialisation).
		/// </summary>
		static int Main(string[] args)
		{
			string nomDossier = args.Length > 0 ? args[0] : "SOCIETE_A";
			string cheminDossier = args.Length > 1 ? args[1] : System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Paie");
			var typeDeclaration = (TypeDeclaration)(args.Length > 2 ? int.Parse(args[2]) : (int)TypeDeclaration_V2.DSN_Toutes);

			string options = "PRODUIT=" + (args.Length > 3 ? args[3] : "PME");
			Guid idDossier = args.Length > 4 ? new Guid(args[4]) : Guid.Empty;

			var manager = new MutualisationCOMManager();
			Guid ticket = manager.TicketSynchronisation(idDossier, AppDomain.CurrentDomain.BaseDirectory, nomDossier, cheminDossier,
				"SAGE", options, DateTime.Today.AddMonths(-1), DateTime.Now, typeDeclaration);
			Console.WriteLine("Ticket : " + ticket);
			return ticket == Guid.Empty ? 1 : 0;
		}
	}
}
