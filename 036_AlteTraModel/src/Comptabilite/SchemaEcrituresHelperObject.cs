/*
 * Turns an accounting entry scheme into posting pieces and posting lines for one generation run.
 * Each used piece gets a posting piece dated at the run's end date. Then, for each of its entries,
 * the amount is summed per employee from cumulative totals and salary-item amounts over the run's
 * start and end dates, each added or subtracted as its association says. The sum becomes one line
 * per employee, one line per analytic code or one line for the whole entry. Which one depends on
 * the entry's per-employee flag and on whether its general account is analytic. A single running
 * total carries amounts between these steps.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Comptabilite
{
	public sealed class SchemaEcrituresHelperObject : PaieHelperObject
	{
		public SchemaEcrituresHelperObject(ISchemaEcritures schemaEcritures)
			: base(schemaEcritures)
		{
		}

		public void GenerationPassation(IGenerationEcriture generationEcriture)
		{
			// The running amount is reset at the start of each entry, after each employee's
			// analytic bucketing, after each per-employee line and after a whole-entry line. So it
			// builds up across employees only when the entry is neither analytic nor detailed per
			// employee.
			decimal montant = 0;
			foreach (IPiece piece in SchemaEcritures.Pieces)
			{
				// Unused pieces produce no posting piece at all.
				if (piece.Utilisee == false)
				{
					continue;
				}

				IPassationPiece passationPiece = SchemaEcritures.MainManager.ComptabiliteManager.CreatePassationPiece();
				passationPiece.Date = generationEcriture.DateFin;
				passationPiece.Journal = piece.CodeJournal;
				passationPiece.Nature = "OD";
				passationPiece.TypeEcriture = "N";
				passationPiece.CodeISOMonaie = "EUR";
				passationPiece.GenerationEcriture = generationEcriture;
				passationPiece.Libelle = piece.Libelle;
				// Entries are taken in entry-number order, so their lines are created in that
				// order within the piece.
				foreach (IEcriture ecriture in piece.Ecritures.SortedBy(CstComptabilite.NumeroEcriture))
				{
					// Holds the totals per analytic code for this entry only. It is kept sorted by
					// code, so the analytic lines come out in ascending code order.
					SortedDictionary<KeyAnalytique, decimal> mapCompteAnalytique =
						new SortedDictionary<KeyAnalytique, decimal>();
					montant = 0;
					foreach (ISalarie salarie in SchemaEcritures.MainManager.SalariesManager.GetListeSalaries(
						TraitementsEnum.GenerationPassation, null, null))
					{
						// The position is fetched again by its primary key. Its cumulative and
						// salary-item sums feed every association below.
						ISalariePoste salariePoste =
							SchemaEcritures.MainManager.SalariesManager.GetSalariePosteByPK(salarie.SalariePoste.InstanceId);
						foreach (IAssociationEcritureCumul associationEcritureCumul in ecriture.AssociationsEcritureCumul)
						{
							// Each cumulative total over the run's dates is added for Addition and
							// subtracted for any other value.
							if (associationEcritureCumul.Ajout == AjoutEnum.Addition)
							{
								montant += salariePoste.SommePeriodeCumul(RechercheDate.PeriodeTravail, true,
																		  associationEcritureCumul.CodeCumul, false,
																		  generationEcriture.DateDebut,
																		  generationEcriture.DateFin,
																		  TypeMoyenneEnum.Aucune);
							}
							else
							{
								montant -= salariePoste.SommePeriodeCumul(RechercheDate.PeriodeTravail, true,
																		  associationEcritureCumul.CodeCumul, false,
																		  generationEcriture.DateDebut,
																		  generationEcriture.DateFin,
																		  TypeMoyenneEnum.Aucune);
							}
						}
						foreach (IAssociationEcritureRub associationEcritureRub in ecriture.AssociationsEcritureRub)
						{
							// Salarial and Patronal each take one side, and SalarialEtPatronal
							// adds both. For example, 300 employee plus 450 employer gives 750
							// before the association's sign is applied.
							decimal montantRubrique = 0;
							if (associationEcritureRub.MontantRubrique == MontantRubriqueEnum.Salarial ||
								associationEcritureRub.MontantRubrique == MontantRubriqueEnum.SalarialEtPatronal)
							{
								montantRubrique += salariePoste.SommePeriodeRubrique(RechercheDate.PeriodeTravail,
																					 ElementEnum.MontantSalarial, false,
																					 associationEcritureRub.CodeRubrique,
																					 false,
																					 generationEcriture.DateDebut,
																					 generationEcriture.DateFin,
																					 TypeMoyenneEnum.Aucune);
							}
							if (associationEcritureRub.MontantRubrique == MontantRubriqueEnum.Patronal ||
								associationEcritureRub.MontantRubrique == MontantRubriqueEnum.SalarialEtPatronal)
							{
								montantRubrique += salariePoste.SommePeriodeRubrique(RechercheDate.PeriodeTravail,
																					 ElementEnum.MontantPatronal, false,
																					 associationEcritureRub.CodeRubrique,
																					 false,
																					 generationEcriture.DateDebut,
																					 generationEcriture.DateFin,
																					 TypeMoyenneEnum.Aucune);
							}
							if (associationEcritureRub.Ajout == AjoutEnum.Addition)
							{
								montant += montantRubrique;
							}
							else
							{
								montant -= montantRubrique;
							}
						}

						// For an analytic account, the employee's amount goes into the bucket of
						// their analytic code, and a missing code falls into the empty-code
						// bucket. For example, two employees on code A with 100 and 50 give A =
						// 150. The amount is then cleared so it does not carry over to the next
						// employee.
						if (ecriture.CompteGeneral.Analytique)
						{
							string codeAnalytique = salariePoste.CodeCompteAnalytique != null ? salariePoste.CodeCompteAnalytique : "";
							KeyAnalytique analytique = new KeyAnalytique(codeAnalytique);
							if (mapCompteAnalytique.ContainsKey(analytique))
							{
								decimal tmpMontant = mapCompteAnalytique[analytique];
								tmpMontant += montant;
								mapCompteAnalytique[analytique] = tmpMontant;
							}
							else
							{
								mapCompteAnalytique.Add(analytique, montant);
							}
							montant = 0;
						}

						// A per-employee line is written only for a non-analytic account and a
						// non-zero amount, on the employee's auxiliary account.
						if (ecriture.DetailSalarie && ecriture.CompteGeneral.Analytique == false && montant != 0)
						{
							IPassationEcriture passationEcriture =
								SchemaEcritures.MainManager.ComptabiliteManager.CreatePassationEcriture();
							passationEcriture.IdPassationPiece = passationPiece.InstanceId;
							passationEcriture.CompteGeneral = ecriture.CodeCompteGeneral;
							passationEcriture.CompteAuxiliaire = salariePoste.CodeCompteAuxiliaire;
							passationEcriture.CompteAnalytique = "";
							passationEcriture.Libelle = ecriture.Libelle;
							// An empty entry label falls back to the general account's final
							// label; every kind of line below uses the same fallback.
							if (string.IsNullOrEmpty(passationEcriture.Libelle))
							{
								passationEcriture.Libelle = ecriture.CompteGeneral.LibelleFinal;
							}
							passationEcriture.ModePaiement = "S";
							passationEcriture.Montant = montant;
							passationEcriture.Reference = ecriture.Reference;
							passationEcriture.Sens = ecriture.Sens;
							passationEcriture.TypeCompte = "X";
							montant = 0;
						}
					}
					// Entries not detailed per employee are written once, after all employees have
					// been summed.
					if (ecriture.DetailSalarie == false)
					{
						if (ecriture.CompteGeneral.Analytique)
						{
							// Writes one line per analytic code in sorted order, with no auxiliary
							// account.
							foreach (KeyAnalytique analytique in mapCompteAnalytique.Keys)
							{
								decimal montantAjouter = mapCompteAnalytique[analytique];
								IPassationEcriture passationEcriture =
									SchemaEcritures.MainManager.ComptabiliteManager.CreatePassationEcriture();
								passationEcriture.IdPassationPiece = passationPiece.InstanceId;
								passationEcriture.CompteGeneral = ecriture.CodeCompteGeneral;
								passationEcriture.CompteAuxiliaire = "";
								passationEcriture.CompteAnalytique = analytique.CodeAnalytique;
								passationEcriture.Libelle = ecriture.Libelle;
								if (string.IsNullOrEmpty(passationEcriture.Libelle))
								{
									passationEcriture.Libelle = ecriture.CompteGeneral.LibelleFinal;
								}
								passationEcriture.ModePaiement = "S";
								passationEcriture.Montant = montantAjouter;
								passationEcriture.Reference = ecriture.Reference;
								passationEcriture.Sens = ecriture.Sens;
								passationEcriture.TypeCompte = " ";
							}
						}
						else
						{
							// Non-analytic summary: a single line holding the total of all
							// employees, on the entry's own auxiliary account.
							IPassationEcriture passationEcriture =
								SchemaEcritures.MainManager.ComptabiliteManager.CreatePassationEcriture();
							passationEcriture.IdPassationPiece = passationPiece.InstanceId;
							passationEcriture.CompteGeneral = ecriture.CodeCompteGeneral;
							passationEcriture.CompteAuxiliaire = ecriture.CodeCompteAuxiliaire;
							passationEcriture.CompteAnalytique = "";
							passationEcriture.Libelle = ecriture.Libelle;
							if (string.IsNullOrEmpty(passationEcriture.Libelle))
							{
								passationEcriture.Libelle = ecriture.CompteGeneral.LibelleFinal;
							}
							passationEcriture.ModePaiement = "S";
							passationEcriture.Montant = montant;
							passationEcriture.Reference = ecriture.Reference;
							passationEcriture.Sens = ecriture.Sens;
							passationEcriture.TypeCompte = " ";
						}
						montant = 0;
					}
				}
			}
		}

		/// <summary>
		/// Sort key for the analytic map. Ordering is the string comparison of the codes and equal
		/// codes compare as 0, so each code forms one bucket; the code passed in here is never null
		/// because a missing code is replaced by an empty string.
		/// </summary>
		private struct KeyAnalytique : IComparable<KeyAnalytique>
		{
			public string CodeAnalytique;

			public KeyAnalytique(string codeAnalytique)
			{
				CodeAnalytique = codeAnalytique;
			}

			public int CompareTo(KeyAnalytique other)
			{
				if (CodeAnalytique != other.CodeAnalytique)
				{
					return CodeAnalytique.CompareTo(other.CodeAnalytique);
				}
				return 0;
			}
		}

		public ISchemaEcritures SchemaEcritures
		{
			// Reads the wrapped object as the entry scheme passed to the constructor.
			get { return (ISchemaEcritures)Transactable; }
		}
	}
}
