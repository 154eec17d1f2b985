using System;
using System.Linq;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;
using AlteTra.Velnefen.PlanPaie;
using AlteTra.Velnefen.Salaries;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;

namespace AlteTra.Velnefen.Bulletins
{
	/// <summary>
	/// Classe BulletinObject.
	/// </summary>
	public sealed partial class BulletinObject : PaieObject, IBulletin
	{
		/// <summary>
		/// Cette fonction retourne le nombre de conges pris ou acquis ou reste sur l'année désignée
		/// </summary>
		/// <param name="annee">Annee considérée : -1 : toutes les périodes disponibles, 0:Année en cours – 1: année précedente, 2: congés antérieurs</param>
		/// <param name="element">Element a calculer : conges acquis, congés pris ou congés restant</param>
		/// <param name="typeAbsence">Type des congés : Conges payées, RTT, Repos Compensateurs</param>
		private decimal GetConges(int annee, _typeCp element, TypeAbsence typeAbsence)
		{
			ICompteur compteur = null;

			// An absence type outside these three leaves compteur null, and the method returns 0.
			switch (typeAbsence)
			{
				case TypeAbsence.CP:
					compteur = MainManager.PlanPaieManager.GetCompteurBySK(CstDonnees.Instance.Compteur.CongesPayes);
					break;
				case TypeAbsence.RTT:
					compteur = MainManager.PlanPaieManager.GetCompteurBySK(CstDonnees.Instance.Compteur.Rtt);
					break;
				case TypeAbsence.ReposCompensateurs:
					compteur = MainManager.PlanPaieManager.GetCompteurBySK(CstDonnees.Instance.Compteur.ReposComp);
					break;
				default:
					break;
			}

			if (compteur != null)
			{
				Double reference = 0;
				// Only the first real counter linked to the employee profile gives the take-up
				// duration. If there is none, reference stays 0 and prior years sum to 0.
				ICompteurReelDto compteurReelDto = compteur.ChercheCompteursReelsLies(TypeProfilEnum.Salarie, TousProfilsEnum.Non).
					FirstOrDefault();
				if (compteurReelDto != null)
				{
				// With no take-up duration set, 12 months is assumed, so reference is 1.
				// Math.Round rounds halves to the even number: 18 months gives 2 and 30 months
				// also gives 2, while 36 gives 3.
				double dureePrise = compteurReelDto.DureeDePrise.HasValue ? compteurReelDto.DureeDePrise.Value :12;
					reference = Math.Round(dureePrise / 12);
				}
				// A salary recall payslip shows no paid leave or RTT figures, whatever year or
				// element is asked for. Compensatory rest is still computed.
				if (this.EstRappelDeSalaire)
				{
					if (compteur.Code == CstDonnees.Instance.Compteur.CongesPayes || compteur.Code == CstDonnees.Instance.Compteur.Rtt)
					{
						return 0;
					}
				}
				if (element == _typeCp.Pris)
				{
					// Only these layout formats read the live leave periods for days taken. Every
					// other format reads the values frozen when the payslip was calculated.
					if (this.SalariePoste.SalariePosteParametres.FormatCongesBulletin == FormatCongesBulletinEnum.ReferenceAutomatiqueMultipleAcquis ||
						this.SalariePoste.SalariePosteParametres.FormatCongesBulletin == FormatCongesBulletinEnum.ReferenceManuelleUnique ||
						this.SalariePoste.SalariePosteParametres.FormatCongesBulletin == FormatCongesBulletinEnum.ReferenceManuelleUniqueInformationsRappel ||
						this.SalariePoste.SalariePosteParametres.FormatCongesBulletin == FormatCongesBulletinEnum.ReferenceManuelleUniqueInformationsRappelSimplifie)
					{
						UbiList<ISalarieCompteurPeriodesDto> compteurVisitor = this.SalariePoste.CompteurPeriode(compteur, this, false, 0, null, false);
						ISalarieCompteurPeriodesDto salarieCompteurPeriodeDto = compteurVisitor.FirstElement;
						UbiList<ISalarieCompteurPeriodeDto> periodes = salarieCompteurPeriodeDto.Periodes;
						// For -1 every period counts, but only while its entitlement is available.
						// Periods whose earned leave is unavailable are left out of the total.
						if (annee == -1)
						{
							decimal element0 = 0;
							for (int i = 0; i < periodes.Count; i++)
							{
								//Prendre en compte acquis disponible et non prendre en compte les congés indisponibles
								if (periodes[i].AcquisDisponible)
								{
									element0 += periodes[i].ValeurPriseTotale;
								}
							}
							return element0;
						}
						// An annee with no matching period, such as 2 when only two periods exist,
						// falls through to the final return of 0 instead of indexing out of range.
						// The annee -1 case has already returned above, so the index is never
						// negative here.
						if (periodes.Count > annee)
						{
							if (annee == 2)
							{
								decimal element2 = 0;
								// Prior years run from index 2 up to reference inclusive. With
								// reference 1 the loop never runs and the result is 0. With
								// reference 3, periods 2 and 3 are summed. The bound check keeps a
								// large reference from indexing past the list.
								for (int i = annee; i <= reference; i++)
								{
									if (i < periodes.Count && periodes[i] != null)
									{
										element2 += periodes[i].ValeurPriseTotale;
									}
								}
								return element2;
							}
							return periodes[annee].ValeurPriseTotale;
						}
					}
					else
					{
						//on reprend les valeurs qui ont été figées au moment du calcul du bulletin
						IBulletinCompteur bulletinCompteurDto = MainManager.BulletinsManager.GetBulletinCompteurBySK(this.InstanceId, compteur.InstanceId);
                        // Frozen values are indexed by period. Index 0 is the current year. Any
                        // other annee, including -1 and 2, gets the sum of every later index. An
                        // empty array falls through to 0.
                        if (bulletinCompteurDto != null && bulletinCompteurDto.ValeurPriseJoursPeriode.Length>0)
						{
							if (annee == 0)
							{
								return bulletinCompteurDto.ValeurPriseJoursPeriode[annee];
							}
							else
							{
								decimal element1 = 0;
                                for (int i = 1; i <= bulletinCompteurDto.ValeurPriseJoursPeriode.Length - 1; i++)
								{
									element1 += bulletinCompteurDto.ValeurPriseJoursPeriode[i];
								}
								return element1;
							}
						}
					}
				}
				else
				{
					UbiList<ISalarieCompteurPeriodesDto> compteurVisitor = this.SalariePoste.CompteurPeriode(compteur, this, false, 0, null, false);
					ISalarieCompteurPeriodesDto salarieCompteurPeriodeDto = compteurVisitor.FirstElement;
					UbiList<ISalarieCompteurPeriodeDto> periodes = salarieCompteurPeriodeDto.Periodes;
					// Same rule as for days taken: -1 sums the available periods only, here earned
					// or remaining according to element.
					if (annee == -1)
					{
						decimal element0 = 0;
						for (int i = 0; i < periodes.Count; i++)
						{
							//Prendre en compte acquis disponible et non prendre en compte les congés indisponibles
							if (periodes[i].AcquisDisponible)
							{
								if (element == _typeCp.Acquis)
								{
									element0 += periodes[i].ValeurAcquiseTotale;
								}
								else
								{
									element0 += periodes[i].ResteAPrendreTotal;
								}
							}
						}
						return element0;
					}
					// Earned and remaining follow the same layout. A single index is used for the
					// current or previous year, and a range from 2 to reference for prior years.
					if (periodes.Count > annee)
					{
						if (element == _typeCp.Acquis)
						{
							if (annee == 2)
							{
								decimal element2 = 0;
								for (int i = annee; i <= reference; i++)
								{
									if (i < periodes.Count && periodes[i] != null)
									{
										element2 += periodes[i].ValeurAcquiseTotale;
									}
								}
								return element2;
							}
							else
							{
								return periodes[annee].ValeurAcquiseTotale;
							}
						}
						else
						{
							if (annee == 2)
							{
								decimal element2 = 0;
								for (int i = annee; i <= reference; i++)
								{
									if (i < periodes.Count && periodes[i] != null)
									{
										element2 += periodes[i].ResteAPrendreTotal;
									}
								}
								return element2;
							}
							else
							{
								return periodes[annee].ResteAPrendreTotal;
							}
						}
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Retourne le nombre de jours de congés acquis sur l'année précédente.
		/// </summary>
		private decimal CPAcquisAnneePrecedenteImplementation { get { return GetConges(1, _typeCp.Acquis, TypeAbsence.CP); } }

		/// <summary>
		/// Retourne le nombre de jours de congés pris sur l'année précédente.
		/// </summary>
		private decimal CPPrisAnneePrecedenteImplementation { get { return GetConges(1, _typeCp.Pris, TypeAbsence.CP); } }

		/// <summary>
		/// Retourne le nombre de jours de congés restants sur l'année précédente. 
		/// </summary>
		private decimal CPResteAnneePrecedenteImplementation { get { return GetConges(1, _typeCp.Reste, TypeAbsence.CP); } }
		
		/// <summary>
		/// Retourne le nombre de jours de congés acquis sur l'année en cours. 
		/// </summary>
		private decimal CPAcquisAnneeEnCoursImplementation { get { return GetConges(0, _typeCp.Acquis, TypeAbsence.CP); } }

		/// <summary>
		/// Retourne le nombre de jours de congés pris sur l'année en cours. 
		/// </summary>
		private decimal CPPrisAnneeEnCoursImplementation { get { return GetConges(0, _typeCp.Pris, TypeAbsence.CP); } }

		/// <summary>
		/// Retourne le nombre de jours de congés restants sur l'année en cours.
		/// </summary>
		private decimal CPResteAnneeEnCoursImplementation { get { return GetConges(0, _typeCp.Reste, TypeAbsence.CP); } }

		/// <summary>
		/// Retourne le nombre de jours acquis de RTT sur l'année en cours.
		/// </summary>
		private decimal RTTAcquisAnneeEnCoursImplementation { get { return GetConges(-1, _typeCp.Acquis, TypeAbsence.RTT); } }

		/// <summary>
		/// Retourne le nombre de jours pris de RTT sur l'année en cours.
		/// </summary>
		private decimal RTTPrisAnneeEnCoursImplementation { get { return GetConges(-1, _typeCp.Pris, TypeAbsence.RTT); } }

		/// <summary>
		/// Retourne le nombre de jours restants de RTT sur l'année en cours.
		/// </summary>
		private decimal RTTResteAnneeEnCoursImplementation { get { return GetConges(-1, _typeCp.Reste, TypeAbsence.RTT); } }

		/// <summary>
		/// Retourne le nombre de jours acquis de Repos Compensateurs sur l'année en cours.
		/// </summary>
		private decimal RCAcquisAnneeEnCoursImplementation { get { return GetConges(-1, _typeCp.Acquis, TypeAbsence.ReposCompensateurs); } }

		/// <summary>
		/// Retourne le nombre de jours pris de Repos Compensateurs sur l'année en cours.
		/// </summary>
		private decimal RCPrisAnneeEnCoursImplementation { get { return GetConges(-1, _typeCp.Pris, TypeAbsence.ReposCompensateurs); } }

		/// <summary>
		/// Retourne le nombre de jours restants de Repos Compensateurs sur l'année en cours.
		/// </summary>
		private decimal RCResteAnneeEnCoursImplementation { get { return GetConges(-1, _typeCp.Reste, TypeAbsence.ReposCompensateurs); } }

		/// <summary>
		/// Retourne le nombre de jours de congés acquis sur les anciennes années.
		/// </summary>
		private decimal CongesAnterieursAcquisImplementation
		{
			get
			{
				decimal valeur = 0;
				// Prior years of paid leave use annee 2, so the range rule on the take-up duration
				// applies.
				valeur = GetConges(2, _typeCp.Acquis, TypeAbsence.CP);
				return valeur;
			}
		}

		/// <summary>
		/// Retourne le nombre de jours de congés pris sur les anciennes années.
		/// </summary>
		private decimal CongesAnterieursPrisImplementation { get { return GetConges(2, _typeCp.Pris, TypeAbsence.CP); } }

		/// <summary>
		/// Retourne le nombre de jours de congés restants sur les anciennes années.
		/// </summary>
		private decimal CongesAnterieursResteImplementation { get { return GetConges(2, _typeCp.Reste, TypeAbsence.CP); } }

		/// <summary>
		/// Retourne l'association Etablissement organisme du Salarie sur la SS
		/// </summary>
		private IAssociationEtablissementOrganisme GetSecuriteSocialeSalarie(ISalariePoste salariePoste)
		{
			IAssociationEtablissementOrganisme assoEtabOrg = null;
			IAssociationSalariePosteOrganisme assoSalPosteOrg = null;
			foreach (IAssociationSalariePosteOrganisme asso in salariePoste.AssociationsSalariePosteOrganisme)
			{
				// The first social security body that is not excluded wins. Any later matching
				// association is ignored.
				if (DSNPaieHelper.EstOrganismeSecu(asso.Organisme.TypeOrganisme) && !asso.Exclus)
				{
					assoSalPosteOrg = asso;
					break;
				}
			}
			if (assoSalPosteOrg != null)
			{
				assoEtabOrg = salariePoste.Etablissement.GetFromAssociationsEtablissementOrganisme(assoSalPosteOrg.Organisme.InstanceId);
			}
			// When the employee has no such association, or the establishment has no link to that
			// body, the establishment's own social security affiliation is used.
			if (assoEtabOrg == null)
			{
				assoEtabOrg = salariePoste.Etablissement.AffiliationSecuriteSociale;
			}
			return assoEtabOrg;
		}


		/// <summary>
		/// Initialiser les informations pour l'édition
		/// </summary>
		/// <param name="edition">IEdition</param>
		private void InitialiseEditionImplementation(IEditionBulletin edition)
		{
            // The clarified layout is used when the company asks for it, or when the status check
            // below passes. Otherwise the standard layout is built.
            if(MainManager.DossierManager.Societe.ImpressionBulletinClarifie || EstStatutPasPhaseDeTestOuActif())
			{
				// The pay plan and effective date are set for the period only around the clarified
				// layout, then reset. This keeps later code working on the unchanged settings.
				PositionnePlanPaieEtDateEffetPourPeriode(true);
				this.InitialiseEditionClarifie(edition);
				PositionnePlanPaieEtDateEffetPourPeriode(false);
			}
			else
			{
				this.InitialiseEditionNonClarifie(edition);
			}
		}
	}
}
