/*
 * Replaces and builds DUCS declaration records for a declaring establishment, and provides the
 * helpers used when generating the declaration file. GenereDUCSImplementation works inside one
 * transaction scope. It first deletes existing declarations that share the key or overlap the
 * period, then creates and commits a new one carrying the caller's parameters. CalculDatePaiement
 * derives a due date from the period end, and two lookups scan a code's value changes by date.
 * MajListePAI builds one payment segment and appends it to the declaration's payment list, the
 * Trouve methods search the TR regularisation table by Siret, and a comparer orders contribution
 * lines.
 */
namespace AlteTra.Velnefen.DeclarationDUCS
{
	using System;
	using System.Collections.Generic;
	using System.Configuration.Provider;
	using System.Linq;
	using AlteTra.GenerationCOPLAT.Cahier;
	using AlteTra.GenerationCOPLAT.Donnees;
	using AlteTra.Model.DeclarationDUCS;
	using AlteTra.Model.Main;
	using AlteTra.Model.Outils;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Meta;
	using Valdera.Script;
	/// <summary>
	/// DeclarationDUCSManagerObject
	/// </summary>
	public sealed partial class DeclarationDUCSManagerObject : AlteTra.Velnefen.Main.PaieManagerObject, AlteTra.Model.DeclarationDUCS.IDeclarationDUCSManager
	{
		#region IDeclarationDUCSManager Membres

