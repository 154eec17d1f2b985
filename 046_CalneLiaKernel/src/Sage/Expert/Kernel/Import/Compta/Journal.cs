/*
 * Exports one imported journal and its accounting lines into a StringBuilder for a destination
 * application, either Sage MDP100 or Xperts. ExporterVersGE first finds or creates the matching
 * journal in the ExerciceComptable. For SageMdp100 it then groups the lines into balanced entries
 * tagged by a generated UUID, rewrites piece numbers, and reorders the lines so each entry is
 * contiguous. Finally it writes each line, skipping lines dated before the activation date or
 * already present in the target journal. The MP100 steps share state through fields on
 * LigneComptable and the two dictionaries, so they must run in the order set by
 * TravailsurNoPiecePourMdp100.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Model.Accounting;

namespace Sage.Expert.Kernel.Import.Compta
{
	public class Journal
	{
		private PlanDeJournaux planDeJournaux;

		public string Code { get; set; }
		public string Libelle { get; set; }
		public string BankAccount { get; set; }
		public string Type { get; set; }
		/// <summary>
		/// The setter is private because TravailsurNoPiecePourMdp100 replaces this list with a
		/// reordered copy; a reference taken before that call still points to the old list.
		/// </summary>
		public List<LigneComptable> LignesComptables { get; private set; }

		/// <summary>
		/// AExporter peut être positionné à faux en dehors de COALA si le journal n'est pas ré-ouvert.
		/// </summary>
		[System.ComponentModel.DefaultValue(true)]
		public bool AExporter { get; set; } = true;

		public Journal(PlanDeJournaux planDeJournaux)
		{
			this.planDeJournaux = planDeJournaux;
			LignesComptables = new List<LigneComptable>();
		}

		#region - Mettre les lignes bien à leur place pour MP100 GE

		/// <summary>
		/// Used as a set of distinct trimmed piece numbers, with each key equal to its value;
		/// RensDicoNumeroPieceMdp100 rebuilds it on every call.
		/// </summary>
		private Dictionary<string, string> DicoNoPieceMP100 { get; set; }
		/// <summary>
		/// Used as a set of distinct entry UUIDs, rebuilt by RensDicoUuidEcritureMP100;
		/// TrierEcritureAvecUuidMdp100 walks its keys to gather each entry's lines.
		/// </summary>
		private Dictionary<string, string> DicoUuidEcritureMP100 { get; set; }

		public void Verifier()
		{
			if (Code.Length == 0)
				return;
		}

		/// <summary>
		/// Must run first in the MP100 sequence, because later steps read both the third-party flag
		/// set here and the piece dictionary. A line is flagged only when its account number,
		/// mapped through TesterTrouverCorrespondancePourCode, resolves in the chart of accounts
		/// and the import exercise sees that account as a supplier account.
		/// </summary>
		private void RensDicoNumeroPieceMdp100(ExerciceComptable exerciceComptable, Exercice exerciceImport)
		{
			DicoNoPieceMP100 = new Dictionary<string, string>();

			foreach (LigneComptable l in LignesComptables)
			{
				var compte = exerciceComptable.GetPlanComptable().CompteDeNumero_(exerciceComptable.TesterTrouverCorrespondancePourCode(l.Compte.NumeroCompte));
				if (compte != null && exerciceImport.EstCompteTiersFournisseur(compte))
					l.CompteLigneEstUnCompteTiers = true;
				else
					l.CompteLigneEstUnCompteTiers = false;

				//Récupération des numéros de pièce utilisés
				string noPieceOrigine = RechNoPieceOrigineMdp100(l);
				if (!string.IsNullOrWhiteSpace(noPieceOrigine))
				{
					// The lookup keeps Add from throwing on a piece number shared by several
					// lines.
					if (!DicoNoPieceMP100.TryGetValue(noPieceOrigine, out string noPiece))
						DicoNoPieceMP100.Add(noPieceOrigine, noPieceOrigine);
				}
			}
		}

		/// <summary>
		/// Returns the trimmed CodePiece, falling back to Piece only when CodePiece is blank, and
		/// returns an empty string when both are blank. For example, CodePiece " " and Piece " 12 "
		/// give "12".
		/// </summary>
		private string RechNoPieceOrigineMdp100(LigneComptable l)
		{
			// Si le numéro de pièce est vide, on essaie de le retrouver avec l'ancien numéro de pièce
			string noPiece;
			if (string.IsNullOrWhiteSpace(l.CodePiece) && !string.IsNullOrWhiteSpace(l.Piece))
				noPiece = l.Piece;
			else
				noPiece = l.CodePiece;

			if (!string.IsNullOrWhiteSpace(noPiece))
				return noPiece.Trim();

			return string.Empty;
		}

		/// <summary>
		/// Propagates a third-party line's new GE piece number to the other lines of the same entry
		/// that share its original piece number. Third-party lines are excluded, so lig itself is
		/// skipped here; AffecterNoPieceOrigineGeDeMdp100 has already set its number.
		/// </summary>
		private void MettreNouveauNoPieceDesLignesComptablesMdp100(LigneComptable lig, string noPieceOrigineImportGE)
		{
			foreach (LigneComptable l in LignesComptables)
			{
				if (l.IdentUuidEcriture == lig.IdentUuidEcriture)
				{
					if ((!l.CompteLigneEstUnCompteTiers) && (RechNoPieceOrigineMdp100(l) == RechNoPieceOrigineMdp100(lig)))
						l.NumeroPieceOrigineGE = noPieceOrigineImportGE;
				}
			}
		}

		/// <summary>
		/// Clearing Piece and overwriting CodePiece makes RechNoPieceOrigineMdp100 return the new
		/// number from now on. This must come after every step that compares original piece
		/// numbers.
		/// </summary>
		private void MettreNouveauNoPieceToutesLignesComptablesMdp100()
		{
			foreach (LigneComptable l in LignesComptables)
			{
				if (!string.IsNullOrWhiteSpace(l.NumeroPieceOrigineGE))
				{
					l.CodePiece = l.NumeroPieceOrigineGE;
					l.Piece = null;
				}
			}
		}

		/// <summary>
		/// Dissolves an entry: its lines become ungrouped, CalculerEcritureAvecPieceMdp100 can
		/// regroup them by piece number, and sorting puts any left over at the end.
		/// </summary>
		private void MettreUuidEcritureValeurNulleMdp100(string identUuidEcriture)
		{
			foreach (LigneComptable l in LignesComptables)
			{
				if (l.IdentUuidEcriture == identUuidEcriture)
					l.IdentUuidEcriture = null;
			}
		}

		/// <summary>
		/// A credit adds the amount and anything else subtracts it. For example, debit 100 then
		/// credit 100 gives -100, then 0.
		/// </summary>
		private decimal RensSigmaSoldeMdp100(LigneComptable l, decimal sigma)
		{
			if (l.Sens == Sens.Credit)
				sigma += l.Montant;
			else
				sigma += l.Montant * -1;

			return sigma;
		}

		/// <summary>
		/// Treats a balance within CoalaDouble.MoneyEpsilon of zero as balanced, which absorbs
		/// rounding left by decimal conversions.
		/// </summary>
		private bool TestValeurSigmaSoldeMdp100(decimal sigma)
		{
			if (Math.Abs(sigma) <= (decimal)CoalaDouble.MoneyEpsilon)
				return true;

			return false;
		}

		/// <summary>
		/// Walks the lines in their original order and tags each with the current UUID. Whenever
		/// the running balance returns to zero, it closes that entry and starts a new UUID. For
		/// example, D100, C60, C40, D10 gives three lines under UUID A (balances -100, -40, 0) and
		/// D10 under UUID B. A leading zero-amount line balances at once and forms a one-line
		/// entry. If no entry ever balances, every line is untagged at the end.
		/// </summary>
		private void MettreUuidEcritureOrdreOrigineMdp100()
		{
			decimal sigma = 0;
			bool ecriturePasAffectee = false;
			string identUuidEcriture = Guid.NewGuid().ToString("D");

			// Affectation des numéros de pièce unique en fonction du solde ( = 0)
			foreach (LigneComptable l in LignesComptables)
			{
				l.IdentUuidEcriture = identUuidEcriture;
				sigma = RensSigmaSoldeMdp100(l, sigma);
				if (TestValeurSigmaSoldeMdp100(sigma))
				{
					sigma = 0;
					identUuidEcriture = Guid.NewGuid().ToString("D");
					ecriturePasAffectee = true;
				}
			}

			if (!ecriturePasAffectee)
				MettreUuidEcritureValeurNulleMdp100(identUuidEcriture);
		}

		/// <summary>
		/// Relies on entries being contiguous, as the previous step leaves them. An entry is
		/// dissolved when it has a single line, or when any of its lines has a piece number
		/// different from its first line. Untagged lines are skipped without resetting the
		/// counters. If no line is tagged, nbLignes stays 0 and nothing is dissolved.
		/// </summary>
		private void TestEcritureAvecSoldeNulMdp100()
		{
			string ancienIdentUuidEcriture = null;
			string ancienNoPiece = null;
			bool premiereFois = true;
			bool succesiveEcrituresNonCorrectes = false;
			int nbLignes = 0;

			foreach (LigneComptable l in LignesComptables)
			{
				if ((!string.IsNullOrWhiteSpace(l.IdentUuidEcriture)))
				{
					if (premiereFois)
					{
						premiereFois = false;
						ancienIdentUuidEcriture = l.IdentUuidEcriture;
						ancienNoPiece = RechNoPieceOrigineMdp100(l);
						nbLignes = 1;
						continue;
					}
					else
						if (ancienIdentUuidEcriture != l.IdentUuidEcriture)
					{
						if ((succesiveEcrituresNonCorrectes) || (nbLignes == 1))
							MettreUuidEcritureValeurNulleMdp100(ancienIdentUuidEcriture);
						succesiveEcrituresNonCorrectes = false;
						ancienIdentUuidEcriture = l.IdentUuidEcriture;
						ancienNoPiece = RechNoPieceOrigineMdp100(l);
						nbLignes = 1;
						continue;
					}
					else
					{
						if ((ancienNoPiece != RechNoPieceOrigineMdp100(l)))
							succesiveEcrituresNonCorrectes = true;
						nbLignes++;
					}
				}
			}
			// Applies the same test to the last entry, which the loop never closes.
			if ((succesiveEcrituresNonCorrectes) || (nbLignes == 1))
				MettreUuidEcritureValeurNulleMdp100(ancienIdentUuidEcriture);
		}

		/// <summary>
		/// Second grouping pass over lines left untagged. For each distinct piece number, if more
		/// than one such line carries it and those lines balance, they get a shared new UUID. For
		/// example, two untagged "F1" lines at D50 and C50 become one entry, while a single "F1"
		/// line stays untagged.
		/// </summary>
		private void CalculerEcritureAvecPieceMdp100()
		{
			foreach (KeyValuePair<string, string> kvp in DicoNoPieceMP100)
			{
				decimal sigma = 0;
				int referenceParPiece = 0;

				foreach (LigneComptable l in LignesComptables)
				{
					if ((string.IsNullOrWhiteSpace(l.IdentUuidEcriture)) && (kvp.Key == RechNoPieceOrigineMdp100(l)))
					{
						referenceParPiece += 1;
						sigma = RensSigmaSoldeMdp100(l, sigma);
					}
				}

				if (referenceParPiece > 1 && TestValeurSigmaSoldeMdp100(sigma))
				{
					string identUuidEcriture = System.Guid.NewGuid().ToString("D");
					foreach (LigneComptable l in LignesComptables)
					{
						if ((string.IsNullOrWhiteSpace(l.IdentUuidEcriture)) && (kvp.Key == RechNoPieceOrigineMdp100(l)))
						{
							l.IdentUuidEcriture = identUuidEcriture;
						}
					}
				}
			}
		}

		/// <summary>
		/// For flagged supplier lines with a piece number, looks up a GE piece number in
		/// DicoNoPieceTiersMP100, using a key built from the mapped account code and the piece
		/// number. Without a match the line keeps its own number. Only a differing number is stored
		/// and pushed to the rest of the entry.
		/// </summary>
		private void AffecterNoPieceOrigineGeDeMdp100(ExerciceComptable exerciceComptable, Exercice exerciceImport)
		{
			foreach (LigneComptable l in LignesComptables)
			{
				if (l.CompteLigneEstUnCompteTiers)
				{
					string noPieceOrigineComptaMP100 = RechNoPieceOrigineMdp100(l);
					if (!string.IsNullOrWhiteSpace(noPieceOrigineComptaMP100))
					{
						string noPieceOrigineImportGE;
						string tiersNoPiece = exerciceComptable.TesterTrouverCorrespondancePourCode(l.Compte.NumeroCompte);

						string tiersNoPieceMdp100 = exerciceImport.RenvClefNoTiersNoPieceMP100(tiersNoPiece, noPieceOrigineComptaMP100);
						if (exerciceImport.DicoNoPieceTiersMP100.TryGetValue(tiersNoPieceMdp100, out NoPieceTiersMP100 noPieceTiers))
							noPieceOrigineImportGE = noPieceTiers.NoPieceOrigineGE;
						else
							noPieceOrigineImportGE = noPieceOrigineComptaMP100;

						if ((!string.IsNullOrWhiteSpace(noPieceOrigineImportGE) && (noPieceOrigineImportGE != noPieceOrigineComptaMP100)))
						{
							l.NumeroPieceOrigineGE = noPieceOrigineImportGE;
							if (!string.IsNullOrWhiteSpace(l.IdentUuidEcriture))
							{
								MettreNouveauNoPieceDesLignesComptablesMdp100(l, noPieceOrigineImportGE);
							}
						}
					}
				}
			}
		}

		private void RensDicoUuidEcritureMP100()
		{
			DicoUuidEcritureMP100 = new Dictionary<string, string>();

			foreach (LigneComptable l in LignesComptables)
			{
				string identUuidEcriture = l.IdentUuidEcriture;
				if (!string.IsNullOrWhiteSpace(identUuidEcriture))
					if (!DicoUuidEcritureMP100.TryGetValue(identUuidEcriture, out string uuidEcriture))
						DicoUuidEcritureMP100.Add(identUuidEcriture, identUuidEcriture);
			}
		}

		/// <summary>
		/// Builds a new list holding each UUID entry's lines together, followed by the untagged
		/// lines in their original order. A tagged line matches exactly one key, so every line
		/// appears once. The cost is entries × lines.
		/// </summary>
		private List<LigneComptable> TrierEcritureAvecUuidMdp100()
		{
			List<LigneComptable> listeLigneComptable = new List<LigneComptable>();
			RensDicoUuidEcritureMP100();

			foreach (KeyValuePair<string, string> kvp in DicoUuidEcritureMP100)
			{
				foreach (LigneComptable l in LignesComptables)
				{
					if (!string.IsNullOrWhiteSpace(l.IdentUuidEcriture))
					{
						if (kvp.Key == l.IdentUuidEcriture)
							listeLigneComptable.Add(l);
					}
				}
			}

			foreach (LigneComptable l in LignesComptables)
			{
				if ((string.IsNullOrWhiteSpace(l.IdentUuidEcriture)))
					listeLigneComptable.Add(l);
			}

			return listeLigneComptable;
		}

		/// <summary>
		/// The order matters. Flags and pieces come first, then grouping by balance, then pruning,
		/// then grouping by piece among the leftovers. Piece substitution needs the UUIDs and
		/// flags, CodePiece is overwritten only after every comparison is done, and sorting comes
		/// last.
		/// </summary>
		private void TravailsurNoPiecePourMdp100(ExerciceComptable exerciceComptable, Exercice exerciceImport)
		{
			RensDicoNumeroPieceMdp100(exerciceComptable, exerciceImport);
			MettreUuidEcritureOrdreOrigineMdp100();
			TestEcritureAvecSoldeNulMdp100();
			CalculerEcritureAvecPieceMdp100();
			AffecterNoPieceOrigineGeDeMdp100(exerciceComptable, exerciceImport);
			MettreNouveauNoPieceToutesLignesComptablesMdp100();
			LignesComptables = TrierEcritureAvecUuidMdp100();
		}

		#endregion

		private void ExportLignesComptablesVersGE(ExerciceComptable exerciceComptable, Exercice exerciceImport, StringBuilder sb)
		{
			//Bloquage des écritures antérieures à dateActivationMDP100 (en exercice d'inventaire et exercice comptable)
			int dateActivationMDP100 = exerciceComptable.Comptabilite().GetValueLongFor_date_("dateActivationMDP100", -1);
			if (dateActivationMDP100 == int.MinValue)
				dateActivationMDP100 = exerciceComptable.DateDebutExercice;

			foreach (LigneComptable ligne in LignesComptables)
			{
				bool importerLigne = true;

				// Only SageMdp100 filters lines; other destinations export every line.
				if (exerciceImport.AppliDestinataire == LogicielDestinataire.SageMdp100)
				{
					// date de l'écriture inférieure à la date d'activation : on n'importe pas l'écriture
					if (ligne.Date < CoalaDateTime.CoalaDate2Date(dateActivationMDP100))
						importerLigne = false;
					else
					{
						// contrôle de la validité de l'écriture pour savoir si elle a déjà été transférée pour cet exercice
						CalneLia.Kernel.Model.Accounting.Journal journal = exerciceComptable.ChercherJournalDeNom_au_(ligne.Journal.Code, CoalaDateTime.Date2CoalaDate(ligne.Date.Value));
						if (journal != null)
						{
							foreach (CalneLia.Kernel.Model.Accounting.LigneComptable l in journal.Lignes)
							{
								// A line whose IdentifiantUuid already matches a line of the
								// same-coded journal at that date counts as already transferred.
								if (l.Uuid == ligne.IdentifiantUuid)
									importerLigne = false;
							}
						}
					}
				}

				// Lines are written under this journal's Code, not under ligne.Journal.Code.
				if (importerLigne)
					ligne.ExporterUneLigne(Code, exerciceComptable, sb, exerciceImport.AppliDestinataire);
			}
		}

		/// <summary>
		/// Returns null when AExporter is false or creation fails, and otherwise returns the
		/// existing or new journal. The identifier is code, type initial and label. For example,
		/// Code "AC", Type "Achats" and Libelle "Achats" give "AC:A:Achats". Under MP100, if a
		/// journal with that label already exists, the label becomes "Achats AC".
		/// </summary>
		private CalneLia.Kernel.Model.Accounting.Journal ExportRechercherCreerJournal(ExerciceComptable exerciceComptable, Exercice exerciceImport)
		{
			CalneLia.Kernel.Model.Accounting.Journal journalComptable = null;

			if (AExporter)
			{
				// on crée le journal associé à l'utilisateur s'il n'existe pas déjà
				// création du journal par défaut :
				// code + 1ère lettre du type + libellé du journal

				string typeJournal = string.IsNullOrEmpty(Type) ? string.Empty : Type.Substring(0, 1);
				string libelleJournal = Libelle;

				// on regarde si le journal existe déjà
				// si on le trouve, on ne fait rien, sinon il faut le créer
				// on recherche le journal par son code
				CalneLia.Kernel.Model.Accounting.Journal journalOrigine = exerciceComptable.ChercherJournalDeNom_au_(Code, exerciceComptable.DateDebutExercice);
				if (journalOrigine != null)
				{
					journalComptable = journalOrigine;
				}
				else
				{
					// Dans l'import GENERIQUE le code journal est unique
					// Dans l'import MISE A JOUR, le libellé journal est unique
					// Le libellé est unique en mise à jour des journaux en Sage MDP100 GE
					// Il peut avoir le même libellé en import générique XPERTS GE
					if (exerciceImport.AppliDestinataire == LogicielDestinataire.SageMdp100)
					{
						journalOrigine = exerciceComptable.ChercherJournalDeLibelle_au_(Libelle, exerciceComptable.DateDebutExercice);
						if (journalOrigine != null)
						{
							libelleJournal = Libelle + " " + Code;
							journalOrigine = null;
						}
					}

					if (journalOrigine == null)
					{
						//On crée le journal
						journalComptable = exerciceComptable.CreerJournalIdentifiePar_(Code + ":" + typeJournal + ":" + libelleJournal);
						if (journalComptable == null)
							return null;

						//En fonction du code banque (et de l'existence)
						if (!string.IsNullOrWhiteSpace(BankAccount))
						{
							string codeBank = exerciceComptable.GetPlanComptable().FormaterNumeroCompte_(BankAccount);
							// The bank account becomes the default account only when its formatted
							// number already exists in the chart.
							if (exerciceComptable.ChercherCompteDeNom_(codeBank) != null)
							{
								journalComptable.CodeCompteParDefaut = codeBank;
							}
						}
					}
				}
			}

			return journalComptable;
		}

		/// <summary>
		/// The journal is looked up or created even when there are no lines. Line processing and
		/// the Xperts date stamp happen only when there is at least one line.
		/// </summary>
		public void ExporterVersGE(ExerciceComptable exerciceComptable, StringBuilder sb, Exercice exerciceImport)
		{
			CalneLia.Kernel.Model.Accounting.Journal journalComptable = null;

			// Import du journal
			journalComptable = ExportRechercherCreerJournal(exerciceComptable, exerciceImport);

			if ((LignesComptables != null) && (LignesComptables.Count > 0))
			{
				// Pour la production, il  faut mettre les numéros de pièce bien à leur place

				// Les écritures d'Abonnement sont affectées d'un numéro de pièce. Pour avoir un équilibre comptable <> de 0 (C'est fait pour)
				if (exerciceImport.AppliDestinataire == LogicielDestinataire.SageMdp100)
					TravailsurNoPiecePourMdp100(exerciceComptable, exerciceImport);

				// Import des écritures
				ExportLignesComptablesVersGE(exerciceComptable, exerciceImport, sb);

				// quand le destinataire est XPERT GE, marquer la date de début d'import
				if ((journalComptable != null) && (exerciceImport.AppliDestinataire == LogicielDestinataire.Xperts))
					journalComptable.SetValueFor_withId_type_date_noFuture_touch_("dateScanBank",
																				  DateTime.Today.ToString("dd/MM/yyyy"),
																				  -30007,
																				  int.MinValue,
																				  false,
																				  true);
			}
		}
	}
}
