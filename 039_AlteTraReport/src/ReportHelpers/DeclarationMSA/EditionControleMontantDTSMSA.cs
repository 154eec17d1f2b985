/*
 * Builds the data for a local report that compares, for each MSA declaration, each element's
 * initial value (ValeurElementInitiale and the *Initial fields) with its current value. The
 * constructor runs each declaration through PrepareDonneesEditionUneDeclaration, which filters
 * establishments by NIC range and employees by code range. PrepareUnSalarie then turns each
 * employee's type 31 and type 32 remunerations into lines, and PrepareEtablissement adds the
 * establishment's assessment lines once. GetLigneEditionControleMontant finds or creates each
 * line, and AffecteValeur adds values into one of three month columns, so repeated calls
 * accumulate. The filled declaration list is the main data source, and SubReportProcessing later
 * gives each subreport the lines of the declaration named by its IndiceDeclaration parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Reporting.WinForms;

using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Main;
using AlteTra.Model.Declarations;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using AlteTra.Report.ReportHelpers.Main;
using AlteTra.Model.Dossier;

namespace AlteTra.Report.ReportHelpers.DeclarationMSA
{
	public class EditionControleMontantDTSMSA : EditionInReportViewer
	{
		/// <summary>
		/// Inclusive bounds of the employee code filter; a null or empty bound leaves that side
		/// open.
		/// </summary>
		readonly string _codeSalarieDebut;
		readonly string _codeSalarieFin;
		/// <summary>
		/// Inclusive bounds of the establishment NIC filter; a null or empty bound leaves that side
		/// open.
		/// </summary>
		readonly string _nicEtablissementDebut;
		readonly string _nicEtablissementFin;
		/// <summary>
		/// Calculations chosen for the edition; DansSelectionCalculs matches element codes against
		/// it, and a null or empty list matches nothing, not even code 08.
		/// </summary>
		readonly List<ICalculMSA> _listeCalculsMSA;
		/// <summary>
		/// One entry per prepared declaration, in preparation order; the subreports' 1-based
		/// IndiceDeclaration indexes into it. It stays null when no declarations are passed in.
		/// </summary>
		readonly List<DTSMSAEditionControleMontant_Declaration> _listeDeclarations;
		List<DTSMSAEdition_LigneEditionControleMontant> _listeLignesEditionGlobale;
		/// <summary>
		/// When true, only value pairs whose gap is strictly above _ecartValeur are kept (see
		/// DansSelectionEcartValeurs).
		/// </summary>
		readonly bool _imprimeSeulementEcart;
		readonly decimal _ecartValeur;
		/// <summary>
		/// Labels of the three overtime calculations, read once in the constructor and suffixed
		/// with N° and a slot number on type 32 lines; each stays null if its lookup finds nothing.
		/// </summary>
		readonly string _libelleVariableTauxHS;
		readonly string _libelleVariableMontantHS;
		readonly string _libelleVariableHeuresHS;

		/// <summary>
		/// Set to true by the first prepared declaration that yields at least one line, and never
		/// set back to false here.
		/// </summary>
		public bool DonneesAImprimer { get; set; }

		readonly bool rapportVide = false;


		#region Constructeurs

		internal EditionControleMontantDTSMSA(byte asyncProgress, LocalReport localReport, bool dejaBloque, string titreRapport, List<DeclarationDtsMsa> declarations,
																					PaieOutils.InfosLogicielPaie infosLogicielPaie, string codeSalarieDebut, string codeSalarieFin,
																					string nicEtablissementDebut, string nicEtablissementFin, List<ICalculMSA> listeCalculsMSA,
																					bool imprimeSeulementEcart, decimal ecartValeur, IPaieMainManager mainManager)
			: base(localReport, ListeRapports.DTSMSA_EditionControleMontant_Fichier, infosLogicielPaie, dejaBloque)
		{
			// Stored before any preparation because PrepareDonneesEditionUneDeclaration passes
			// _mainManager to DansFiltreEtablissement.
			_mainManager = mainManager;

			_codeSalarieDebut = codeSalarieDebut;
			_codeSalarieFin = codeSalarieFin;

			_nicEtablissementDebut = nicEtablissementDebut;
			_nicEtablissementFin = nicEtablissementFin;

			_imprimeSeulementEcart = imprimeSeulementEcart;
			_ecartValeur = ecartValeur;

			_listeCalculsMSA = listeCalculsMSA;

			// Labels are resolved before the declarations are prepared, since PrepareUnSalarie
			// reads them when it builds the overtime lines.
			ICalculMSA calcul = mainManager.DeclarationMSAManager.GetCalculMSABySK("MSA_30_TX_HSUP_COMP");
			if (calcul != null)
			{
				_libelleVariableTauxHS = calcul.Libelle;
			}
			calcul = mainManager.DeclarationMSAManager.GetCalculMSABySK("MSA_30_MT_HSUP_COMP");
			if (calcul != null)
			{
				_libelleVariableMontantHS = calcul.Libelle;
			}
			calcul = mainManager.DeclarationMSAManager.GetCalculMSABySK("MSA_30_NB_HSUP_COMP");
			if (calcul != null)
			{
				_libelleVariableHeuresHS = calcul.Libelle;
			}

			if (declarations.Count > 0)
			{
				_listeDeclarations = new List<DTSMSAEditionControleMontant_Declaration>();

				bool donneesAImprimer = false;
				foreach (DeclarationDtsMsa declaration in declarations)
				{
					if (!donneesAImprimer)
					{
						donneesAImprimer = PrepareDonneesEditionUneDeclaration(declaration);
					}
				}

				// True when no prepared declaration produced a line; the report receives this as
				// the RapportVide parameter.
				rapportVide = !donneesAImprimer;
			}
			else
			{
				rapportVide = true;
			}

			// Main data source; the report's data set name must match this string exactly.
			Report.DataSources.Add(new ReportDataSource("AlteTra_Report_ReportHelpers_DeclarationMSA_DTSMSAEditionControleMontant_Declaration", _listeDeclarations));

			AddParametre("Titre", titreRapport);

			AddParametre("NomEditeur", EditionDADSUHelper.GetNomEditeurLogiciel(infosLogicielPaie));

			// Both values go through ToString, so the decimal uses the current culture's format
			// and the flag becomes "True" or "False".
			AddParametre("EcartValeur", ecartValeur.ToString());
			AddParametre("RapportVide", rapportVide.ToString());
                
		}
		#endregion

		#region Fonctions de filtre
		/// <summary>
		/// Keeps nic inside the inclusive range [_nicEtablissementDebut, _nicEtablissementFin],
		/// ordered by PaieOutils.CompareNullableProperty. An empty bound is not checked, so when
		/// both bounds are empty every NIC passes.
		/// </summary>
		public bool IsNicEtablissementDemande(string nic)
		{
			if (!string.IsNullOrEmpty(_nicEtablissementDebut) && PaieOutils.CompareNullableProperty(nic, _nicEtablissementDebut) < 0)
			{
				return false;
			}
			if (!string.IsNullOrEmpty(_nicEtablissementFin) && PaieOutils.CompareNullableProperty(nic, _nicEtablissementFin) > 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same inclusive range test as IsNicEtablissementDemande, applied to employee codes with
		/// the _codeSalarie bounds.
		/// </summary>
		private bool IsCodeSalarieDemande(string code)
		{
			if (!string.IsNullOrEmpty(_codeSalarieDebut) && PaieOutils.CompareNullableProperty(code, _codeSalarieDebut) < 0)
			{
				return false;
			}
			if (!string.IsNullOrEmpty(_codeSalarieFin) && PaieOutils.CompareNullableProperty(code, _codeSalarieFin) > 0)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Resolves the MSA establishment through MSAPaieHelper and filters on its NIC; when no
		/// establishment is found, the id passes the filter.
		/// </summary>
		private bool DansFiltreEtablissement(Guid idMSAEtablissement, IPaieMainManager mainManager)
		{
			IEtablissement etablissement = MSAPaieHelper.GetEtablissement(mainManager, idMSAEtablissement); ;
			if (etablissement != null && !IsNicEtablissementDemande(etablissement.Nic))
			{
				return false;
			}
			return true;
		}

		private bool DansFiltreSalarie(string codeSalarie)
		{
			if (!IsCodeSalarieDemande(codeSalarie))
			{
				return false;
			}
			return true;
		}

		private bool DansFiltreEdition()
		{
			return true;
		}

		/// <summary>
		/// Orders employees by code using string.CompareTo, which is culture-sensitive.
		/// </summary>
		public static int CompareSalarieParCode(DeclarationDtsMsaSalarie x, DeclarationDtsMsaSalarie y)
		{
			return x.Code.CompareTo(y.Code);
		}
		#endregion

		#region Méthodes de service

		/// <summary>
		/// Turns a missing value into 0, so overtime hours can be divided and compared without null
		/// checks.
		/// </summary>
		private int GetNullableInt(int? valeur)
		{
			if (valeur.HasValue)
			{
				return valeur.Value;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Decimal counterpart of GetNullableInt: a missing amount or rate becomes zero.
		/// </summary>
		private decimal GetNullableDecimal(decimal? valeur)
		{
			if (valeur.HasValue)
			{
				return valeur.Value;
			}
			else
			{
				return decimal.Zero;
			}
		}

		/// <summary>
		/// Adds valeurPaie into ValeurPaieN and valeurDTS into ValeurDTSN, where N is indiceMois +
		/// 1; a column that is still null takes the value as it is. Only indices 0 to 2 are
		/// written, and any other index or a null ligne is ignored. Example: two calls for index 1
		/// with 10 and then 5 leave ValeurPaie2 at 15.
		/// </summary>
		private void AffecteValeur(DTSMSAEdition_LigneEditionControleMontant ligne, int indiceMois, decimal? valeurPaie, decimal? valeurDTS)
		{
			if (ligne != null)
			{
				switch (indiceMois)
				{
					case 0:
						if (ligne.ValeurPaie1.HasValue)
						{
							ligne.ValeurPaie1 = ligne.ValeurPaie1 + valeurPaie;
						}
						else
						{
							ligne.ValeurPaie1 = valeurPaie;
						}
						if (ligne.ValeurDTS1.HasValue)
						{
							ligne.ValeurDTS1 = ligne.ValeurDTS1 + valeurDTS;
						}
						else
						{
							ligne.ValeurDTS1 = valeurDTS;
						}
						break;
					case 1:
						if (ligne.ValeurPaie2.HasValue)
						{
							ligne.ValeurPaie2 = ligne.ValeurPaie2 + valeurPaie;
						}
						else
						{
							ligne.ValeurPaie2 = valeurPaie;
						}
						if (ligne.ValeurDTS2.HasValue)
						{
							ligne.ValeurDTS2 = ligne.ValeurDTS2 + valeurDTS;
						}
						else
						{
							ligne.ValeurDTS2 = valeurDTS;
						}
						break;
					case 2:
						if (ligne.ValeurPaie3.HasValue)
						{
							ligne.ValeurPaie3 = ligne.ValeurPaie3 + valeurPaie;
						}
						else
						{
							ligne.ValeurPaie3 = valeurPaie;
						}
						if (ligne.ValeurDTS3.HasValue)
						{
							ligne.ValeurDTS3 = ligne.ValeurDTS3 + valeurDTS;
						}
						else
						{
							ligne.ValeurDTS3 = valeurDTS;
						}
						break;
				}
			}
		}

		/// <summary>
		/// Reports whether the edition already has an establishment line for the employee's
		/// IdMSAEtablissement. An establishment whose elements were all filtered out has no line,
		/// so it is examined again for later employees.
		/// </summary>
		private bool EtablissementDejaPrepare(DTSMSAEditionControleMontant_Declaration declarationEdition, DeclarationDtsMsaSalarie salarie)
		{
			bool dejaPris = false;

			if (declarationEdition.LignesDetailsEtablissements != null && declarationEdition.LignesDetailsEtablissements.Count > 0)
			{
				foreach (DTSMSAEdition_LigneEditionControleMontant ligneEdition in declarationEdition.LignesDetailsEtablissements)
				{
					if (ligneEdition.IdEtablissement == salarie.IdMSAEtablissement)
					{
						dejaPris = true;
						break;
					}
				}
			}

			return dejaPris;
		}

		/// <summary>
		/// Wraps declaration.FindEtablissement; null means the employee has no establishment in
		/// this declaration.
		/// </summary>
		private DeclarationDtsMsaEtablissement GetEtablissement(DeclarationDtsMsa declaration, DeclarationDtsMsaSalarie salarie)
		{
			DeclarationDtsMsaEtablissement etablissementResultat = null;

			DeclarationDtsMsaEtablissement etablissementSalarie = declaration.FindEtablissement(salarie);
			if (etablissementSalarie != null)
			{
				etablissementResultat = etablissementSalarie;
			}

			return etablissementResultat;
		}

		/// <summary>
		/// Adds the establishment-level assessment lines (CalculsAssiette) once per establishment
		/// and edition. In LUCEA mode only the emitting establishment contributes lines. Values go
		/// into the first month column, and these lines carry an empty employee code.
		/// </summary>
		private void PrepareEtablissement(DTSMSAEditionControleMontant_Declaration declarationEdition, DeclarationDtsMsaSalarie salarie)
		{
			if (EtablissementDejaPrepare(declarationEdition, salarie))
			{
				return ;
			}

			DeclarationDtsMsa declaration = salarie.Declaration;
			DeclarationDtsMsaEtablissement etablissement = GetEtablissement(declaration, salarie);
			if (etablissement != null)
			{
				if (!declaration.ModeLUCEA
						|| etablissement.EstEmetteurLUCEA)
				{
					// Created on first use because GetLigneEditionControleMontant appends
					// establishment lines to this list without checking for null.
					if (declarationEdition.LignesDetailsEtablissements == null)
					{
						declarationEdition.LignesDetailsEtablissements = new List<DTSMSAEdition_LigneEditionControleMontant>();
					}

					foreach (DeclarationDtsMsaElementCalcul elementCalcul in etablissement.CalculsAssiette)
					{
						// controle CalculMSA
						if (!DansSelectionCalculs(elementCalcul.CodeCalculMSA, true))
						{
							continue;
						}

						decimal valeurXML = elementCalcul.ValeurElementInitiale.GetValueOrDefault();
						decimal valeurPaie = elementCalcul.ValeurElement.GetValueOrDefault();

						// controle
						if (!DansSelectionEcartValeurs(valeurXML, valeurPaie))
						{
							continue;
						}

						// With no employee given, GetLigneEditionControleMontant skips the lookup
						// and always appends a new line.
						DTSMSAEdition_LigneEditionControleMontant ligne = GetLigneEditionControleMontant(declarationEdition, etablissement, null, elementCalcul.TypeElement, 0);
						ligne.LibelleValeur = elementCalcul.LibelleCalcul;
						AffecteValeur(ligne, 0, valeurXML, valeurPaie);
					}
				}
			}
		}

		/// <summary>
		/// Finds the employee line keyed by establishment id, employee code, value code and indice,
		/// or creates and appends one, so a later call for another month fills another column of
		/// the same line. Establishment-level calls (salarie null) never search and go to
		/// LignesDetailsEtablissements. Employee lines need LignesDetails to be non-null, since its
		/// Count is read.
		/// </summary>
		private DTSMSAEdition_LigneEditionControleMontant GetLigneEditionControleMontant(DTSMSAEditionControleMontant_Declaration declarationEdition, DeclarationDtsMsaEtablissement etablissement,
																																								DeclarationDtsMsaSalarie salarie, string typeElement, int indice)
		{
			DTSMSAEdition_LigneEditionControleMontant result = null;

			if (salarie != null)
			{
				if (declarationEdition.LignesDetails.Count > 0)
				{
					foreach (DTSMSAEdition_LigneEditionControleMontant ligneEdition in declarationEdition.LignesDetails)
					{
						if ((ligneEdition.IdEtablissement == etablissement.IdMSAEtablissement) &&
								(ligneEdition.CodeSalarie == salarie.Code) &&
								(ligneEdition.CodeValeur == typeElement) &&
								(ligneEdition.Indice == indice))
						{
							result = ligneEdition;
							break;
						}
					}
				}
			}

			if (result == null)
			{
				result = new DTSMSAEdition_LigneEditionControleMontant();

				if (salarie != null)
				{
					declarationEdition.LignesDetails.Add(result);
				}
				else
				{
					declarationEdition.LignesDetailsEtablissements.Add(result);
				}

				result.CodeEtablissement = etablissement.Code;
				result.IdEtablissement = etablissement.IdMSAEtablissement;
				result.RaisonSocialeEtablissement = etablissement.RaisonSocialeEtablissement;

				result.CodeSalarie = salarie != null ? salarie.Code : string.Empty;
				if (salarie != null)
				{
					result.TitreSalarie = salarie.Code + " " + salarie.Nom + " " + salarie.Prenom;
				}
				result.CodeValeur = typeElement;
				result.Indice = indice;
			}

			return result;
		}

		/// <summary>
		/// Matches a code against the selected calculations. Code 08 matches as soon as the list
		/// has one entry; fullCode compares the whole code; and every entry is also compared
		/// through MSAPaieHelper.GetTypeElementCalcul, whatever fullCode is.
		/// </summary>
		private bool DansSelectionCalculs(string typeElementOuCode, bool fullCode)
		{
			bool result = false;

			if (_listeCalculsMSA != null)
			{
				foreach (ICalculMSA calcul in _listeCalculsMSA)
				{
					// Provision TT : on prend tout
					if (typeElementOuCode == "08")
					{
						result = true;
						break;
					}

					// libellé complet
					if (fullCode && (calcul.Code == typeElementOuCode))
					{
						result = true;
						break;
					}

					// libellé partiel
					if  (MSAPaieHelper.GetTypeElementCalcul(calcul.Code) == typeElementOuCode)
					{
						result = true;
						break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// With gap filtering on, a pair is kept only when the absolute difference is strictly
		/// above _ecartValeur. With a threshold of 1, 100 and 98.5 (gap 1.5) pass, while 100 and 99
		/// (gap 1) do not. With filtering off, every pair passes.
		/// </summary>
		private bool DansSelectionEcartValeurs(decimal valeurPaie, decimal valeurDTS)
		{
			bool result = true;

			// écart valeurs
			if (_imprimeSeulementEcart)
			{
				result = Math.Abs(valeurPaie - valeurDTS) > _ecartValeur;
			}

			return result;
		}

		/// <summary>
		/// Builds one employee's lines from their remunerations. The month column is the period's
		/// month minus the declaration's start month: with a January start, a March period lands in
		/// index 2. Indices outside 0 to 2, such as a period in the next year, are ignored by
		/// AffecteValeur.
		/// </summary>
		private void PrepareUnSalarie(DeclarationDtsMsaSalarie salarie, DeclarationDtsMsaEtablissement etablissement,
																	DTSMSAEditionControleMontant_Declaration declarationEdition)
		{
			int moisDeclaration = etablissement.Declaration.Msa.DateDebut.Month;
			decimal montantXML; 
			decimal montantPaie;
			decimal tauxMajorationPaie;
			decimal tauxMajorationXML;

			montantXML = default(decimal);
			montantPaie = default(decimal);
			tauxMajorationPaie = default(decimal);
			tauxMajorationXML = default(decimal);

			// Numbers the overtime slots that are shown, counting across all of the employee's
			// type 32 remunerations; it feeds the N° suffix of the labels.
			int numDsnHeureSup = 0;

			DTSMSAEdition_LigneEditionControleMontant ligne = null;

			if (salarie.Remunerations != null && salarie.Remunerations.Count > 0)
			{
				foreach (DeclarationDtsMsaRemuneration remuneration in salarie.Remunerations)
				{
					// type 31 : pas d'écarts
					if (remuneration is DeclarationDtsMsaRemuneration31)
					{
						DeclarationDtsMsaRemuneration31 remunerationType31 = remuneration as DeclarationDtsMsaRemuneration31;

						// A type 31 remuneration with no DateDebutPeriode produces no line.
						int index = 0;
						// on identifie le mois concerné par rapport au début de déclaration
						if (remuneration.DateDebutPeriode.HasValue)
						{
							index = remuneration.DateDebutPeriode.Value.Month - moisDeclaration;
							// les éléments de calcul
							foreach (var elmtCalcul in remunerationType31.ListeRemunerations)
							{
								if (elmtCalcul.TypeElement == "30")
								{
									continue;
								}

								// controle CalculMSA
								if (!DansSelectionCalculs(elmtCalcul.CodeCalculMSA, true))
								{
									continue;
								}

								montantXML = elmtCalcul.ValeurElementInitiale.GetValueOrDefault();
								montantPaie = elmtCalcul.ValeurElement.GetValueOrDefault();

								// controle
								if (!DansSelectionEcartValeurs(montantXML, montantPaie))
								{
									continue;
								}

								// Keyed on the calculation code with indice 0, so the same code in
								// different months shares one line.
								ligne = GetLigneEditionControleMontant(declarationEdition, etablissement, salarie, elmtCalcul.CodeCalculMSA, 0);
								ligne.LibelleValeur = elmtCalcul.LibelleCalcul;
								AffecteValeur(ligne, index, montantXML, montantPaie);

								// Establishment lines are added only after at least one employee
								// line of that establishment has passed the filters.
								this.PrepareEtablissement(declarationEdition, salarie);
							}
						}
					}
					// type 32 : il y a des écarts
					else if (remuneration is DeclarationDtsMsaRemuneration32)
					{
						DeclarationDtsMsaRemuneration32 remunerationType32 = remuneration as DeclarationDtsMsaRemuneration32;
						if (remunerationType32 != null)
						{
							// on identifie le mois concerné par rapport au début de déclaration
							int index = remuneration.DateDebutPeriode.Value.Month - moisDeclaration;

							// on prend les 4 rubriques
							for (int i = 0; i < 4; i++)
							{
								// Hours are stored as integers in hundredths, so the division
								// turns 850 into 8.50.
								decimal nbHeuresXML = 0, nbHeuresPaie = 0;

								switch (i)
								{
									case 0:
										nbHeuresXML = GetNullableInt(remunerationType32.NbHeuresSupplementaires1Initial) / 100m;
										nbHeuresPaie = GetNullableInt(remunerationType32.NbHeuresSupplementaires1) / 100m;
										break;
									case 1:
										nbHeuresXML = GetNullableInt(remunerationType32.NbHeuresSupplementaires2Initial) / 100m;
										nbHeuresPaie = GetNullableInt(remunerationType32.NbHeuresSupplementaires2) / 100m;
										break;
									case 2:
										nbHeuresXML = GetNullableInt(remunerationType32.NbHeuresSupplementaires3Initial) / 100m;
										nbHeuresPaie = GetNullableInt(remunerationType32.NbHeuresSupplementaires3) / 100m;
										break;
									case 3:
										nbHeuresXML = GetNullableInt(remunerationType32.NbHeuresSupplementaires4Initial) / 100m;
										nbHeuresPaie = GetNullableInt(remunerationType32.NbHeuresSupplementaires4) / 100m;
										break;
								}

								// on n'imprime que s'il y a quelque chose dedans
								if ((nbHeuresPaie > decimal.Zero) || (nbHeuresXML > decimal.Zero))
								{
									// controle
									if (!DansSelectionEcartValeurs(montantXML, montantPaie))
									{
										continue;
									}

									// Counted only for slots that have hours and pass the gap
									// check, so the N° shown is the slot's rank among the
									// displayed slots, not i + 1.
									numDsnHeureSup++;

									// Each of the three overtime values is printed only if its
									// calculation code is selected; the slot i is used as indice,
									// which keeps the four slots on separate lines.
									if (DansSelectionCalculs("MSA_30_NB_HSUP_COMP", true))
									{
										ligne = GetLigneEditionControleMontant(declarationEdition, etablissement, salarie, "MSA_30_NB_HSUP_COMP", i);
										ligne.LibelleValeur = this._libelleVariableHeuresHS + " N°" + numDsnHeureSup.ToString();
										AffecteValeur(ligne, index, nbHeuresXML, nbHeuresPaie);
									}

									switch (i)
									{
										case 0:
											montantXML = GetNullableDecimal(remunerationType32.MontantRemunerationHS1Initial);
											montantPaie = GetNullableDecimal(remunerationType32.MontantRemunerationHS1);
											tauxMajorationXML = GetNullableDecimal(remunerationType32.TauxMajorationHS1Initiale);
											tauxMajorationPaie = GetNullableDecimal(remunerationType32.TauxMajorationHS1);
											break;
										case 1:
											montantXML = GetNullableDecimal(remunerationType32.MontantRemunerationHS2Initial);
											montantPaie = GetNullableDecimal(remunerationType32.MontantRemunerationHS2);
											tauxMajorationXML = GetNullableDecimal(remunerationType32.TauxMajorationHS2Initiale);
											tauxMajorationPaie = GetNullableDecimal(remunerationType32.TauxMajorationHS2);
											break;
										case 2:
											montantXML = GetNullableDecimal(remunerationType32.MontantRemunerationHS3Initial);
											montantPaie = GetNullableDecimal(remunerationType32.MontantRemunerationHS3);
											tauxMajorationXML = GetNullableDecimal(remunerationType32.TauxMajorationHS3Initiale);
											tauxMajorationPaie = GetNullableDecimal(remunerationType32.TauxMajorationHS3);
											break;
										case 3:
											montantXML = GetNullableDecimal(remunerationType32.MontantRemunerationHS4Initial);
											montantPaie = GetNullableDecimal(remunerationType32.MontantRemunerationHS4);
											tauxMajorationXML = GetNullableDecimal(remunerationType32.TauxMajorationHS4Initiale);
											tauxMajorationPaie = GetNullableDecimal(remunerationType32.TauxMajorationHS4);
											break;
									}

									if (DansSelectionCalculs("MSA_30_MT_HSUP_COMP", true))
									{
										ligne = GetLigneEditionControleMontant(declarationEdition, etablissement, salarie, "MSA_30_MT_HSUP_COMP", i);
										ligne.LibelleValeur = _libelleVariableMontantHS + " N°" + numDsnHeureSup.ToString();
										AffecteValeur(ligne, index, montantXML, montantPaie);
									}

									if (DansSelectionCalculs("MSA_30_TX_HSUP_COMP", true))
									{
										ligne = GetLigneEditionControleMontant(declarationEdition, etablissement, salarie, "MSA_30_TX_HSUP_COMP", i);
										ligne.LibelleValeur = _libelleVariableTauxHS + " N°" + numDsnHeureSup.ToString();
										AffecteValeur(ligne, index, tauxMajorationXML, tauxMajorationPaie);
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Creates the edition entry for one declaration and adds it to _listeDeclarations before
		/// filling it. It then runs every establishment that passes the NIC filter, and every
		/// employee in it that passes the code filter, through PrepareUnSalarie. Returns whether
		/// any employee or establishment line was produced, and sets DonneesAImprimer on the first
		/// true.
		/// </summary>
		private bool PrepareDonneesEditionUneDeclaration(DeclarationDtsMsa declaration)
		{
			bool animal = true;
			_listeLignesEditionGlobale = new List<DTSMSAEdition_LigneEditionControleMontant>();

			DTSMSAEditionControleMontant_Declaration declarationEdition = new DTSMSAEditionControleMontant_Declaration();

			declarationEdition.Msa = declaration.Msa;

			declarationEdition.RaisonSocialeEntreprise = declaration.Entreprise.RaisonSociale;

			_listeDeclarations.Add(declarationEdition);

			// on prépare toutes les lignes
			foreach (DeclarationDtsMsaEtablissement etablissement in declaration.Entreprise.MSAEtablissements)
			{
				// controle
				if (!DansFiltreEtablissement(etablissement.IdMSAEntite, this._mainManager))
				{
					continue;
				}

				List<DeclarationDtsMsaSalarie> listeSalaries = declaration.Entreprise.GetAllSalariesEtablissement(etablissement);
				// Sorted before preparation so that lines are appended in employee code order.
				listeSalaries.Sort(CompareSalarieParCode);
				foreach (DeclarationDtsMsaSalarie salarie in listeSalaries)
				{
					// controle
					if (!DansFiltreSalarie(salarie.Code))
					{
						continue;
					}

					PrepareUnSalarie(salarie, etablissement, declarationEdition);
				}
			}

			animal = (declarationEdition.LignesDetails != null && declarationEdition.LignesDetails.Count > 0) 
					|| (declarationEdition.LignesDetailsEtablissements != null && declarationEdition.LignesDetailsEtablissements.Count > 0);

			if (!DonneesAImprimer)
			{
				DonneesAImprimer = animal;
			}

			return animal;
		}

		/// <summary>
		/// Loads the employee and establishment line subreports and hooks SubReportProcessing,
		/// which must supply their data each time the report renders them.
		/// </summary>
		protected override void ChargeSousRapports()
		{
			base.ChargeSousRapports();

			Report.LoadSubreportDefinition(ListeRapports.DTSMSA_EditionControleMontant_Lignes_SousRapport, ListeRapports.GetReportDefinition(ListeRapports.DTSMSA_EditionControleMontant_Lignes_Fichier));
			Report.LoadSubreportDefinition(ListeRapports.DTSMSA_EditionControleMontant_LignesEtab_SousRapport, ListeRapports.GetReportDefinition(ListeRapports.DTSMSA_EditionControleMontant_LignesEtab_Fichier));

			Report.SubreportProcessing += new SubreportProcessingEventHandler(SubReportProcessing);
		}

		/// <summary>
		/// Reads the 1-based IndiceDeclaration parameter passed to the subreport; returns -1 when
		/// it is absent.
		/// </summary>
		private int GetIndiceDeclaration(SubreportProcessingEventArgs e)
		{
			foreach (ReportParameterInfo rpinfo in e.Parameters)
			{
				if (rpinfo.Name == "IndiceDeclaration")
				{
					return Convert.ToInt32(rpinfo.Values[0]);
				}
			}

			return -1;
		}

		private int GetIndiceMois(SubreportProcessingEventArgs e)
		{
			foreach (ReportParameterInfo rpinfo in e.Parameters)
			{
				if (rpinfo.Name == "IndiceMois")
				{
					return Convert.ToInt32(rpinfo.Values[0]);
				}
			}

			return -1;
		}

		/// <summary>
		/// Selects the declaration by its 1-based index and returns early when the index is absent
		/// or zero. Each requested data source name gets either the employee lines or the
		/// establishment lines of that declaration. Example: IndiceDeclaration 2 serves
		/// _listeDeclarations[1].
		/// </summary>
		protected override void SubReportProcessing(object sender, SubreportProcessingEventArgs e)
		{
			int indiceDeclaration = GetIndiceDeclaration(e);
			if (indiceDeclaration < 1
				|| _listeDeclarations.Count < indiceDeclaration - 1)
			{
				return;
			}

			foreach (string nom in e.DataSourceNames)
			{
				if (nom == "AlteTra_Report_ReportHelpers_DeclarationMSA_DTSMSAEdition_LigneEditionControleMontant")
				{
					AddDataSource(e, "AlteTra_Report_ReportHelpers_DeclarationMSA_DTSMSAEdition_LigneEditionControleMontant", _listeDeclarations[indiceDeclaration - 1].LignesDetails);
				}
				else if (nom == "AlteTra_Report_ReportHelpers_DeclarationMSA_DTSMSAEdition_LigneEditionControleMontant_Etablissement")
				{
					AddDataSource(e, "AlteTra_Report_ReportHelpers_DeclarationMSA_DTSMSAEdition_LigneEditionControleMontant_Etablissement", _listeDeclarations[indiceDeclaration - 1].LignesDetailsEtablissements);
				}
			}
		}
		#endregion
	}
}