		/// <summary>
		/// Chargement du paramétrage de la déclaration DUCS
		/// </summary>
		/// <returns></returns>
		private AlteTra.Model.DeclarationDUCS.IDUCS GenereDUCSImplementation(Nullable<Guid> idGroupeOrganisme, Nullable<Guid> idOrganisme, Guid idEtabDeclarant, List<AlteTra.Model.Dossier.IEtablissement> listeEtablissementsVLU, bool estTR, bool salairesDeclEDI, bool avecRegroupement, UbiDate dateDebutPeriode, UbiDate dateFinPeriode, UbiDate datePaiement, bool modeTest, ref UbiErrorContainer errors)
		{

			// Stays null when CreateDUCS returns null, and the caller then receives null.
			AlteTra.Model.DeclarationDUCS.IDUCS dUCS = null;

			// The deletions and the creation share this scope, and Commit is reached only when
			// CreateDUCS returns an object.
			using (UbiTransactionScope objScope = new UbiTransactionScope(MainManager))
			{
				//Si une DUCS existe déjà pour la période de déclaration et l'établissement, il faut la supprimer
				//On remonte tous les établissements concernés par les rubriques de calculs, pour pouvoir les supprimer au préalable
				//Suppression des DUCS éventuelles.

				if (avecRegroupement && listeEtablissementsVLU != null)
				{
					// Regrouping purge: each VLU establishment is expanded through GetDeclaresVLU
					// into its declared establishments, and their matching declarations are
					// deleted.
					foreach (AlteTra.Model.Dossier.IEtablissement etabVLU in listeEtablissementsVLU)
					{
						List<AlteTra.Model.Dossier.IEtablissement> listeEtabVLU = AlteTra.Model.DeclarationDUCS.DUCSHelper.GetDeclaresVLU(etabVLU);
						if (listeEtabVLU != null && listeEtabVLU.Count > 0)
						{
							foreach (AlteTra.Model.Dossier.IEtablissement etabDeclare in listeEtabVLU)
							{
								// The full declaration list is fetched again for every declared
								// establishment, so the work grows as establishments times
								// declarations.
								foreach (IDUCS ducsExistante in MainManager.DeclarationDUCSManager.GetAllDUCSs())
								{
									// Matches the same establishment and TR flag with an inclusive
									// overlap test, start before or on the new end and end on or
									// after the new start. For example, an existing declaration
									// covering months 1 to 3 overlaps a new one covering month 3
									// only, and sharing a single day also counts.
									if (etabDeclare.InstanceId.CompareTo(ducsExistante.IdEtablissement)==0
										&& ducsExistante.EstTR == estTR
										&& ducsExistante.DateDebut.CompareTo(dateFinPeriode) <= 0
										&& ducsExistante.DateFin.CompareTo(dateDebutPeriode) >= 0)
										{
											ducsExistante.Delete();
									}
								}
							}
						}
					}
				}
				//Vérifier si la DUCS existe déjà pour la période saisie
				dUCS = MainManager.DeclarationDUCSManager.GetDUCSBySK(idGroupeOrganisme, idOrganisme, idEtabDeclarant, dateFinPeriode, dateDebutPeriode);
				// An exact key match is deleted, and the overlap scan in the else branch is then
				// skipped.
				if (dUCS != null)
				{
					dUCS.Delete();

				}
				//Vérifier si il n'existe pas de DUCS existante couvrante la période
				else
				{
					// Teste si aucune de ses périodes ne recouvre celle-ci.
					foreach (IDUCS item in MainManager.DeclarationDUCSManager.GetAllDUCSs())
					{
						// Only regrouped declarations with the same TR flag whose period overlaps
						// the new one are candidates for deletion.
						if (item.EstTR == estTR && item.AvecRegroupement == true && item.DateDebut.CompareTo(dateFinPeriode) <= 0 && item.DateFin.CompareTo(dateDebutPeriode) >= 0)
						{
							List<AlteTra.Model.Dossier.IEtablissement> listeEtabVLU = AlteTra.Model.DeclarationDUCS.DUCSHelper.ChargeListeEtablissementsDansVLU(item);
							if (listeEtabVLU != null && listeEtabVLU.Count > 0)
							{
								AlteTra.Model.Dossier.IEtablissement etabParamIDir = MainManager.DossierManager.GetEtablissementByPK(idEtabDeclarant);
								// A candidate is deleted only when its loaded VLU establishment
								// list contains the declarant establishment, so regroupings that
								// exclude the declarant are kept.
								if (etabParamIDir != null && listeEtabVLU.Contains(etabParamIDir))
								{
									item.Delete();
								}
							}
						}
					}
				}

				//Création de la DUCS
				dUCS = CreateDUCS();
				// Every field is copied straight from the parameters, and nothing else is computed
				// here.
				if (dUCS != null)
				{
					// Initialisation
					dUCS.IdGroupeOrganisme = idGroupeOrganisme;
					dUCS.IdOrganisme = idOrganisme;
					dUCS.IdEtablissement = idEtabDeclarant;
					dUCS.DateDebut = dateDebutPeriode;
					dUCS.DateFin = dateFinPeriode;
					dUCS.AvecRegroupement = avecRegroupement;
					dUCS.ModeTest = modeTest;
					dUCS.EstTR = estTR;
					dUCS.SalDeclEDI = salairesDeclEDI;
					dUCS.DatePaiement = datePaiement;
					// Commits the deletions together with the new record, reporting problems into
					// errors.
					objScope.Commit(errors, true);

				}

			}

			return dUCS;
		}

		/// <summary>
		/// Calcul de la date de paiement réglementaire relative à la date de fin
		/// </summary>
		/// <param name="datefinPeriode"></param>
		/// <param name="periodicite"></param>
		/// <param name="nbJoursFixes"></param>
		/// <returns></returns>
		private UbiDate CalculDatePaiement(UbiDate datefinPeriode,AlteTra.Model.Outils.PeriodiciteMensuelleEnum periodicite,int nbJoursFixes)
		{
			// Starts from a copy of the period end, and periodicities other than J and MA1 return
			// that copy unchanged.
			UbiDate datePaiement = new UbiDate(datefinPeriode.Year, datefinPeriode.Month, datefinPeriode.Day);
			// J keeps the same month and sets the day to nbJoursFixes, so a period ending on day
			// 31 of month 3 with 15 gives day 15 of month 3.
			if (periodicite == PeriodiciteMensuelleEnum.J)
				datePaiement = new UbiDate(datePaiement.Year,datePaiement.Month, nbJoursFixes);
			else if(periodicite == PeriodiciteMensuelleEnum.MA1)
			{
				int annee = datePaiement.Year;
				// MA1 moves to the following month and rolls month 12 into month 1 of the next
				// year. For example, an end in month 12 of year Y with 15 gives day 15 of month 1
				// of year Y+1.
				int moisSuivant = datePaiement.Month + 1;
				if (moisSuivant > 12)
				{
					moisSuivant = 1;
					annee++;
				}
				datePaiement = new UbiDate(annee,moisSuivant, nbJoursFixes);
			}
			return datePaiement;
		}
		/// <summary>
		/// Vérifie que le paramétrage code Ducs a au moins un changement de valeurs sur la date passée
		/// </summary>
		/// <param name="codeDUCS"></param>
		/// <param name="dateChgt"></param>
		/// <returns></returns>
		private bool ChangementTauxExiste(AlteTra.Model.DeclarationDUCS.ICodeDUCS codeDUCS,UbiDate dateChgt)
		{
			bool existeChgt = false;
			// Returns true only for a change dated exactly on dateChgt, and stops at the first
			// such change.
			foreach(ICodeDUCSChangementValeur codeChgt in codeDUCS.CodeDUCSChangementValeurs)
			{
				if(codeChgt.Date.CompareTo(dateChgt)==0)
				{
					existeChgt = true;
					break;
				}
			}
			return existeChgt;
		}

