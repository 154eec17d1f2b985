using System;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using CalneLia.BillingCore.Database.Factures;

namespace Sage.Expert.Kernel.Import.Compta
{
	/// <summary>
	/// Reads the entries to import, from the pivot XML or from an invoice, keeping those dated
	/// within the exercice. The pivot XML is
	/// &lt;pivot logiciel="SageMdp100"&gt;&lt;journal code type libelle compteBanque&gt;&lt;ligne date="yyyy-mm-dd"
	/// compte libelle montant sens="D|C" piece codePiece uuid uuidEcriture/&gt;...
	/// </summary>
	public class ImporteurXmlPivot
	{
		public Dossier Importer(TextReader xml, DateTime dateDebut, DateTime dateFin)
		{
			XElement pivot = XDocument.Load(xml).Root;
			LogicielDestinataire logiciel;
			Enum.TryParse((string)pivot.Attribute("logiciel") ?? "Coala", out logiciel);
			Exercice exercice = new Exercice(dateDebut, dateFin, logiciel);
			foreach (XElement j in pivot.Elements("journal"))
			{
				Journal journal = exercice.PlanDeJournaux.JournalDeCode((string)j.Attribute("code"));
				journal.Type = (string)j.Attribute("type");
				journal.Libelle = (string)j.Attribute("libelle");
				journal.BankAccount = (string)j.Attribute("compteBanque");
				foreach (XElement l in j.Elements("ligne"))
				{
					Ajouter(exercice, journal, new LigneComptable
					{
						Date = DateTime.ParseExact((string)l.Attribute("date"), "yyyy-MM-dd", CultureInfo.InvariantCulture),
						Compte = new CompteImporte { NumeroCompte = (string)l.Attribute("compte") },
						Libelle = (string)l.Attribute("libelle"),
						Montant = decimal.Parse((string)l.Attribute("montant"), CultureInfo.InvariantCulture),
						Sens = (string)l.Attribute("sens") == "C" ? Sens.Credit : Sens.Debit,
						Piece = (string)l.Attribute("piece"),
						CodePiece = (string)l.Attribute("codePiece"),
						IdentifiantUuid = (string)l.Attribute("uuid"),
						IdentUuidEcriture = (string)l.Attribute("uuidEcriture")
					});
				}
			}
			return Resultat(exercice);
		}

		/// <summary>
		/// The entries of an invoice: its lines in its journal at its date.
		/// </summary>
		public Dossier ImporterJs2(FactureForHttp2 facture, DateTime dateDebut, DateTime dateFin)
		{
			Exercice exercice = new Exercice(dateDebut, dateFin, LogicielDestinataire.Coala);
			Journal journal = exercice.PlanDeJournaux.JournalDeCode(facture.Journal);
			DateTime date = DateTime.ParseExact(facture.Date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
			foreach (LigneFactureForHttp2 l in facture.Lignes)
			{
				Ajouter(exercice, journal, new LigneComptable
				{
					Date = date,
					Compte = new CompteImporte { NumeroCompte = l.Compte },
					Libelle = l.Libelle,
					Montant = (decimal)(l.Debit != 0 ? l.Debit : l.Credit),
					Sens = l.Debit != 0 ? Sens.Debit : Sens.Credit,
					CodePiece = facture.NumeroPiece
				});
			}
			return Resultat(exercice);
		}

		private static void Ajouter(Exercice exercice, Journal journal, LigneComptable ligne)
		{
			if (ligne.Date < exercice.DateDebut || ligne.Date > exercice.DateFin)
				return;
			ligne.Journal = journal;
			journal.LignesComptables.Add(ligne);
		}

		/// <summary>
		/// The imported dossier: with the exercice when some line falls in it, without otherwise.
		/// </summary>
		private static Dossier Resultat(Exercice exercice)
		{
			Comptabilite comptabilite = new Comptabilite(exercice.AppliDestinataire);
			if (exercice.PlanDeJournaux.Journaux.Exists(j => j.LignesComptables.Count > 0))
				comptabilite.Exercices.Add(exercice);
			return new Dossier(comptabilite);
		}
	}
}
