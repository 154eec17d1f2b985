using System;
using System.Text;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Model.Accounting;

namespace Sage.Expert.Kernel.Import.Compta
{
	/// <summary>
	/// An imported accounting line: its journal, date, account, amount and side, its piece and
	/// the ids it has in the program it comes from.
	/// </summary>
	public class LigneComptable
	{
		public Journal Journal { get; set; }

		public DateTime? Date { get; set; }

		public CompteImporte Compte { get; set; }

		public string Libelle { get; set; }

		public decimal Montant { get; set; }

		public Sens Sens { get; set; }

		public string CodePiece { get; set; }

		public string Piece { get; set; }

		/// <summary>
		/// Piece number given by the invoicing, when it differs.
		/// </summary>
		public string NumeroPieceOrigineGE { get; set; }

		public bool CompteLigneEstUnCompteTiers { get; set; }

		/// <summary>
		/// Id of the line in the program it comes from.
		/// </summary>
		public string IdentifiantUuid { get; set; }

		/// <summary>
		/// Id of the entry (the lines of a piece) in the program it comes from.
		/// </summary>
		public string IdentUuidEcriture { get; set; }

		/// <summary>
		/// Writes the line in the journal of that code for its month, made when missing, on the
		/// account its code stands for; the report gets one line for it.
		/// </summary>
		public void ExporterUneLigne(string codeJournal, ExerciceComptable exerciceComptable, StringBuilder sb, LogicielDestinataire logiciel)
		{
			int date = CoalaDateTime.Date2CoalaDate(Date.Value);
			CalneLia.Kernel.Model.Accounting.Journal journal = exerciceComptable.ChercherJournalDeNom_au_(codeJournal, date);
			if (journal == null)
			{
				journal = exerciceComptable.CreerJournalIdentifiePar_(codeJournal + "::" + Journal.Libelle);
				journal.Mois = date;
			}
			string numero = exerciceComptable.TesterTrouverCorrespondancePourCode(Compte.NumeroCompte);
			CalneLia.Kernel.Model.Accounting.Compte compte = exerciceComptable.ChercherCompteDeNom_(numero);
			CalneLia.Kernel.Model.Accounting.LigneComptable ligne = (CalneLia.Kernel.Model.Accounting.LigneComptable)CalneLia.Kernel.Model.Accounting.LigneComptable.ligneComptableClass._NewWith_(null);
			ligne._Compte = compte;
			ligne.Date = date;
			ligne.Libelle = Libelle;
			ligne.Montant = (double)Montant;
			ligne.Sens = Sens == Sens.Credit;
			ligne.NumeroDePiece = string.IsNullOrWhiteSpace(CodePiece) ? Piece : CodePiece;
			if (!string.IsNullOrEmpty(IdentifiantUuid))
				ligne.Uuid = IdentifiantUuid;
			journal.AjouterLigne_(ligne);
			sb.Append("<ligne compte=\"").Append(numero).Append("\" montant=\"").Append(Montant).Append("\" sens=\"").Append(Sens).Append(compte == null ? "\" erreur=\"compte inconnu" : string.Empty).Append("\"/>\r\n");
		}
	}
}