		/// <summary>
		/// Changement Taux  vérifie si la date  du changement de taux tombe entre dateDebut et dateFin
		/// </summary>
		/// <param name="codeDUCS"></param>
		/// <param name="dateDebut"></param>
		/// <param name="dateFin"></param>
		/// <returns></returns>
		private ICodeDUCSChangementValeur ChangementTauxDansPeriode(AlteTra.Model.DeclarationDUCS.ICodeDUCS codeDUCS,UbiDate dateDebut,UbiDate dateFin)
		{
			// Returns the first change, in collection order, whose date lies within the inclusive
			// range from dateDebut to dateFin. It returns null for a null code, a null or empty
			// collection, or when no change falls inside.
			ICodeDUCSChangementValeur chgtTaux = null;
			if(codeDUCS!=null)
			{
				if(codeDUCS.CodeDUCSChangementValeurs!=null && codeDUCS.CodeDUCSChangementValeurs.Count>0)
				{

					foreach(ICodeDUCSChangementValeur chg in codeDUCS.CodeDUCSChangementValeurs)
					{
						if(chg.Date.CompareTo(dateDebut)>=0 && chg.Date.CompareTo(dateFin)<=0)
						{
							chgtTaux = chg;
							break;
						}
					}
				}
			}
			return chgtTaux;
		}
		/// <summary>
		/// Gestion de la maj des infos de banque et de compte quand on a le cas suivant mode de paiement : virement sans numero de fichier
		/// </summary>
		/// <param name="organisme"></param>
		/// <param name="declaration"></param>
		/// <param name="etablissementDeclarant"></param>
		/// <param name="cotisationsDUCS"></param>
		private void MajListePAI(AlteTra.Model.Dossier.IOrganisme organisme, AlteTra.GenerationCOPLAT.Donnees.DucsDeclaration declaration, AlteTra.Model.Dossier.IEtablissement etablissementDeclarant,
								 AlteTra.Model.Dossier.ISociete societe, AlteTra.Model.DeclarationDUCS.DUCSHelper.DeclarationCotisationsDUCS cotisationsDUCS,
								 List<AlteTra.Model.Dossier.IEtablissement> listEtablissements,
								 decimal montantTR, bool isUrssaf, bool isUrssafTR, UbiDate dateDebut, UbiDate dateFin, UbiDate datePaiement,
								 decimal regularisationRetraite, //La regularisation des retraites est à ajouter montant à verser / diminuer montant à recevoir
								 decimal acompteRetraite = 0,
								 decimal tauxProBTP = 0)
		{
			// When the organisme's mode is Aucun, no payment segment is appended.
			if (organisme.OrganismeDUCS.ModePaiement != AlteTra.Model.DeclarationDUCS.ModePaiementDUCSEnum.Aucun)
			{
				PAIPaiement paiement = new PAIPaiement(declaration.Contexte);
				paiement.EstInitialiser = true;
				//////////////////////////////////////
				//MODE PAIEMENT
				////////////////////////
				if (organisme.OrganismeDUCS.ModePaiement == AlteTra.Model.DeclarationDUCS.ModePaiementDUCSEnum.Virement)
				{
					// Each mode sets its own code, and Prelevement sets no account qualifier.
					paiement.ModePaiement = "20";
					paiement.QualifiantCompteBancaire = "BF";
				}
				else if (organisme.OrganismeDUCS.ModePaiement == AlteTra.Model.DeclarationDUCS.ModePaiementDUCSEnum.VirementPrimauteo)
				{
					paiement.ModePaiement = "30";
					paiement.QualifiantCompteBancaire = "BF";
				}
				else if (organisme.OrganismeDUCS.ModePaiement == AlteTra.Model.DeclarationDUCS.ModePaiementDUCSEnum.Cheque)
				{
					paiement.ModePaiement = "Z10";
					paiement.QualifiantCompteBancaire = "OR";
				}
				else if (organisme.OrganismeDUCS.ModePaiement == AlteTra.Model.DeclarationDUCS.ModePaiementDUCSEnum.Prelevement)
				{
					paiement.ModePaiement = "31";
				}

				//////////////////////////
				//  REF BANCAIRE
				/////////////////////////
				if (etablissementDeclarant != null)
				{
					// VirementPrimauteo takes the organisme's own bank, and other modes take the
					// first bank of the declarant. When a declarant exists but has no bank, the
					// main establishment is not consulted.
					if (etablissementDeclarant.Banques.Count > 0)
					{
						if (organisme.OrganismeDUCS.ModePaiement == AlteTra.Model.DeclarationDUCS.ModePaiementDUCSEnum.VirementPrimauteo)
						{
							if (organisme.OrganismeBanque != null)
							{
								// The RIB field is the account number followed directly by the RIB
								// key.
								paiement.RIBNumeroCompteCle = organisme.OrganismeBanque.NoCompte + organisme.OrganismeBanque.CleRIB;
								paiement.CodeBanque = organisme.OrganismeBanque.CodeBanque;
								paiement.CodeGuichet = organisme.OrganismeBanque.CodeGuichet;
							}
						}
						else
						{
							paiement.RIBNumeroCompteCle = etablissementDeclarant.Banques[0].NoCompte + etablissementDeclarant.Banques[0].CleRIB;
							paiement.CodeBanque = etablissementDeclarant.Banques[0].CodeBanque;
							paiement.CodeGuichet = etablissementDeclarant.Banques[0].CodeGuichet;
						}
					}
				}
				else if (societe.EtablissementPrincipal != null && societe.EtablissementPrincipal.Banques.Count > 0)
				{

					if (organisme.OrganismeDUCS.ModePaiement == AlteTra.Model.DeclarationDUCS.ModePaiementDUCSEnum.VirementPrimauteo)
					{
						if (organisme.OrganismeBanque != null)
						{
							paiement.RIBNumeroCompteCle = organisme.OrganismeBanque.NoCompte + organisme.OrganismeBanque.CleRIB;
							paiement.CodeBanque = organisme.OrganismeBanque.CodeBanque;
							paiement.CodeGuichet = organisme.OrganismeBanque.CodeGuichet;
						}
					}
					else
					{
						paiement.RIBNumeroCompteCle = societe.EtablissementPrincipal.Banques[0].NoCompte + societe.EtablissementPrincipal.Banques[0].CleRIB;
						paiement.CodeBanque = societe.EtablissementPrincipal.Banques[0].CodeBanque;
						paiement.CodeGuichet = societe.EtablissementPrincipal.Banques[0].CodeGuichet;
					}
				}
				paiement.QualifiantCodesBanques = "25"; // Code banque normalisé pour établissement financier

				paiement.AgenceMaintenanceCodesBanques = "108";
				paiement.QualifiantCodesGuichet = "25";
				paiement.AgenceMaintenanceCodesGuichets = "108";
				////////////////////////
				//  MONTANT
				//
				/////////////////////////
				//CALCUL DU MONTANT TOTAL A REGLER
				decimal montantARegler = montantTR;

				// For retirement organismes the acompte is subtracted and the regularisation
				// added, then the result is rounded and multiplied by 100. Example: 1000.50 minus
				// 200 plus 10 gives 810.50, and if rounding leaves that value the amount becomes
				// 81050. For other organismes the amount is only rounded.
				if (AlteTra.Model.DeclarationDUCS.DUCSHelper.EstOrganismeRetraite(organisme))
				{
					montantARegler = montantARegler - acompteRetraite + regularisationRetraite;
					montantARegler = AlteTra.Model.Main.PaieOutils.ArrondiDecimales(MainManager, AlteTra.Model.PlanPaie.TypeScaleEnum.Arrondi, montantARegler) * 100;
				}
				else
				{
					montantARegler = AlteTra.Model.Main.PaieOutils.ArrondiDecimales(MainManager, AlteTra.Model.PlanPaie.TypeScaleEnum.Arrondi, montantARegler);
				}
				// A further rounding is applied before the amount is stored as text.
				paiement.Montant = AlteTra.Model.Main.PaieOutils.ArrondiDecimales(MainManager, AlteTra.Model.PlanPaie.TypeScaleEnum.Arrondi, montantARegler).ToString();

				paiement.CodeDevise = "EUR";
				////////////////////////
				//  REFERENCE RAPPROCHEMENT
				/////////////////////////
				if (organisme.OrganismeDUCS.ModePaiement == AlteTra.Model.DeclarationDUCS.ModePaiementDUCSEnum.Cheque)
				{
					// For a cheque the reference is a prefix chosen by isUrssaf plus the start
					// year, followed by the period suffix.
					paiement.TypeReference = "CR";


					if (isUrssaf)
					{
						paiement.ReferenceRapprochement = string.Format("URSSAF{0}", dateDebut.Year);
					}
					else
					{
						paiement.ReferenceRapprochement = string.Format("CAISSE{0}", dateDebut.Year);
					}

					// A TR declaration, or a period covering exactly one calendar year, gets the
					// suffix 0. Otherwise the suffix is the trimester followed by the month within
					// that trimester.
					if (isUrssafTR || (dateDebut.CompareTo(dateDebut.BegOfYear) == 0 && dateFin.CompareTo(dateFin.EndOfYear) == 0))
					{
						paiement.ReferenceRapprochement += "0";
					}
					else
					{
						// The month within the trimester is computed as, for example, start month
						// 8 in trimester 3 giving 8 - 6 = 2, so the suffix is 32. In trimester 1
						// the month is used as is.
						int mois = 0;
						if (dateDebut.Trimester > 1)
						{
							mois = dateDebut.Month - ((dateDebut.Trimester - 1) * 3);
						}
						else
						{
							mois = dateDebut.Month;
						}
						paiement.ReferenceRapprochement += dateDebut.Trimester.ToString() + mois.ToString();
					}



					// For a grouped payment the holder comes from the declarant's first bank,
					// otherwise from the main establishment's first bank.
					if (declaration.EstPaiementGroupe && etablissementDeclarant != null)
					{
						if (etablissementDeclarant.Banques.Count > 0)
						{
							paiement.TitulaireComptePayeur = etablissementDeclarant.Banques[0].Titulaire;
						}
					}
					else if (societe.EtablissementPrincipal != null && societe.EtablissementPrincipal.Banques.Count > 0)
					{
						paiement.TitulaireComptePayeur = societe.EtablissementPrincipal.Banques[0].Titulaire;
					}
				}
				else
				{
					// Other modes start from a fixed code chosen by isUrssaf, add the same period
					// suffix, and then append a Siret.
					paiement.TypeReference = "PQ";
					if (isUrssaf)
					{
						paiement.ReferenceRapprochement = "99S1";
					}
					else
					{
						paiement.ReferenceRapprochement = "99S3";
					}

					if (isUrssafTR || (dateDebut.CompareTo(dateDebut.BegOfYear) == 0 && dateFin.CompareTo(dateFin.EndOfYear) == 0))
					{
						paiement.ReferenceRapprochement += "0";
					}
					else
					{
						int mois = 0;
						if (dateDebut.Trimester > 1)
						{
							mois = dateDebut.Month - ((dateDebut.Trimester - 1) * 3);
						}
						else
						{
							mois = dateDebut.Month;
						}
						paiement.ReferenceRapprochement += dateDebut.Trimester.ToString() + mois.ToString();
					}

					// A grouped payment with a declarant appends the declarant's Siret, otherwise
					// the main establishment's Siret is appended when that establishment exists.
					if (declaration.EstPaiementGroupe && etablissementDeclarant != null)
					{
						paiement.ReferenceRapprochement += etablissementDeclarant.Siret;
						if (etablissementDeclarant.Banques.Count > 0)
						{
							paiement.TitulaireComptePayeur = etablissementDeclarant.Banques[0].Titulaire;
						}
					}
					else if (societe.EtablissementPrincipal != null)
					{
						paiement.ReferenceRapprochement += societe.EtablissementPrincipal.Siret;
						if (societe.EtablissementPrincipal.Banques.Count > 0)
						{
							paiement.TitulaireComptePayeur = societe.EtablissementPrincipal.Banques[0].Titulaire;
						}
					}
				}
				////////////////////////
				//  ECHEANCE
				/////////////////////////
				paiement.TypeDateAssocieePaiement = "138";
				// The due date is the datePaiement passed in, formatted through FaitDate.
				paiement.DateAssocieePaiement = FaitDate(datePaiement);
				paiement.QualifiantFormatDate = "102";

				// The segment is added as a child of the declaration's payment list, one per call.
				declaration.ListePaiements.AjouteEnfant(paiement);
			}
		}
		/// <summary>
		/// Trouve la régularisation de l'établissement avec le tableau des regularisations TR
		/// </summary>
		/// <param name="siret"></param>
		/// <param name="listeEtablissementsRegularisations"></param>
		/// <returns></returns>
		private decimal TrouveRegularisation(string siret, DUCSHelper.ListeEtablissementsRegularisationsTR listeEtablissementsRegularisations)
		{
			decimal valeur;
			valeur = 0;
			// Returns the regularisation of the first entry whose Siret matches, and 0 when none
			// matches.
			foreach (DUCSHelper.EtablissementRegularisations etabReg in listeEtablissementsRegularisations.Values)
			{
				// Both sides are trimmed before the comparison, so "123 " matches "123".
				if (siret.Trim().CompareTo(etabReg.Etablissement.Siret.Trim()) == 0)
				{
					valeur = etabReg.Regularisation;
					break;
				}
			}
			return valeur;
		}
		/// <summary>
		/// Retrouve les effectifs de l'établissement dans le tableau des regularisations
		/// </summary>
		/// <param name="siret"></param>
		/// <param name="listeEtablissementsRegularisations"></param>
		/// <param name="effectifGlobal"></param>
		/// <param name="effectifMoyen"></param>
		/// <returns></returns>
		private bool TrouveEffectifs(string siret, DUCSHelper.ListeEtablissementsRegularisationsTR listeEtablissementsRegularisations, ref int effectifGlobal, ref int effectifMoyen)
		{
			// Compares the Siret exactly without trimming. When there is no match, the ref values
			// stay unchanged and the method returns false.
			bool trouve = false;
			foreach (DUCSHelper.EtablissementRegularisations etabReg in listeEtablissementsRegularisations.Values)
			{
				if (siret.CompareTo(etabReg.Etablissement.Siret) == 0)
				{
					effectifGlobal = etabReg.EffectifGlobal;
					effectifMoyen = etabReg.EffectifMoyen;
					trouve = true;
					break;
				}
			}
			return trouve;
		}
		#endregion


		/// <summary>
		/// Tri des lignes de cotisations par code DUCS final puis par date de référence
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		private int CompareLigneCotisationsAvantMajCoplat(DUCSHelper.LigneCotisationDUCS x, DUCSHelper.LigneCotisationDUCS y)
		{
			// Lines are ordered by CodeDUCSFinal first. Ties are ordered by DateReference, with a
			// dated line before an undated one and two undated lines equal.
			int result = x.CodeDUCSFinal.CompareTo(y.CodeDUCSFinal);
			if (result == 0)
			{
				if (x.DateReference != null && y.DateReference != null)
					result = x.DateReference.CompareTo(y.DateReference);
				else if (x.DateReference != null)
					result = -1;
				else if (y.DateReference != null)
					result = 1;
			}
			return result;
		}
	}
}
