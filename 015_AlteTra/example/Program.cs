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
		/// Arguments: the company file's name, its folder, and the declaration type (5: all DSN, the default).
		/// </summary>
		static int Main(string[] args)
		{
			string nomDossier = args.Length > 0 ? args[0] : "SOCIETE_A";
			string cheminDossier = args.Length > 1 ? args[1] : System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Paie");
			var typeDeclaration = (TypeDeclaration)(args.Length > 2 ? int.Parse(args[2]) : (int)TypeDeclaration_V2.DSN_Toutes);

			var manager = new MutualisationCOMManager();
			Guid ticket = manager.TicketSynchronisation(Guid.NewGuid(), AppDomain.CurrentDomain.BaseDirectory, nomDossier, cheminDossier,
				"SAGE", "PRODUIT=PME", DateTime.Today.AddMonths(-1), DateTime.Now, typeDeclaration);
			Console.WriteLine("Ticket : " + ticket);
			return ticket == Guid.Empty ? 1 : 0;
		}
	}
}
