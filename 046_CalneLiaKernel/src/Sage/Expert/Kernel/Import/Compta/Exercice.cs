using System;
using System.Collections.Generic;
using System.Text;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Model.Accounting;

namespace Sage.Expert.Kernel.Import.Compta
{
	/// <summary>
	/// An imported exercice: its dates, its journals, the program it goes back to and the piece
	/// numbers the invoicing gave to the pieces of third parties.
	/// </summary>
	public class Exercice
	{
		public Exercice(DateTime dateDebut, DateTime dateFin, LogicielDestinataire appliDestinataire)
		{
			DateDebut = dateDebut;
			DateFin = dateFin;
			AppliDestinataire = appliDestinataire;
			PlanDeJournaux = new PlanDeJournaux(this);
			DicoNoPieceTiersMP100 = new Dictionary<string, NoPieceTiersMP100>();
		}

		public DateTime DateDebut { get; private set; }

		public DateTime DateFin { get; private set; }

		public LogicielDestinataire AppliDestinataire { get; private set; }

		public PlanDeJournaux PlanDeJournaux { get; private set; }

		/// <summary>
		/// Piece numbers of the invoicing, by third party and piece (see RenvClefNoTiersNoPieceMP100).
		/// </summary>
		public Dictionary<string, NoPieceTiersMP100> DicoNoPieceTiersMP100 { get; private set; }

		/// <summary>
		/// Key of a piece of a third party.
		/// </summary>
		public string RenvClefNoTiersNoPieceMP100(string compteTiers, string noPiece)
		{
			return compteTiers + "|" + noPiece;
		}

		/// <summary>
		/// True for a supplier account (class 40 of the chart).
		/// </summary>
		public bool EstCompteTiersFournisseur(CalneLia.Kernel.Model.Accounting.Compte compte)
		{
			return compte.Numero() != null && compte.Numero().StartsWith("40");
		}

		/// <summary>
		/// Writes the journals to export in the exercice of the accounts the end date falls in.
		/// </summary>
		public void Exporter(ComptabiliteGenerale cg, StringBuilder sb, LogicielDestinataire logiciel)
		{
			ExerciceComptable exercice = cg.ExerciceAu_(CoalaDateTime.Date2CoalaDate(DateFin));
			if (exercice == null)
				return;
			foreach (Journal journal in PlanDeJournaux.Journaux)
			{
				if (journal.AExporter)
					journal.ExporterVersGE(exercice, sb, this);
			}
		}
	}
}
