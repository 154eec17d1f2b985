/*
 * Builds the rows and the column layouts for the DSN grids. ListeVueVersementOpsDSN runs the OPS
 * payment query once per requested payment type and keeps the payments whose type, derived from
 * their organism and the regime of their source monthly declaration, matches. It then drops
 * excluded individual contribution codes when asked and keeps only payments whose source
 * declaration matches the PASRAU choice. For each kept payment it fills a shared employee cache
 * and adds a view row, then sorts the list. The caches are reset at the start of each fill, so
 * that call must come before the rows are built. The ListeColonnesGrille subclasses yield
 * InfoColonne descriptors: ListeColonnesDSN sets column visibility from the requested DSN nature,
 * mixed establishment, multi-deadline and PASRAU flags, and the two payment layouts differ only by
 * detail mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN
{
	public static partial class DSNListeHelper
	{
		public partial class ListeVueVersementOpsDSN : List<VueVersementOpsDSN>
		{
			#region public methods 

			/// <summary>
			/// Methode permettant de remplir a partir de la liste des versements OPSDSN un liste des VueVersementOpsDSN 
			/// (utilisation du cache pour les Cahiers Techniques et les DSNMensuelles et les Salaries
			/// </summary>
			/// <param name="dateDebut">periode de début par defaut</param>
			/// <param name="dateFin">periode de fin par defaut</param>
			/// <param name="predicatSQLListeEnumCochesSurSelecteurMultiPeriodes">predicat sql</param>
			/// <param name="isAfficheDetail"></param>
			/// <param name="mainManager"></param>
			/// <param name="async"> static Int asynchrone</param>   
			/// <param name="isCanceled">La synchronisation est-elle annluée ?</param> 
			/// <returns></returns>
			public static ListeVueVersementOpsDSN
				RemplitListeVersementByTypes(UbiDate dateDebut, UbiDate dateFin, bool dsnPASRAU,
				string
					predicatSQLListeEnumCochesSurSelecteurMultiPeriodes, bool isAfficheDetail, IPaieMainManager mainManager,
				List<string> typesVersement, bool filtreCodesCotisation,
				byte async = 0, bool isCanceled = true)
			{
				// The caches are replaced by new empty ones on every call, so nothing cached by a
				// previous fill carries over. FillCacheListeSalaries reads cacheListeSalaries
				// below, so this reset must happen before the loop.
				cacheListeCahiersTechniques = new Dictionary<VersionDSN_Cahier, DSNCahierTechnique>();
				cacheListeEtablissements = new Dictionary<Guid, IEtablissement>();
				cacheListeDSNMensuelles = new Dictionary<Guid, IDSNMensuelle>();
				cacheListeSalaries = new List<Salarie>();


				var liste = new ListeVueVersementOpsDSN();
				var listeVersement = new List<IVersementOpsDSN>();
				// Results from each type are appended with no de-duplication. A type listed twice
				// therefore brings its payments twice. An unknown type string adds nothing,
				// because GetVersementsByType returns an empty list for it.
				foreach (string typeVersement in typesVersement)
				{
					listeVersement.AddRange(
						GetVersementsByType(dateDebut, dateFin, predicatSQLListeEnumCochesSurSelecteurMultiPeriodes,
												mainManager, typeVersement));
				}

				// The exclusion list is fetched once for the whole loop instead of once per
				// payment. It stays null when no code filtering is asked for.
				string enumExclusVersement = null;
				if (filtreCodesCotisation)
				{
					enumExclusVersement = DSNPaieHelper.GetEnumExclusVersement();
				}
				int i = 0;
				foreach (IVersementOpsDSN versement in listeVersement)
				{
					if (filtreCodesCotisation)
					{
						// Only payments without an establishment-level contribution id are checked
						// against the exclusion list. Those with IdCotisationEtablissementDSN set
						// are always kept by this filter.
						if (!(versement.IdCotisationEtablissementDSN.HasValue) &&
							(DSNPaieHelper.CotisationIndividuelleExclus(versement.CodeCotisation, enumExclusVersement)))
						{
							continue;
						}
					}
					// i counts payments that passed the code filter, including ones the PASRAU
					// test below rejects. The progress denominator stays the full
					// listeVersement.Count, skipped payments included.
					i++;
					// The source monthly declaration is looked up again here, once per payment, to
					// compare its PASRAU flag with the requested one.
					IDSNMensuelle dsnMensuelle =
						PaieQueriesHelper.GetDSNMensuelle(versement.IdDsnOrigine, mainManager, false);
					// A payment is kept when no source declaration is found or when its EstPASRAU
					// equals dsnPASRAU. For example, with dsnPASRAU false, a payment from a PASRAU
					// declaration is skipped.
					if (dsnMensuelle == null || dsnMensuelle.EstPASRAU == dsnPASRAU)
					{
						// Progress is reported only when async is exactly 1; any other value runs
						// silently.
						if (async == 1)
						{
							string message = string.Format("Versements {0}/{1} ...", i, listeVersement.Count);
							// The division is done in integers before the decimal cast, so the
							// percentage is already truncated. For example, i = 3 and Count = 8
							// give 300 / 8 = 37. The loop body never runs on an empty list, so
							// Count is never zero here.
							var progression = (int)Math.Truncate((decimal)(((i) * 100) / (listeVersement.Count)));
							// Si l'Utilisateur appui sur le bouton annuler
							if (PaieOutils.AffichageProgression.Progression_SetInfosAvancementAndStop(async, message, progression))
							{
								isCanceled = true;
								// Cancelling stops the loop, but the rows added so far are still
								// sorted and returned as a partial list.
								break;
							}
						}

						// When detail is shown, the payment's employee is cached first, then the
						// payment is turned into a view row by Add.
						FillCacheListeSalaries(mainManager, versement, isAfficheDetail);
						liste.Add(versement, mainManager, isAfficheDetail);
					}
				}
				// Sorting runs once after all rows are added rather than on each insertion.
				SortListeVersements(liste);
				return liste;
			}

			/// <summary>
			/// Renvoi les OPSDSN du type choisi
			/// </summary>
			/// <param name="dateDebut"></param>
			/// <param name="dateFin"></param>
			/// <param name="predicatSQLListeEnumCochesSurSelecteurMultiPeriodes"></param>
			/// <param name="mainManager"></param>
			/// <param name="typeVersement"></param>
			/// <returns></returns>
			private static List<IVersementOpsDSN> GetVersementsByType(UbiDate dateDebut, UbiDate dateFin,
				string
					predicatSQLListeEnumCochesSurSelecteurMultiPeriodes, IPaieMainManager mainManager, string TypeVersement)
			{
				// Every listed payment type runs the same period query. The type is then
				// recomputed for each payment from its organism type and the regime of its source
				// declaration, and only exact matches are kept.
				// GetTypeVersementPourOrganismeEtRegime returns one value per payment, so a
				// payment matches at most one type.
				switch (TypeVersement)
				{
					case versementRetraite:
					case versementIRCANTEC:
					case versementOC:
					case versementMSA:
					case versement_CAMIEG_CNIEG:
					case versementCRPCEN:
					case versementCNRACL:
					case versementURSSAF:
					case versementAUDIENS:
					case versementCRPNPAC:
					case versementDGFIP:
					case versementCAVEC:
					case versementPoleEmploi:
					case versementCNBF:
					case versementRAFP:
						return PaieQueriesHelper.GetVersementsOpsDSN(dateDebut, dateFin, predicatSQLListeEnumCochesSurSelecteurMultiPeriodes,
													   mainManager, false)
							.Where(x =>
							{
								// Payments whose source monthly declaration cannot be found are
								// dropped here, whatever their organism.
								IDSNMensuelle dsnOrigine = PaieQueriesHelper.GetDSNMensuelle(x.IdDsnOrigine, mainManager, false);
								return dsnOrigine != null &&
									   TypeVersement ==
									   GetTypeVersementPourOrganismeEtRegime(x.TypeOrganisme, dsnOrigine.Regime);
							}).ToList();
					// Any string other than the listed constants returns an empty list, not an
					// error.
					default:
						return new List<IVersementOpsDSN>();
				}
			}

			/// <summary>
			/// Methode permettant de trier la liste generique des VueVersement après avoir effectuer le remplissage
			/// </summary>
			/// <param name="liste"></param>
			private static void SortListeVersements(ListeVueVersementOpsDSN liste)
			{
				// The lambda names its parameters in swapped order: the first item Sort passes is
				// called liste2. Each key compares the second item to the first, so the order is
				// descending. For example, with periods January and March,
				// March.CompareTo(January) is positive, so March comes first. List.Sort is not
				// stable, so rows equal on every key may come out in any order.
				liste.Sort(
					(liste2, liste1) =>
					 {
						 // The period is the main key. Each following key is tested only when all
						 // previous ones are equal.
						 int result = liste1.PeriodeDeclarationDSN.CompareTo(liste2.PeriodeDeclarationDSN);
						 if (result == 0)
						 {
							 // The ties are broken by declared establishment, then fraction, then
							 // organism type, each compared descending in the same way.
							 result = liste1.EtablissementDeclare.CompareTo(liste2.EtablissementDeclare);
							if (result == 0)
							{
								result = liste1.Fraction.CompareTo(liste2.Fraction);
								if (result == 0)
								{
									result = liste1.TypeOrganisme.CompareTo(liste2.TypeOrganisme);
                                    if (result == 0)
									{
										// The remaining keys are passed to
										// PaieOutils.CompareNullableProperty with the items in the
										// same swapped order as the keys above. The keys are
										// organism label, OPS id, paying establishment, employee
										// id and contract reference.
										result = PaieOutils.CompareNullableProperty(liste1.LibelleOrganisme, liste2.LibelleOrganisme);
										if (result == 0)
										{
											result = PaieOutils.CompareNullableProperty(liste1.IdOps, liste2.IdOps);
											if (result == 0)
											{
												result = PaieOutils.CompareNullableProperty(liste1.EtablissementPayeur, liste2.EtablissementPayeur);
												if (result == 0)
												{
													result = PaieOutils.CompareNullableProperty(liste1.EtablissementPayeur, liste2.EtablissementPayeur);
													if (result == 0)
													{
														result = PaieOutils.CompareNullableProperty(liste1.IdSalarie, liste2.IdSalarie);
														if (result == 0)
														{
															result = PaieOutils.CompareNullableProperty(liste1.ReferenceContrat, liste2.ReferenceContrat);
														}
													}
												}
											}
										}
									}
								}
							}
						 }
						 return result;
					 });
			}

			/// <summary>
			/// Méthode pour remplir manuellement la liste générique des VueVersement car pas d'underlying pour la grille 
			/// </summary>
			/// <param name="dateDebut">periode de début</param>
			/// <param name="dateFin">periode de fin</param>
			/// <param name="predicatSQLListeEnumCochesSurSelecteurMultiPeriodes">predicat Sql</param>
			/// <param name="isAfficheDetail"></param>
			/// <param name="mainManager"></param>
			/// <param name="async"> static Int asynchrone</param> 

			/// <param name="isCanceled">La synchronisatiuon est elle annulée</param>
			private static ListeVueVersementOpsDSN RemplitListeAvecDetail(UbiDate dateDebut, UbiDate dateFin,
				string predicatSQLListeEnumCochesSurSelecteurMultiPeriodes, List<IVersementOpsDSN> listeVersement,
				bool isAfficheDetail, IPaieMainManager mainManager, byte async = 0, bool isCanceled = true)
			{
				// This follows the same loop as RemplitListeVersementByTypes but takes an already
				// fetched list. It has no type lookup, code filter, PASRAU filter or sort, and it
				// does not reset the caches. It uses them as left by the last reset.
				var liste = new ListeVueVersementOpsDSN();
				int i = 0;
				foreach (IVersementOpsDSN versement in listeVersement)
				{
					// Here i counts every payment, so the last one reports 100. For example, i =
					// Count = 5 gives 500 / 5 = 100.
					i++;
					if (async == 1)
					{
						string message = string.Format("Versements {0}/{1} ...", i, listeVersement.Count);
						var progression = (int)Math.Truncate((decimal)(((i) * 100) / (listeVersement.Count)));

						// Si l'Utilisateur appui sur le bouton annuler
						if (PaieOutils.AffichageProgression.Progression_SetInfosAvancementAndStop(async, message, progression))
						{
							isCanceled = true;
							break;
						}
					}

					// The employee cache is filled before the row is built, in the same order as
					// in RemplitListeVersementByTypes.
					FillCacheListeSalaries(mainManager, versement, isAfficheDetail);
					liste.Add(versement, mainManager, isAfficheDetail);
				}
				return liste;
			}

			/// <summary>
			/// Adds at most one entry per employee id to cacheListeSalaries, and only in detail
			/// mode. The lookup is a linear Find over the cache, so each payment costs a scan of
			/// the employees cached so far. Only the instance id, code, last name and first name
			/// are copied into the new Salarie.
			/// </summary>
			private static void FillCacheListeSalaries(IPaieMainManager mainManager, IVersementOpsDSN versement, bool isAfficheDetail)
			{
				if (isAfficheDetail)
				{
					if (versement.IdSalarie != null && cacheListeSalaries.Find(s => s.IdSalarie == versement.IdSalarie.Value) == null)
					{
						// IdSalarie was checked for a value on the line above, so the cast to Guid
						// reads an existing value.
						ISalarie salarie = mainManager.SalariesManager.GetSalarieByPK((Guid)versement.IdSalarie);
						cacheListeSalaries.Add(new Salarie(salarie.InstanceId, salarie.Code, salarie.Nom, salarie.Prenom));
					}
				}
			}
			#endregion
		}

		/// <summary>
		/// Subclasses only provide GetEnumerator. Because the method is public, a foreach over a
		/// ListeColonnesGrille works through the C# enumerator pattern without IEnumerable being
		/// declared.
		/// </summary>
		public abstract class ListeColonnesGrille
		{
			public abstract IEnumerator<InfoColonne> GetEnumerator();
		}

		public class ListeColonnesDSN : ListeColonnesGrille
		{
			#region champs & propriétés

			/// <summary>
			/// This shared width is used by every date column of the DSN grid.
			/// </summary>
			public const int TailleColonneDate = 82;

			#endregion

			#region methodes publiques

			/// <summary>
			/// The columns are yielded in a fixed order, which sets their order in the grid. The
			/// visibility flags passed as the last argument are read during each enumeration from
			/// the constructor values. For example, with natureDemandee = ArretTravail, the
			/// employee and arrest columns are enabled and the monthly count columns are not. With
			/// natureDemandee null, every nature-dependent column is enabled.
			/// </summary>
			public override IEnumerator<InfoColonne> GetEnumerator()
			{
				#region Autres colonnes

				yield return new InfoColonne("Date", null, null, TailleColonneDate, false, true);
				yield return new InfoColonne("NatureLibelle", "Nature", null, null, false, true);
				yield return new InfoColonne("CodeSalarie", "Matricule", null, 80, _estVisibleSignalement);
				yield return new InfoColonne("NomSalarie", "Nom", null, 100, _estVisibleSignalement);
				yield return new InfoColonne("PrenomSalarie", "Prénom", null, 100, _estVisibleSignalement);
				yield return new InfoColonne("DernierJourTravaille", "DJT", null, TailleColonneDate, _estVisibleSignalement);
				// This boolean column has no caption and a false last argument, unlike the other
				// columns that use a constant.
				yield return new InfoColonne("MensuelleOuSignalementEvenementExistant", null, typeof(bool), null, false, false);
				yield return new InfoColonne("MotifArretTravailLibelle", "Motif arrêt", null, null, _estVisibleArret);
				yield return new InfoColonne("DateValidite", "Validité", null, TailleColonneDate, false, _estVisibleArret);
				yield return new InfoColonne("DateFinPrevisionnelle", "Fin", null, TailleColonneDate, false, _estVisibleArret);
				yield return new InfoColonne("DateAccident", "Date accident", null, TailleColonneDate, false, _estVisibleArret);
				yield return new InfoColonne("DateReprise", "Date reprise", null, TailleColonneDate, false, _estVisibleArret);
				yield return new InfoColonne("MotifReprise", "Motif reprise", null, null, false, _estVisibleArret);
				yield return new InfoColonne("Subrogation", null, typeof(bool), null, false, _estVisibleArret);
				yield return new InfoColonne("DateDebutSubrogation", "Début subrogation", null, TailleColonneDate, false, _estVisibleArret);
				yield return new InfoColonne("DateFinSubrogation", "Fin subrogation", null, TailleColonneDate, false, _estVisibleArret);
				yield return new InfoColonne("DateFinContrat", "Fin contrat", null, TailleColonneDate, _estVisibleFinContrat);
				yield return new InfoColonne("MotifRuptureContrat", "Motif", null, null, _estVisibleFinContrat);
				yield return new InfoColonne("CodeEtablissement", "Code établissement", null, 80, false, true);
				yield return new InfoColonne("RaisonSocialeEtablissement", "Etablissement", null, null, true);
				yield return new InfoColonne("TypeDeclarationLibelle", "Type", null, null, true);
				yield return new InfoColonne("NumeroOrdreAffichage", "N°", typeof(long), 50, true);
				// The deadline column needs both the multi-deadline flag and either a monthly
				// nature or the all-natures case.
				yield return new InfoColonne("Echeance", "Echéance", null, null, _multiEcheance && (_estVisibleMensuelle || _estVisibleToutes));
				yield return new InfoColonne("Initialisee", "Préparée", typeof(bool), null, false, true);
				yield return new InfoColonne("DateCreation", "Date création", null, null, false, true);
				yield return new InfoColonne("HeureCreation", "Heure création", null, null, false, true);
				yield return new InfoColonne("DateModification", "Date modification", null, null, false, true);
				yield return new InfoColonne("HeureModification", "Heure modification", null, null, false, true);
				yield return new InfoColonne("DateEnvoi", "Date envoi", null, null, false, true);
				yield return new InfoColonne("HeureEnvoi", "Heure envoi", null, null, false, true);
				yield return new InfoColonne("VersionLibelle", "Version", null, null, false, true);
				// The regime column follows only the mixed establishment flag given to the
				// constructor.
				yield return new InfoColonne("LabelRegimeDeclaration", "Régime", null, null, _etablissementMixte);
				// The fraction number and fraction count share the deadline column's nature
				// condition, but they do not depend on multiEcheance.
				yield return new InfoColonne("NumeroFraction", "Numéro fraction", typeof(int), 100, false, _estVisibleMensuelle || _estVisibleToutes);
				yield return new InfoColonne("NombreFractions", "Nombre fractions", typeof(int), 100, false, _estVisibleMensuelle || _estVisibleToutes);
				yield return new InfoColonne("DateDernierControlAnomalie", "Date anomalie", null, 100, false, true);
				yield return new InfoColonne("DateDernierControlAvertissement", "Date avertissement", null, 100, false, true);
				yield return new InfoColonne("NombreAnomalie", "Nombre anomalie", typeof(int), 100, false, true);
				yield return new InfoColonne("NombreAvertissement", "Nombre avertissement", typeof(int), 100, false, true);
				yield return new InfoColonne("NatureAmorcage", "Nature Amorcage", null, 150, _estVisibleAmorcage);

				#endregion
				#region Colonnes mensuelle

				// The monthly count columns follow _estVisibleMensuelle. This includes
				// RepriseHistorique, not only DSNMensuelle.
				yield return new InfoColonne("NbSalarie", "Nombre Salarié", typeof(int), 100, false, _estVisibleMensuelle);
				yield return new InfoColonne("NbContrat", "Nombre contrat", typeof(int), 100, false, _estVisibleMensuelle);
				yield return new InfoColonne("NbContratCDI", "Nombre CDI", typeof(int), 100, false, _estVisibleMensuelle);
				yield return new InfoColonne("NbContratCDD", "Nombre CDD", typeof(int), 100, false, _estVisibleMensuelle);
				yield return new InfoColonne("NbContratStagiaire", "Stagiaires", typeof(int), 100, false, _estVisibleMensuelle);
				yield return new InfoColonne("NbContratEntree", "Entrées", typeof(int), 100, false, _estVisibleMensuelle);
				yield return new InfoColonne("NbContratApprenti", "Apprentis", typeof(int), 100, false, _estVisibleMensuelle);
				yield return new InfoColonne("NbContratFin", "Fin de contrat", typeof(int), 100, false, _estVisibleMensuelle);
				// The work stoppage and suspended contract counts are turned off for PASRAU
				// declarations, even when the monthly columns are shown.
				yield return new InfoColonne("NbArretTravail", "Arrêt de travail", typeof(int), 100, false, _estVisibleMensuelle && !_estPASRAU);
				yield return new InfoColonne("NbContratSuspendu", "Contrat suspendu", typeof(int), 100, false, _estVisibleMensuelle && !_estPASRAU);
				yield return new InfoColonne("NbBordereau", "Bordereaux", typeof(int), 100, false, _estVisibleMensuelle);
				yield return new InfoColonne("NbVersement", "Versements", typeof(int), 100, false, _estVisibleMensuelle);
				// The provident and supplementary pension code columns are also turned off for
				// PASRAU declarations.
				yield return new InfoColonne("CodePrevoyance", "Prévoyance", null, 100, false, _estVisibleMensuelle && !_estPASRAU);
				yield return new InfoColonne("CodeComplementaire", "Retraite complémentaire", null, 100, false, _estVisibleMensuelle && !_estPASRAU);

				#endregion
			}

			#endregion


			#region ctor

			/// <summary>
			/// Only the raw flags are stored. The visibility properties are derived from them on
			/// each read, so the stored values decide every later enumeration.
			/// </summary>
			public ListeColonnesDSN(NatureDSN? natureDemandee, bool etablissementMixte, bool multiEcheance, bool estPASRAU)
			{
				_natureDemandee = natureDemandee;
				_etablissementMixte = etablissementMixte;
				_multiEcheance = multiEcheance;
				_estPASRAU = estPASRAU;
			}

			#endregion

			#region champs

			/// <summary>
			/// Nature des DSN voulues... avec possibilité de surcharges
			/// </summary>
			private NatureDSN? _natureDemandee;

			/// <summary>
			/// This field is not readonly, but in this class it is only assigned in the
			/// constructor.
			/// </summary>
			private bool _estPASRAU;

			/// <summary>
			/// Afficher la colonne Etablissement ?
			/// </summary>
			private readonly bool _etablissementMixte;

			/// <summary>
			/// This flag is read only by the deadline column's condition.
			/// </summary>
			private readonly bool _multiEcheance;
			/// <summary>
			/// True when no nature is requested or the nature is DSNMensuelle or RepriseHistorique.
			/// </summary>
			private bool _estVisibleMensuelle { get { return !_natureDemandee.HasValue || _natureDemandee.Value == NatureDSN.DSNMensuelle || _natureDemandee.Value == NatureDSN.RepriseHistorique; } }
			/// <summary>
			/// True when no nature is requested or the nature is one of the event-report natures
			/// listed. These are work stoppage, return from stoppage, the two end-of-contract
			/// natures, unemployment and SignalAmorcage.
			/// </summary>
			private bool _estVisibleSignalement { get { return !_natureDemandee.HasValue || _natureDemandee.Value == NatureDSN.ArretTravail || _natureDemandee.Value == NatureDSN.RepriseArretTravail || _natureDemandee.Value == NatureDSN.FinContrat || _natureDemandee.Value == NatureDSN.FinContratUnique || _natureDemandee.Value == NatureDSN.Chomage || _natureDemandee.Value == NatureDSN.SignalAmorcage; } }
			/// <summary>
			/// Unlike _estVisibleSignalement, this is false for RepriseArretTravail, so the arrest
			/// detail columns show only for ArretTravail.
			/// </summary>
			private bool _estVisibleArret { get { return !_natureDemandee.HasValue || _natureDemandee.Value == NatureDSN.ArretTravail; } }
			/// <summary>
			/// This is false for FinContratUnique, which _estVisibleSignalement accepts.
			/// </summary>
			private bool _estVisibleFinContrat { get { return !_natureDemandee.HasValue || _natureDemandee.Value == NatureDSN.FinContrat; } }
			private bool _estVisibleAmorcage { get { return !_natureDemandee.HasValue || _natureDemandee.Value == NatureDSN.SignalAmorcage; } }
			/// <summary>
			/// NatureDSN.Aucun gives the same visibility as no nature at all for the columns that
			/// use this flag.
			/// </summary>
			private bool _estVisibleToutes { get { return !_natureDemandee.HasValue || _natureDemandee.Value == NatureDSN.Aucun; } }
			#endregion


		}

		#region Colonnes versements

		/// <summary>
		/// There are two fixed column sets. The detail set inserts employee code, last name and
		/// first name after the OPS id. It also adds the attachment period start and end after the
		/// amount. All other columns match in both sets.
		/// </summary>
		public class ListeColonnesVersementsRetraite : ListeColonnesGrille
		{

			/// <summary>
			/// This is set once in the constructor and picks the column set on each enumeration.
			/// </summary>
			private readonly bool isAfficheDetailLocal;

			/// <summary>
			/// The detail mode is read every time the columns are enumerated, so one instance
			/// always yields the same set.
			/// </summary>
			public override IEnumerator<InfoColonne> GetEnumerator()
			{
				if (isAfficheDetailLocal)
				{
					#region colonnes

					yield return new InfoColonne("PeriodeDeclarationDSN", "Déclaration Cotisations", null,
													 124, true, true);
					yield return new InfoColonne("EtablissementDeclare", "Etablissement Déclaré", null,
													 120, true, true);
					yield return new InfoColonne("Fraction", "Fraction", null, 80, true, true);
					yield return new InfoColonne("TypeOrganisme", "Type Organisme", null,
													 80, true, true);
					yield return new InfoColonne("LibelleOrganisme", "Libellé Organisme", null,
													 120, true, true);
					yield return new InfoColonne("IdOPS", "ID OPS", null, 80, true, true);
					yield return new InfoColonne("CodeSalarie", "Code Salarie", null, 120, true, true);
					yield return new InfoColonne("NomSalarie", "Nom Salarie", null, 120, true, true);
					yield return new InfoColonne("PrenomSalarie", "Prenom Salarie", null, 120, true, true);
					yield return new InfoColonne("EtablissementPayeur", "Etablissement Payeur", null,
													 120, true, true);
					yield return new InfoColonne("Periodicite", "Périodicité", null,
													 80, true, true);
					yield return new InfoColonne("EcheancePaiement", "Déclaration Versements", null,
													 124, true, true);
					yield return new InfoColonne("Montant", "Montant", null, 80, true, true);
					yield return new InfoColonne("DebutPeriodeRattachement", "Début rattachement", null,
													 120, false, true);
					yield return new InfoColonne("FinPeriodeRattachement", "Fin rattachement", null,
													 120, false, true);
					yield return new InfoColonne("ListeDSNPaiement", "DSN de Paiement (Ordre | Fraction | Type)",
													 null
												 , 150, false, true);
					yield return new InfoColonne("NumeroDeclaration", "N° Déclaration", null,
													 120, false, true);
					#endregion
				}
				else
				{
					#region colonnes

					yield return new InfoColonne("PeriodeDeclarationDSN", "Déclaration Cotisations", null,
													 124, true, true);
					yield return new InfoColonne("EtablissementDeclare", "Etablissement Déclaré", null,
													 120, true, true);
					yield return new InfoColonne("Fraction", "Fraction", null, 80, true, true);
					yield return new InfoColonne("TypeOrganisme", "Type Organisme", null,
													 80, true, true);
					yield return new InfoColonne("LibelleOrganisme", "Libellé Organisme", null,
													 120, true, true);
					yield return new InfoColonne("IdOPS", "ID OPS", null, 80, true, true);
					yield return new InfoColonne("EtablissementPayeur", "Etablissement Payeur", null,
													 120, true, true);
					yield return new InfoColonne("Periodicite", "Périodicité", null,
													 80, true, true);
					yield return new InfoColonne("EcheancePaiement", "Déclaration Versements", null,
													 124, true, true);
					yield return new InfoColonne("Montant", "Montant", null, 80, true, true);
					yield return new InfoColonne("ListeDSNPaiement", "DSN de Paiement (Ordre | Fraction | Type)",
													 null
												 , 150, false, true);
					yield return new InfoColonne("NumeroDeclaration", "N° Déclaration", null,
													 120, false, true);
					#endregion
				}
			}
			public ListeColonnesVersementsRetraite(bool isAfficheDetail)
			{
				isAfficheDetailLocal = isAfficheDetail;
			}
		}

		/// <summary>
		/// In detail mode, contract reference, management delegate, population code and type, and
		/// allocation entity are added after the OPS id. The employee columns and attachment period
		/// columns are added as well. In detail mode, TypeOrganisme gets false where the non-detail
		/// set passes true.
		/// </summary>
		public class ListeColonnesVersementsOC : ListeColonnesGrille
		{
			private readonly bool isAfficheDetailLocal;

			/// <summary>
			/// The non-detail branch yields the same columns in the same order as the retirement
			/// layout's non-detail branch.
			/// </summary>
			public override IEnumerator<InfoColonne> GetEnumerator()
			{
				if (isAfficheDetailLocal)
				{
					#region colonnes

					yield return new InfoColonne("PeriodeDeclarationDSN", "Déclaration Cotisations", null,
													 124, true, true);
					yield return new InfoColonne("EtablissementDeclare", "Etablissement Déclaré", null,
													 120, true, true);
					yield return new InfoColonne("Fraction", "Fraction", null, 80, true, true);
					yield return new InfoColonne("TypeOrganisme", "Type Organisme", null,
													 80, false, true);
					yield return new InfoColonne("LibelleOrganisme", "Libellé Organisme", null,
													 120, true, true);
					yield return new InfoColonne("IdOPS", "ID OPS", null, 80, true, true);
					yield return new InfoColonne("ReferenceContrat", "Reference Contrat", null,
													 80, true, true);
					yield return new InfoColonne("CodeDelegataireGestion", "Code Delegataire Gestion", null,
													 120, false, true);
					yield return new InfoColonne("CodePopulation", "Code Population", null,
												 120, false, true);
					yield return new InfoColonne("TypePopulation", "Type Population", null,
												 120, false, true);
					yield return new InfoColonne("EntiteAffectation", "Entite Affectation", null,
												 120, false, true);
					yield return new InfoColonne("CodeSalarie", "Code Salarie", null, 120, true, true);
					yield return new InfoColonne("NomSalarie", "Nom Salarie", null, 120, true, true);
					yield return new InfoColonne("PrenomSalarie", "Prenom Salarie", null, 120, true, true);
					yield return new InfoColonne("EtablissementPayeur", "Etablissement Payeur", null,
													 120, true, true);
					yield return new InfoColonne("Periodicite", "Périodicité", null,
													 80, true, true);
					yield return new InfoColonne("EcheancePaiement", "Déclaration Versements", null,
													 124, true, true);
					yield return new InfoColonne("Montant", "Montant", null, 80, true, true);
					yield return new InfoColonne("DebutPeriodeRattachement", "Début rattachement", null,
													 120, false, true);
					yield return new InfoColonne("FinPeriodeRattachement", "Fin rattachement", null,
													 120, false, true);
					yield return new InfoColonne("ListeDSNPaiement", "DSN de Paiement (Ordre | Fraction | Type)",
													 null
												 , 150, false, true);
					yield return new InfoColonne("NumeroDeclaration", "N° Déclaration", null,
													 120, false, true);
					#endregion
				}
				else
				{
					#region colonnes

					yield return new InfoColonne("PeriodeDeclarationDSN", "Déclaration Cotisations", null,
													 124, true, true);
					yield return new InfoColonne("EtablissementDeclare", "Etablissement Déclaré", null,
													 120, true, true);
					yield return new InfoColonne("Fraction", "Fraction", null, 80, true, true);
					yield return new InfoColonne("TypeOrganisme", "Type Organisme", null,
													 80, true, true);
					yield return new InfoColonne("LibelleOrganisme", "Libellé Organisme", null,
													 120, true, true);
					yield return new InfoColonne("IdOPS", "ID OPS", null, 80, true, true);
					yield return new InfoColonne("EtablissementPayeur", "Etablissement Payeur", null,
													 120, true, true);
					yield return new InfoColonne("Periodicite", "Périodicité", null,
													 80, true, true);
					yield return new InfoColonne("EcheancePaiement", "Déclaration Versements", null,
													 124, true, true);
					yield return new InfoColonne("Montant", "Montant", null, 80, true, true);
					yield return new InfoColonne("ListeDSNPaiement", "DSN de Paiement (Ordre | Fraction | Type)",
													 null
												 , 150, false, true);
					yield return new InfoColonne("NumeroDeclaration", "N° Déclaration", null,
													 120, false, true);
					#endregion
				}
			}

			public ListeColonnesVersementsOC(bool isAfficheDetail)
			{
				isAfficheDetailLocal = isAfficheDetail;
			}
		}
		#endregion


		#region VueContratTravail

		public partial class VueContratTravail : IComparable<VueContratTravail>
		{
			#region props

			/// <summary>
			/// Both properties can only be set from inside VueContratTravail.
			/// </summary>
			public bool Exclu { get; private set; }

			public string CodeSalarie { get; private set; }

			#endregion





		}
		#endregion
	}
}
