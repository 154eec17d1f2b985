/*
 * Supplies the values of DSN rubrics about a complementary contract (contract references,
 * organisation codes, dependant counts, OPS membership data and technical ids) by reading the
 * payroll context held in DsnPaie. The constructor looks up the rubric number in a correspondence
 * table to get a field name. GetFromPaie switches on that name to one private getter. Most getters
 * read the current complementary or retirement contract, caisse or OPS info from DsnPaie and
 * evaluate it at FinPeriode, so each result depends on which contract DsnPaie holds as current
 * when GetFromPaie is called. Numbers missing from the table are left to the base class.
 */
using System;
using AlteTra;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
	[Serializable]
	internal class DSNRubriqueDonneeContratComplementaire : DSNRubriqueDonneePaie
	{
		/// <summary>
		/// Field name this rubric maps to, set once in the constructor; a null value here makes
		/// GetFromPaie hand the whole computation to the base class.
		/// </summary>
		private readonly string _nomDonneePaie;

		/// <summary>
		/// Field names the correspondence table can map a rubric number to; each one is matched by
		/// a case label in GetFromPaie, which is why they must stay compile-time constants.
		/// </summary>
		public const string Champ_ReferenceContrat = "ContratComplementaire_ReferenceContrat";

		public const string Champ_CodeOrganisme = "ContratComplementaire_CodeOrganisme";

		public const string Champ_CodeDelegataireGestion = "ContratComplementaire_CodeDelegataireGestion";

		public const string Champ_CodeOption = "ContratComplementaire_CodeOption";

		public const string Champ_CodePopulation = "ContratComplementaire_CodePopulation";

		public const string Champ_CodeAgircArrco = "ContratComplementaire_CodeAgircArrco";

		public const string Champ_CodeRetraiteComplementaire = "ContratComplementaire_CodeRetraiteComplementaire";

		public const string Champ_RetraiteComplementaireReferenceAdhesionEmployeur = "ContratComplementaire_RetraiteComplementaireReferenceAdhesionEmployeur";

		/// <summary>
		/// Only the string value matters for dispatch, so these names with other prefixes are
		/// handled the same way as the ContratComplementaire_ ones.
		/// </summary>
		public const string Champ_DateAffiliationPrevoyance = "SalarieContratAffiliationPrevoyance_Date";

		public const string Champ_NbEnfants = "SalarieContratAffiliationPrevoyance_NbEnfants";

		public const string Champ_NombreAdultesAyantsDroit = "SalarieContratAffiliationPrevoyance_NombreAdultesAyantsDroit";

		public const string Champ_NombreAyantsDroit = "SalarieContratOrganismePeriode_NombreAyantsDroit";

		public const string Champ_NombreAutresAyantsDroit = "SalarieContratOrganismePeriode_NombreAutresAyantsDroit";

		public const string Champ_NombreEnfantsAyantsDroit = "SalarieContratOrganismePeriode_NombreEnfantsAyantsDroit";

		public const string Champ_AdhesionReferenceContrat = "ContratComplementaire_AdhesionReferenceContrat";

		public const string Champ_AdhesionCodeOrganisme = "ContratComplementaire_AdhesionCodeOrganisme";

		public const string Champ_AdhesionCodeDelegataireGestion = "ContratComplementaire_AdhesionCodeDelegataireGestion";

		public const string Champ_AdhesionPersonnelCouvert = "ContratComplementaire_AdhesionPersonnelCouvert";

		public const string Champ_AdhesionIdTechnique = "ContratComplementaire_AdhesionIdTechnique";

		public const string Champ_AffiliationIdTechnique = "ContratComplementaire_AffiliationIdTechnique";

		/// <summary>
		/// These two codes are the same values as the literals "28" and "29" tested in
		/// GetAffiliationIdTechniqueBaseAssujetie, so changing one without the other makes them
		/// disagree.
		/// </summary>
		private const string NatureIRCANTECCotise = "28";

		private const string NatureIRCANTECNonCotise = "29";

		/// <summary>
		/// Each of these holds several two-digit codes joined by commas in one string, not a single
		/// code.
		/// </summary>
		private const string NatureAGIRCARCCO = "02,03,11,22,23,24,25,43,45";

		private const string NaturePOLEEMPLOI = "03,07";

		private const string NatureMSA = "02,03,04,05,07,11,12,13,14,15,16,17,18,22,23,24,25,31,33,37,38,43,44,45,54,57";

		private const string NatureURSSAF = "02,03,04,05,07,08,09,11,12,13,14,15,16,17,18,22,23,24,25,37,43,44,45,54,57";

		private const string NatureCNRACL = "02,03,04,48,11";

		private const string NatureRAFP = "49";

		private const string NatureCCP = "02,03,11,20,21,34,35,36,39,40,55";

		/// <summary>
		/// Belongs with the other Champ_ names despite its position; it is dispatched by the last
		/// case of GetFromPaie.
		/// </summary>
		public const string Champ_AffiliationIdTechniqueBaseAssujetie = "ContratComplementaire_AffiliationIdTechniqueBaseAssujetie";

		public DSNRubriqueDonneeContratComplementaire(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DSNRubriqueCached rubriqueCached, UbiDate _periodeRegularisation, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
			: base(parent, rubriqueCahierTechnique, rubriqueCached, _periodeRegularisation, rubriquesPeriodesRegularisation)
		{
			// A rubric number with no entry in the correspondence table leaves the field null, and
			// GetFromPaie tests for that null.
			DsnPaie.CorrespondancesContratComplementaireDSNPaie.TryGetValue(base.Numero, out _nomDonneePaie);
		}

		/// <summary>
		/// Prefers the current external contract, resolving its reference at FinPeriode against the
		/// employee's position history, and falls back to the reference string held directly on
		/// DsnPaie when no external contract is current.
		/// </summary>
		private string GetReferenceContrat()
		{
			IContratExterne salarieContratComplementaireEnCours = DsnPaie.SalarieContratComplementaireEnCours;
			if (salarieContratComplementaireEnCours != null)
			{
				return DSNPaieHelper.GetContratReference(salarieContratComplementaireEnCours, FinPeriode, DsnPaie.HistoriquesSalariePosteEnCours);
			}
			return DsnPaie.ReferenceContratSalarieContratComplementaireEnCours;
		}

		/// <summary>
		/// Three-step fallback: the external contract resolved at FinPeriode, then the current
		/// caisse's CodeDestinataire, then the code stored on DsnPaie. For example, with no
		/// external contract but a current caisse, the caisse code is returned even if DsnPaie also
		/// holds a code.
		/// </summary>
		private string _getCodeOrganisme()
		{
			IContratExterne salarieContratComplementaireEnCours = DsnPaie.SalarieContratComplementaireEnCours;
			if (salarieContratComplementaireEnCours != null)
			{
				return DSNPaieHelper.GetContratCodeOrganisme(salarieContratComplementaireEnCours, FinPeriode, DsnPaie.HistoriquesSalariePosteEnCours);
			}
			ICaisseExterne salarieCaisseContratComplementaireEnCours = DsnPaie.SalarieCaisseContratComplementaireEnCours;
			if (salarieCaisseContratComplementaireEnCours != null)
			{
				return salarieCaisseContratComplementaireEnCours.CodeDestinataire;
			}
			return DsnPaie.CodeOrganismeSalarieContratComplementaireEnCours;
		}

		/// <summary>
		/// Same fallback chain as the organisation code, applied to the management delegate code.
		/// </summary>
		private string _getCodeDelegataireGestion()
		{
			IContratExterne salarieContratComplementaireEnCours = DsnPaie.SalarieContratComplementaireEnCours;
			if (salarieContratComplementaireEnCours != null)
			{
				return DSNPaieHelper.GetContratCodeDelegataireGestion(salarieContratComplementaireEnCours, FinPeriode, DsnPaie.HistoriquesSalariePosteEnCours);
			}
			ICaisseExterne salarieCaisseContratComplementaireEnCours = DsnPaie.SalarieCaisseContratComplementaireEnCours;
			if (salarieCaisseContratComplementaireEnCours != null)
			{
				return salarieCaisseContratComplementaireEnCours.CodeDelegataireGestion;
			}
			return DsnPaie.CodeDelegataireGestionSalarieContratComplementaireEnCours;
		}

		/// <summary>
		/// Unlike the reference and organisation code, the option code has no fallback: without a
		/// current external contract the rubric is empty.
		/// </summary>
		private string GetCodeOption()
		{
			IContratExterne salarieContratComplementaireEnCours = DsnPaie.SalarieContratComplementaireEnCours;
			if (salarieContratComplementaireEnCours != null)
			{
				return DSNPaieHelper.GetContratCodeOption(salarieContratComplementaireEnCours, FinPeriode, DsnPaie.HistoriquesSalariePosteEnCours);
			}
			return null;
		}

		/// <summary>
		/// Null when no external contract is current; there is no fallback to values stored on
		/// DsnPaie.
		/// </summary>
		private string GetCodePopulation()
		{
			IContratExterne salarieContratComplementaireEnCours = DsnPaie.SalarieContratComplementaireEnCours;
			if (salarieContratComplementaireEnCours != null)
			{
				return DSNPaieHelper.GetContratCodePopulation(salarieContratComplementaireEnCours, FinPeriode, DsnPaie.HistoriquesSalariePosteEnCours);
			}
			return null;
		}

		/// <summary>
		/// Uses the current retirement contract rather than the complementary contract read by the
		/// other getters, evaluated at FinPeriode.
		/// </summary>
		private string _getCodeAgircArrco()
		{
			return GetCodeRetraiteComplementaireAtDate(DsnPaie, DsnPaie.SalarieContratRetraiteComplementaireEnCours, FinPeriode);
		}

		/// <summary>
		/// Internal and static so other code can ask for the code with any DSNPaie, contract and
		/// date. A null contract gives null. An attached external contract gives its
		/// CodeDestinataire at dateReference. Otherwise the CodeContrat stored on the caisse
		/// contract is returned.
		/// </summary>
		internal static string GetCodeRetraiteComplementaireAtDate(DSNPaie dsnPaie, DSNPeriodeContrat.DSNContratCaisseRetraiteComplementaire contratCaisseRetraiteComplementaire, UbiDate dateReference)
		{
			string result = null;
			if (contratCaisseRetraiteComplementaire != null)
			{
				IContratExterne contratExterne = contratCaisseRetraiteComplementaire.ContratExterne;
				if (contratExterne != null)
				{
					result = (string)contratExterne.GetInfoContrat(CstContratExterne.CodeDestinataire, dateReference, dsnPaie.HistoriquesSalariePosteEnCours, true);
				}
				else
				{
					result = contratCaisseRetraiteComplementaire.CodeContrat;
				}
			}
			return result;
		}

		private string _getCodeRetraiteComplementaire()
		{
			// Read as is from DsnPaie, with no date applied and no fallback.
			return DsnPaie.CodeInstitutionRetraiteComplementaireEnCours;
		}

		/// <summary>
		/// Only an Ircantec caisse with an external contract yields a value: its NumeroRattachement
		/// at FinPeriode. Every other organisation type, or a missing caisse or contract, gives
		/// null.
		/// </summary>
		private string _getRetraiteComplementaireReferenceAdhesionEmployeur()
		{
			DSNPeriodeContrat.DSNContratCaisseRetraiteComplementaire sALarieContratRetraiteComplementaireEnCours = DsnPaie.SalarieContratRetraiteComplementaireEnCours;
			if (sALarieContratRetraiteComplementaireEnCours != null && sALarieContratRetraiteComplementaireEnCours.CaisseExterne != null && sALarieContratRetraiteComplementaireEnCours.CaisseExterne.TypeOrganisme == TypeOrganismeEnum.Ircantec)
			{
				IContratExterne contratExterne = sALarieContratRetraiteComplementaireEnCours.ContratExterne;
				if (contratExterne != null)
				{
					return (string)contratExterne.GetInfoContrat(CstContratExterne.NumeroRattachement, FinPeriode, DsnPaie.HistoriquesSalariePosteEnCours, true);
				}
			}
			return null;
		}

		private string _getDateAffiliationPrevoyance()
		{
			IContratExterne salarieContratComplementaireEnCours = DsnPaie.SalarieContratComplementaireEnCours;
			if (salarieContratComplementaireEnCours != null)
			{
				// Only events whose code is "01" are considered.
				string selectCriteria = CstDonneeExterne.ScriptEgalCode("01");
				// The loop returns on the first event dated on or before FinPeriode, so the order
				// from SortedBy decides which date wins. Later events are skipped. Null results
				// when none qualifies or no contract is current.
				foreach (IContratExterneEvenement item in salarieContratComplementaireEnCours.ContratExterneEvenements.SuchThat(selectCriteria).SortedBy("-" + CstContratExterneEvenement.Date))
				{
					if (item.Date <= FinPeriode)
					{
						return DADSUDateHelper.NullableDateTimeToString(UbiDate.ToNullableDateTime(item.Date));
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Needs both a current complementary contract and an employee. The child count comes from
		/// the payroll value at FinPeriode, with the employee's own NbEnfantsACharge passed as the
		/// last argument.
		/// </summary>
		private string _getNbEnfants()
		{
			IContratExterne salarieContratComplementaireEnCours = DsnPaie.SalarieContratComplementaireEnCours;
			if (salarieContratComplementaireEnCours != null)
			{
				ISalarie salarie = DsnPaie.GetSalarie();
				if (salarie != null)
				{
					int nbEnfants = (int)GetFromPaieAtDate_Salarie(salarie, CstSalarie.NbEnfantsACharge, FinPeriode, salarie.NbEnfantsACharge);
					return IntToString(nbEnfants);
				}
			}
			return null;
		}

		/// <summary>
		/// Reads an integer from the contract at FinPeriode. The "as int?" cast turns any
		/// non-integer or missing value into null, so NullableIntToString receives null instead of
		/// the call throwing. The next three getters follow the same pattern with other keys.
		/// </summary>
		private string _getNombreAdultesAyantsDroit(IPaieTransactable objetPaie)
		{
			IContratExterne salarieContratComplementaireEnCours = DsnPaie.SalarieContratComplementaireEnCours;
			if (salarieContratComplementaireEnCours != null)
			{
				return NullableIntToString(salarieContratComplementaireEnCours.GetInfoContrat(CstContratExterneValeurs.NbAdultesAyantsDroit, FinPeriode, DsnPaie.HistoriquesSalariePosteEnCours, true) as int?);
			}
			return null;
		}

		private string GetNombreAyantsDroit(IPaieTransactable objetPaie)
		{
			IContratExterne salarieContratComplementaireEnCours = DsnPaie.SalarieContratComplementaireEnCours;
			if (salarieContratComplementaireEnCours != null)
			{
				// Uses the NbAyantsDroitPaie key, which is distinct from the adult, other and
				// child counts read by the neighbouring getters.
				return NullableIntToString(salarieContratComplementaireEnCours.GetInfoContrat(CstContratExterneValeurs.NbAyantsDroitPaie, FinPeriode, DsnPaie.HistoriquesSalariePosteEnCours, true) as int?);
			}
			return null;
		}

		private string _getNombreAutresAyantsDroit(IPaieTransactable objetPaie)
		{
			IContratExterne salarieContratComplementaireEnCours = DsnPaie.SalarieContratComplementaireEnCours;
			if (salarieContratComplementaireEnCours != null)
			{
				return NullableIntToString(salarieContratComplementaireEnCours.GetInfoContrat(CstContratExterneValeurs.NbAutresAyantsDroit, FinPeriode, DsnPaie.HistoriquesSalariePosteEnCours, true) as int?);
			}
			return null;
		}

		private string _getNombreEnfantsAyantsDroit(IPaieTransactable objetPaie)
		{
			IContratExterne salarieContratComplementaireEnCours = DsnPaie.SalarieContratComplementaireEnCours;
			if (salarieContratComplementaireEnCours != null)
			{
				return NullableIntToString(salarieContratComplementaireEnCours.GetInfoContrat(CstContratExterneValeurs.NbEnfantsAyantsDroit, FinPeriode, DsnPaie.HistoriquesSalariePosteEnCours, true) as int?);
			}
			return null;
		}

		/// <summary>
		/// The adhesion getters read the InfosOps for the current OPS from DsnPaie rather than from
		/// the contract; each returns null when DsnPaie has no current InfosOps.
		/// </summary>
		private string GetAdhesionReferenceContrat(IPaieTransactable objetPaie)
		{
			InfosOps infosOpsEnCours = DsnPaie.GetInfosOpsEnCours();
			if (infosOpsEnCours != null)
			{
				return infosOpsEnCours.ReferenceContrat;
			}
			return null;
		}

		private string GetAdhesionCodeOrganisme(IPaieTransactable objetPaie)
		{
			InfosOps infosOpsEnCours = DsnPaie.GetInfosOpsEnCours();
			if (infosOpsEnCours != null)
			{
				// The organisation code here is the OPS identifier IdOps, not a contract or caisse
				// code.
				return infosOpsEnCours.IdOps;
			}
			return null;
		}

		private string GetAdhesionCodeDelegataireGestion(IPaieTransactable objetPaie)
		{
			InfosOps infosOpsEnCours = DsnPaie.GetInfosOpsEnCours();
			if (infosOpsEnCours != null)
			{
				return infosOpsEnCours.CodeDelegataireGestion;
			}
			return null;
		}

		/// <summary>
		/// Maps the PersonnelCouvert flag to a code: true gives "01", false gives "02".
		/// </summary>
		private string GetAdhesionPersonnelCouvert(IPaieTransactable objetPaie)
		{
			InfosOps infosOpsEnCours = DsnPaie.GetInfosOpsEnCours();
			if (infosOpsEnCours != null)
			{
				if (!infosOpsEnCours.PersonnelCouvert)
				{
					return "02";
				}
				return "01";
			}
			return null;
		}

		private string GetAdhesionIdTechnique(IPaieTransactable objetPaie)
		{
			InfosOps infosOpsEnCours = DsnPaie.GetInfosOpsEnCours();
			if (infosOpsEnCours != null)
			{
				// The technical id is converted with ToString, so no null check applies to it once
				// InfosOps exists.
				return infosOpsEnCours.IdTechniqueAdhesion.ToString();
			}
			return null;
		}

		private string GetAffiliationIdTechnique(IPaieTransactable objetPaie)
		{
			// HasValue is tested so that a missing id yields null instead of the empty string that
			// ToString gives for a nullable without value.
			int? affiliationIdTechniqueSalarieContratComplementaireEnCours = DsnPaie.AffiliationIdTechniqueSalarieContratComplementaireEnCours;
			if (affiliationIdTechniqueSalarieContratComplementaireEnCours.HasValue)
			{
				return affiliationIdTechniqueSalarieContratComplementaireEnCours.ToString();
			}
			return null;
		}

		private string GetAffiliationIdTechniqueBaseAssujetie(IPaieTransactable objetPaie)
		{
			// Same value as GetAffiliationIdTechnique, but suppressed when the parent group's
			// nature code is "28" or "29". For example, parent nature "28" gives null even with an
			// id present, while "02" returns the id.
			if (base.Parent.CodeNature != "28" && base.Parent.CodeNature != "29")
			{
				int? affiliationIdTechniqueSalarieContratComplementaireEnCours = DsnPaie.AffiliationIdTechniqueSalarieContratComplementaireEnCours;
				if (affiliationIdTechniqueSalarieContratComplementaireEnCours.HasValue)
				{
					return affiliationIdTechniqueSalarieContratComplementaireEnCours.ToString();
				}
			}
			return null;
		}

		/// <summary>
		/// Two rubric numbers get a contract label built from the parent group's CleComplementaire;
		/// the null-conditional passes null when there is no parent. Every other number uses the
		/// base label.
		/// </summary>
		public override string GetTexteAssocie()
		{
			if (base.Numero == "S21.G00.15.001")
			{
				return DSNGroupeCle.GetIntituleContratFromCleAdhesionPrevoyance(base.Parent?.CleComplementaire);
			}
			if (base.Numero == "S21.G00.70.003")
			{
				return DSNGroupeCle.GetIntituleContratFromCleContratComplementaire(base.Parent?.CleComplementaire);
			}
			return base.GetTexteAssocie();
		}

		protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
		{
			if (_nomDonneePaie == null)
			{
				return base.GetFromPaie(objetPaie, out valeurFinale);
			}
			// Every mapped field reports valeurFinale as false; only unmapped rubrics take
			// whatever the base class sets.
			valeurFinale = false;
			switch (_nomDonneePaie)
			{
			case Champ_ReferenceContrat:
				return GetReferenceContrat();
			case Champ_CodeOrganisme:
				return _getCodeOrganisme();
			case Champ_CodeDelegataireGestion:
				return _getCodeDelegataireGestion();
			case Champ_CodeOption:
				return GetCodeOption();
			case Champ_CodePopulation:
				return GetCodePopulation();
			case Champ_CodeAgircArrco:
				return _getCodeAgircArrco();
			case Champ_CodeRetraiteComplementaire:
				return _getCodeRetraiteComplementaire();
			case Champ_RetraiteComplementaireReferenceAdhesionEmployeur:
				return _getRetraiteComplementaireReferenceAdhesionEmployeur();
			case Champ_DateAffiliationPrevoyance:
				return _getDateAffiliationPrevoyance();
			case Champ_NbEnfants:
				return _getNbEnfants();
			case Champ_NombreAdultesAyantsDroit:
				return _getNombreAdultesAyantsDroit(objetPaie);
			case Champ_NombreAyantsDroit:
				return GetNombreAyantsDroit(objetPaie);
			case Champ_NombreAutresAyantsDroit:
				return _getNombreAutresAyantsDroit(objetPaie);
			case Champ_NombreEnfantsAyantsDroit:
				return _getNombreEnfantsAyantsDroit(objetPaie);
			case Champ_AdhesionReferenceContrat:
				return GetAdhesionReferenceContrat(objetPaie);
			case Champ_AdhesionCodeOrganisme:
				return GetAdhesionCodeOrganisme(objetPaie);
			case Champ_AdhesionCodeDelegataireGestion:
				return GetAdhesionCodeDelegataireGestion(objetPaie);
			case Champ_AdhesionPersonnelCouvert:
				return GetAdhesionPersonnelCouvert(objetPaie);
			case Champ_AdhesionIdTechnique:
				return GetAdhesionIdTechnique(objetPaie);
			case Champ_AffiliationIdTechnique:
				return GetAffiliationIdTechnique(objetPaie);
			case Champ_AffiliationIdTechniqueBaseAssujetie:
				return GetAffiliationIdTechniqueBaseAssujetie(objetPaie);
			// A table entry naming a field with no case here produces null, not the base class
			// value.
			default:
				return null;
			}
		}
	}
}
