/*
 * Classifies declaration organisations by their TypeOrganismeEnum value and groups each
 * establishment's external funds and contracts into InfosOps entries, one per recipient. It also
 * resolves the identifiers and contract attributes those entries need at a reference date, each
 * with ordered fallbacks. GetEtablissementInfosOps drives the grouping: it lists the active DSN
 * contracts and hands each fund/contract pair to UpdateListeInfosOps, which picks a key with
 * GetIdOps or with the contract attributes and then finds or adds the matching entry. Callers then
 * use GetCodeCaisseContratPourSalarie, GetCodeCaisseContratPourEtablissement and
 * GetInfosCaisseDGFIP to pick a fund/contract pair out of an entry. The file also filters Urssaf
 * contributions that carry a CTP code and produces a warning when an event declaration lacks
 * enough monthly history.
 */
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using System;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Security.Model;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
	public static partial class DSNPaieHelper
	{
		/// <summary>
		/// Maps each complementary-retirement institution code to the first contract, in list
		/// order, that yields it; later contracts yielding the same code are ignored. Example:
		/// contract A yields {"X","Y"} and B yields {"Y","Z"}, giving X→A, Y→A and Z→B. An empty
		/// input list gives an empty dictionary.
		/// </summary>
		internal static Dictionary<string, DSNPeriodeContrat.DSNContratCaisseRetraiteComplementaire> GetCodesInstitutionRetraiteComplementaire(
			DSNPaie dsnPaie,
			List<DSNPeriodeContrat.DSNContratCaisseRetraiteComplementaire> contratsRetraiteComplementaire,
			UbiDate dateDemandee)
		{
			// The capacity is only a hint, since one contract can yield several codes or none.
			Dictionary<string, DSNPeriodeContrat.DSNContratCaisseRetraiteComplementaire> contratsParCode = new Dictionary<string, DSNPeriodeContrat.DSNContratCaisseRetraiteComplementaire>(contratsRetraiteComplementaire.Count);
			foreach (DSNPeriodeContrat.DSNContratCaisseRetraiteComplementaire contrat in contratsRetraiteComplementaire)
			{
				foreach (string codeInstitution in GetCodesInstitutionRetraiteComplementairePourContrat(dsnPaie, contrat, dateDemandee))
				{
					// Keeping the first contract for a code makes the result depend on the order
					// of the input list.
					if (!contratsParCode.ContainsKey(codeInstitution))
					{
						contratsParCode.Add(codeInstitution, contrat);
					}
				}
			}
			// The flags are computed over the retained contracts only, so a contract whose codes
			// were all claimed by earlier contracts does not count here.
			bool ircantecPresent = false;
			bool cnraclPresent = false;
			foreach (DSNPeriodeContrat.DSNContratCaisseRetraiteComplementaire contratRetenu in contratsParCode.Values)
			{
				if (contratRetenu != null && contratRetenu.CaisseExterne != null)
				{
					if (contratRetenu.CaisseExterne.TypeOrganisme == TypeOrganismeEnum.Ircantec)
					{
						ircantecPresent = true;
					}
					if (contratRetenu.CaisseExterne.TypeOrganisme == TypeOrganismeEnum.Cnracl)
					{
						cnraclPresent = true;
					}
				}
			}
			// Both an Ircantec fund and a Cnracl fund must be among the retained contracts; only
			// the "90000" entry is removed, and every other code stays.
			if (cnraclPresent && ircantecPresent && contratsParCode.ContainsKey("90000"))
			{
				contratsParCode.Remove("90000");
			}
			return contratsParCode;
		}

		/// <summary>
		/// Lists the institution codes for one contract at the given date. A fund typed as
		/// complementary retirement is resolved through the DADSU helper, which also receives the
		/// statut-catégoriel lookup as a delegate. In every other case, whether or not the contract
		/// has a fund, the single code at that date is returned if it is non-empty. The result is
		/// an empty list when there is no code.
		/// </summary>
		private static List<string> GetCodesInstitutionRetraiteComplementairePourContrat(DSNPaie dsnPaie, DSNPeriodeContrat.DSNContratCaisseRetraiteComplementaire contrat, UbiDate dateDemandee)
		{
			List<string> result = new List<string>();
			// The code is read once up front because all three branches need it.
			string codeRetraiteComplementaireAtDate = DSNRubriqueDonneeContratComplementaire.GetCodeRetraiteComplementaireAtDate(dsnPaie, contrat, dateDemandee);
			if (contrat.CaisseExterne != null)
			{
				if (EstCaisseRetraiteComplementaire(contrat.CaisseExterne.TypeOrganisme))
				{
					// This replaces the empty list created above with the list the helper returns.
					result = DADSUPaieHelper.GetCodesInstitutionRetraiteComplementairePourCodeAgircArrco(dsnPaie, codeRetraiteComplementaireAtDate, contrat.CaisseExterne.TypeOrganisme, dateDemandee, DSNRubriqueDonneeContratTravail.GetStatutCategorielAAAtDate);
				}
				else if (!string.IsNullOrEmpty(codeRetraiteComplementaireAtDate))
				{
					result.Add(codeRetraiteComplementaireAtDate);
				}
			}
			else if (!string.IsNullOrEmpty(codeRetraiteComplementaireAtDate))
			{
				result.Add(codeRetraiteComplementaireAtDate);
			}
			return result;
		}

		/// <summary>
		/// True for Agirc and Arrco (through EstOrganismeRetraite) and for Ircantec, CRPCEN,
		/// CRPNPAC, CAMIEG, CNIEG and Cnracl. It is false for null and for every other type,
		/// because each nested test checks HasValue as well as the value.
		/// </summary>
		public static bool EstCaisseRetraiteComplementaire(TypeOrganismeEnum? organisme)
		{
			if (!EstOrganismeRetraite(organisme))
			{
				TypeOrganismeEnum? typeOrganismeEnum = organisme;
				TypeOrganismeEnum typeOrganismeEnum2 = TypeOrganismeEnum.Ircantec;
				if (!(typeOrganismeEnum.GetValueOrDefault() == typeOrganismeEnum2 && typeOrganismeEnum.HasValue))
				{
					typeOrganismeEnum = organisme;
					typeOrganismeEnum2 = TypeOrganismeEnum.CRPCEN;
					if (!(typeOrganismeEnum.GetValueOrDefault() == typeOrganismeEnum2 && typeOrganismeEnum.HasValue))
					{
						typeOrganismeEnum = organisme;
						typeOrganismeEnum2 = TypeOrganismeEnum.CRPNPAC;
						if (!(typeOrganismeEnum.GetValueOrDefault() == typeOrganismeEnum2 && typeOrganismeEnum.HasValue))
						{
							typeOrganismeEnum = organisme;
							typeOrganismeEnum2 = TypeOrganismeEnum.CAMIEG;
							if (!(typeOrganismeEnum.GetValueOrDefault() == typeOrganismeEnum2 && typeOrganismeEnum.HasValue))
							{
								typeOrganismeEnum = organisme;
								typeOrganismeEnum2 = TypeOrganismeEnum.CNIEG;
								if (!(typeOrganismeEnum.GetValueOrDefault() == typeOrganismeEnum2 && typeOrganismeEnum.HasValue))
								{
									typeOrganismeEnum = organisme;
									typeOrganismeEnum2 = TypeOrganismeEnum.Cnracl;
									return typeOrganismeEnum.GetValueOrDefault() == typeOrganismeEnum2 && typeOrganismeEnum.HasValue;
								}
							}
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Takes the first InfosOps of DGFIP type and its first fund. It picks a contract id for
		/// the declaring establishment, then fetches the establishment contract for that fund
		/// instance and id. It returns true only when all three outputs are found. On a false
		/// return, any outputs assigned before the failing step keep their values; for example,
		/// infoOps can be set while caisse is null.
		/// </summary>
		public static bool GetInfosCaisseDGFIP(DSNPaie dsnPaie, List<InfosOps> infosOps, out InfosOps infoOps, out ICaisseExterne caisse, out IEtablissementContratExterne contrat)
		{
			TypeOrganismeEnum typeOrganisme = TypeOrganismeEnum.DGFIP;
			// The outputs are cleared first so that each early return leaves the not-yet-resolved
			// outputs null.
			infoOps = null;
			caisse = null;
			contrat = null;
			if (infosOps == null)
			{
				return false;
			}
			// Find returns the first entry with the DGFIP type, or null if there is none.
			infoOps = infosOps.Find((InfosOps i) => i.TypeOrganisme == typeOrganisme);
			if (infoOps == null)
			{
				return false;
			}
			caisse = infoOps.PremiereCaisse;
			if (caisse == null)
			{
				return false;
			}
			Tuple<string, string> codeCaisseContratPourEtablissement = GetCodeCaisseContratPourEtablissement(infoOps, dsnPaie.GetEtablissement());
			// Item2 holds the contract id chosen for the establishment; Item1, the fund code, is
			// not used here.
			string idContrat = codeCaisseContratPourEtablissement?.Item2;
			contrat = dsnPaie.GetEtablissement().GetFromEtablissementContratsExternes(caisse.InstanceId, idContrat);
			if (contrat == null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only Assedic gets a replacement label; null and every other type return the caller's
		/// default.
		/// </summary>
		public static string GetLibelleTypeOrganisme(TypeOrganismeEnum? typeOrganisme, string libelleTypeOrganismeDefaut)
		{
			if (typeOrganisme.HasValue && typeOrganisme == TypeOrganismeEnum.Assedic)
			{
				return "France TRAVAIL";
			}
			return libelleTypeOrganismeDefaut;
		}

		/// <summary>
		/// True only for Agirc or Arrco; null gives false.
		/// </summary>
		public static bool EstOrganismeRetraite(TypeOrganismeEnum? organisme)
		{
			TypeOrganismeEnum? typeOrganismeEnum = organisme;
			TypeOrganismeEnum typeOrganismeEnum2 = TypeOrganismeEnum.Agirc;
			if (!(typeOrganismeEnum.GetValueOrDefault() == typeOrganismeEnum2 && typeOrganismeEnum.HasValue))
			{
				typeOrganismeEnum = organisme;
				typeOrganismeEnum2 = TypeOrganismeEnum.Arrco;
				return typeOrganismeEnum.GetValueOrDefault() == typeOrganismeEnum2 && typeOrganismeEnum.HasValue;
			}
			return true;
		}

		/// <summary>
		/// True only for Urssaf or MSA; null gives false.
		/// </summary>
		public static bool EstOrganismeSecu(TypeOrganismeEnum? organisme)
		{
			TypeOrganismeEnum? typeOrganismeEnum = organisme;
			TypeOrganismeEnum typeOrganismeEnum2 = TypeOrganismeEnum.Urssaf;
			if (!(typeOrganismeEnum.GetValueOrDefault() == typeOrganismeEnum2 && typeOrganismeEnum.HasValue))
			{
				typeOrganismeEnum = organisme;
				typeOrganismeEnum2 = TypeOrganismeEnum.MSA;
				return typeOrganismeEnum.GetValueOrDefault() == typeOrganismeEnum2 && typeOrganismeEnum.HasValue;
			}
			return true;
		}

		/// <summary>
		/// A string that Enum.TryParse cannot read, including null, gives false without throwing; a
		/// parsed value is then tested by the nullable overload.
		/// </summary>
		public static bool EstOrganismeOC(string organisme)
		{
			return Enum.TryParse<TypeOrganismeEnum>(organisme, out var parsedValue) && EstOrganismeOC(parsedValue);
		}

		/// <summary>
		/// True only for Mutuelle, Prevoyance or Assurance. This set drives the separate grouping
		/// key in UpdateListeInfosOps and the family label in GetFamilleOrganisme.
		/// </summary>
		public static bool EstOrganismeOC(TypeOrganismeEnum? organisme)
		{
			TypeOrganismeEnum? typeOrganismeEnum = organisme;
			TypeOrganismeEnum typeOrganismeEnum2 = TypeOrganismeEnum.Mutuelle;
			if (!(typeOrganismeEnum.GetValueOrDefault() == typeOrganismeEnum2 && typeOrganismeEnum.HasValue))
			{
				typeOrganismeEnum = organisme;
				typeOrganismeEnum2 = TypeOrganismeEnum.Prevoyance;
				if (!(typeOrganismeEnum.GetValueOrDefault() == typeOrganismeEnum2 && typeOrganismeEnum.HasValue))
				{
					typeOrganismeEnum = organisme;
					typeOrganismeEnum2 = TypeOrganismeEnum.Assurance;
					return typeOrganismeEnum.GetValueOrDefault() == typeOrganismeEnum2 && typeOrganismeEnum.HasValue;
				}
			}
			return true;
		}

		/// <summary>
		/// True only for Cnracl or Ircantec; null gives false.
		/// </summary>
		public static bool EstRetraiteFonctionnaire(TypeOrganismeEnum? organisme)
		{
			TypeOrganismeEnum? typeOrganismeEnum = organisme;
			TypeOrganismeEnum typeOrganismeEnum2 = TypeOrganismeEnum.Cnracl;
			if (!(typeOrganismeEnum.GetValueOrDefault() == typeOrganismeEnum2 && typeOrganismeEnum.HasValue))
			{
				typeOrganismeEnum = organisme;
				typeOrganismeEnum2 = TypeOrganismeEnum.Ircantec;
				return typeOrganismeEnum.GetValueOrDefault() == typeOrganismeEnum2 && typeOrganismeEnum.HasValue;
			}
			return true;
		}

		/// <summary>
		/// True only for MSA; null gives false.
		/// </summary>
		public static bool EstOrganismeMSA(TypeOrganismeEnum? organisme)
		{
			TypeOrganismeEnum? typeOrganismeEnum = organisme;
			TypeOrganismeEnum typeOrganismeEnum2 = TypeOrganismeEnum.MSA;
			return typeOrganismeEnum.GetValueOrDefault() == typeOrganismeEnum2 && typeOrganismeEnum.HasValue;
		}

		/// <summary>
		/// The order of the tests matters. DGFIP, CAMIEG and CNIEG return their own names even
		/// under the agricultural regime. Next, the agricultural regime turns every type that is
		/// not Mutuelle, Prevoyance or Assurance, including null, into "MSA". Agirc and Arrco then
		/// share one label, and any other type returns its enum name, or null for null. Example:
		/// Urssaf under Agricole gives "MSA", while Mutuelle under Agricole gives "Mutuelle".
		/// </summary>
		public static string GetFamilleOrganisme(TypeOrganismeEnum? organisme, RegimeDeclarationDSN regime)
		{
			if (organisme.HasValue && (organisme == TypeOrganismeEnum.DGFIP || organisme == TypeOrganismeEnum.CAMIEG || organisme == TypeOrganismeEnum.CNIEG))
			{
				return organisme.Value.ToString();
			}
			if (regime == RegimeDeclarationDSN.Agricole && !EstOrganismeOC(organisme))
			{
				return "MSA";
			}
			if (EstOrganismeRetraite(organisme))
			{
				return "Agirc/Arrco";
			}
			return organisme?.ToString();
		}

		/// <summary>
		/// The order of the establishment's contracts decides the order in which pairs are added to
		/// each InfosOps entry.
		/// </summary>
		public static List<InfosOps> GetEtablissementInfosOps(IEtablissement etablissement, UbiDate dateReference, VersionDSN versionDsn, RegimeDeclarationDSN regime)
		{
			List<InfosOps> listeInfosOps = new List<InfosOps>();
			IPaieMainManager mainManager = etablissement.MainManager;
			foreach (IEtablissementContratExterne etablissementContrat in PaieQueriesHelper.GetEtablissementContrats(etablissement, TypeDeclarationEnum.DSN, versionDsn, mainManager))
			{
				// Deactivated establishment contracts never reach the list.
				if (!etablissementContrat.Desactive)
				{
					ICaisseExterne salarieCaisseExterne = PaieQueriesHelper.GetSalarieCaisseExterne(etablissementContrat, mainManager);
					UpdateListeInfosOps(listeInfosOps, salarieCaisseExterne, etablissementContrat, dateReference, versionDsn, regime);
				}
			}
			return listeInfosOps;
		}

		/// <summary>
		/// Lists the types that use the CIBTP-code or SIRET identifier path in GetIdOps even
		/// outside the general regime.
		/// </summary>
		private static bool _typeOrganismeAvecIdOpsSiret(TypeOrganismeEnum typeOrganisme)
		{
			switch (typeOrganisme)
			{
			case TypeOrganismeEnum.CAMIEG:
			case TypeOrganismeEnum.CNIEG:
			case TypeOrganismeEnum.CRPCEN:
			case TypeOrganismeEnum.Ircantec:
				return true;
			default:
				return false;
			}
		}

		/// <summary>
		/// DGFIP is identified by its enum name. Under the general regime, or for a type listed in
		/// _typeOrganismeAvecIdOpsSiret, the identifier is the first non-empty value among the
		/// contract's CIBTP code at the date, the fund's CIBTP code, the contract SIRET and the
		/// fund SIRET. Under any other regime, other types use the contract's MSA code. Example: a
		/// CNIEG fund under the agricultural regime still takes the CIBTP/SIRET path.
		/// </summary>
		public static string GetIdOps(ICaisseExterne caisse, IEtablissementContratExterne contrat, UbiDate dateReference, RegimeDeclarationDSN regime)
		{
			if (caisse.TypeOrganisme == TypeOrganismeEnum.DGFIP)
			{
				return TypeOrganismeEnum.DGFIP.ToString();
			}
			if (regime == RegimeDeclarationDSN.Generale || _typeOrganismeAvecIdOpsSiret(caisse.TypeOrganisme))
			{
				string idOps = GetContratCodeCaisseCIBTP(contrat, dateReference, null);
				if (string.IsNullOrEmpty(idOps))
				{
					idOps = caisse.CodeCaisseCIBTP;
				}
				if (!string.IsNullOrEmpty(idOps))
				{
					return idOps;
				}
				idOps = contrat.Siret;
				if (string.IsNullOrEmpty(idOps))
				{
					idOps = caisse.Siret;
				}
				// This can be null or empty when none of the four sources has a value.
				return idOps;
			}
			return GetContratCodeCaisseMSA(contrat, dateReference, null);
		}

		/// <summary>
		/// The agricultural regime prefers the contract's MSA code and falls back to the
		/// delegated-management code when that code is empty. Other regimes use the
		/// delegated-management code directly, so the result can be null.
		/// </summary>
		public static string GetCodeDelegataireGestion(RegimeDeclarationDSN regime, IEtablissementContratExterne contrat, UbiDate dateReference)
		{
			string codeDelegataire = string.Empty;
			if (regime == RegimeDeclarationDSN.Agricole)
			{
				codeDelegataire = GetContratCodeCaisseMSA(contrat, dateReference, null);
			}
			if (string.IsNullOrEmpty(codeDelegataire))
			{
				codeDelegataire = GetContratCodeDelegataireGestion(contrat, dateReference, null);
			}
			return codeDelegataire;
		}

		/// <summary>
		/// Before V2, only Urssaf funds are grouped, and every other type is dropped. Funds of the
		/// Mutuelle, Prevoyance or Assurance type are keyed by contract reference, label,
		/// organisation code, delegate code and type. Other funds are keyed by the GetIdOps
		/// identifier and type. Contracts whose keys match merge into one entry, and the entry
		/// found or added then receives the fund/contract pair.
		/// </summary>
		public static void UpdateListeInfosOps(List<InfosOps> listInfosOps, ICaisseExterne caisse, IEtablissementContratExterne contrat, UbiDate dateReference, VersionDSN versionDsn, RegimeDeclarationDSN regime)
		{
			// The check relies on the ordering of the VersionDSN enum values.
			if (versionDsn < VersionDSN.V2 && caisse.TypeOrganisme != TypeOrganismeEnum.Urssaf)
			{
				return;
			}
			InfosOps infosOps = null;
			if (EstOrganismeOC(caisse.TypeOrganisme))
			{
				string contratReference = GetContratReference(contrat, dateReference, null);
				string contratIntitule = GetContratIntitule(contrat, dateReference, null);
				string contratCodeOrganisme = GetContratCodeOrganisme(contrat, dateReference, null);
				string codeDelegataireGestion = GetCodeDelegataireGestion(regime, contrat, dateReference);
				infosOps = InfosOps.FindOrAddIfNewOpsOC(listInfosOps, contratReference, contratIntitule, contratCodeOrganisme, codeDelegataireGestion, caisse.TypeOrganisme);
			}
			else
			{
				string idOps = GetIdOps(caisse, contrat, dateReference, regime);
				infosOps = InfosOps.FindOrAddIfNewOpsNonOC(listInfosOps, idOps, caisse.TypeOrganisme);
			}
			// The null-conditional call skips the pair when the find-or-add helper returns null.
			infosOps?.AddCaisseContrat(caisse, contrat);
		}

		/// <summary>
		/// Reads the DSN-specific reference key first and falls back to the general reference key
		/// when that value is null or empty. GetContratCodeOption and GetContratCodePopulation
		/// follow the same two-key pattern.
		/// </summary>
		public static string GetContratReference(IContratExterne contrat, UbiDate dateReference, UbiList<ISalariePosteHistorique> historiques = null)
		{
			string reference = (string)contrat.GetInfoContrat(CstContratExterneValeurs.ReferenceContratDSN, dateReference, historiques, true);
			if (string.IsNullOrEmpty(reference))
			{
				reference = (string)contrat.GetInfoContrat(CstContratExterneValeurs.ReferenceContrat, dateReference, historiques, true);
			}
			return reference;
		}

		/// <summary>
		/// Each single-key reader returns one contract attribute at the reference date, optionally
		/// resolved through the employee's post histories. The cast requires the stored value to be
		/// a string or null.
		/// </summary>
		public static string GetContratIntitule(IContratExterne contrat, UbiDate dateReference, UbiList<ISalariePosteHistorique> historiques = null)
		{
			return (string)contrat.GetInfoContrat(CstContratExterne.Intitule, dateReference, historiques, true);
		}

		public static string GetContratCodeOrganisme(IContratExterne contrat, UbiDate dateReference, UbiList<ISalariePosteHistorique> historiques = null)
		{
			return (string)contrat.GetInfoContrat(CstContratExterne.CodeDestinataire, dateReference, historiques, true);
		}

		public static string GetContratCodeDelegataireGestion(IContratExterne contrat, UbiDate dateReference, UbiList<ISalariePosteHistorique> historiques = null)
		{
			return (string)contrat.GetInfoContrat(CstContratExterne.CodeDelegataireGestion, dateReference, historiques, true);
		}

		public static string GetContratCodeCaisseMSA(IContratExterne contrat, UbiDate dateReference, UbiList<ISalariePosteHistorique> historiques = null)
		{
			return (string)contrat.GetInfoContrat(CstContratExterne.CodeCaisseMSA, dateReference, historiques, true);
		}

		public static string GetContratCodeCaisseCIBTP(IContratExterne contrat, UbiDate dateReference, UbiList<ISalariePosteHistorique> historiques = null)
		{
			return (string)contrat.GetInfoContrat(CstContratExterne.CodeCaisseCIBTP, dateReference, historiques, true);
		}

		public static string GetContratDecalagePaie(IContratExterne contrat, UbiDate dateReference, UbiList<ISalariePosteHistorique> historiques = null)
		{
			return (string)contrat.GetInfoContrat(CstContratExterne.DecalagePaie, dateReference, historiques, true);
		}

		/// <summary>
		/// Unlike the other readers, the histories argument here has no default, so callers must
		/// pass it, even as null.
		/// </summary>
		public static string GetContratCodeOption(IContratExterne contrat, UbiDate dateReference, UbiList<ISalariePosteHistorique> historiques)
		{
			string codeOption = (string)contrat.GetInfoContrat(CstContratExterneValeurs.CodeOptionDSN, dateReference, historiques, true);
			if (string.IsNullOrEmpty(codeOption))
			{
				codeOption = (string)contrat.GetInfoContrat(CstContratExterneValeurs.CodeOption, dateReference, historiques, true);
			}
			return codeOption;
		}

		public static string GetContratCodePopulation(IContratExterne contrat, UbiDate dateReference, UbiList<ISalariePosteHistorique> historiques)
		{
			string codePopulation = (string)contrat.GetInfoContrat(CstContratExterneValeurs.CodePopulationDSN, dateReference, historiques, true);
			if (string.IsNullOrEmpty(codePopulation))
			{
				codePopulation = (string)contrat.GetInfoContrat(CstContratExterneValeurs.CodePopulation, dateReference, historiques, true);
			}
			return codePopulation;
		}

		/// <summary>
		/// Starts from the entry's first fund and contract as the default. It then returns the
		/// first couple, in CouplesCaisseContrat order, for which the employee has a contract that
		/// is neither deactivated nor flagged NePasDeclarerDSN. If the entry has no first fund or
		/// contract, both values are null. If no couple matches, the default is kept.
		/// </summary>
		public static Tuple<string, string> GetCodeCaisseContratPourSalarie(InfosOps infosOps, ISalarie salarie)
		{
			string codeCaisse = null;
			string idContrat = null;
			if (infosOps.PremierContrat != null && infosOps.PremiereCaisse != null)
			{
				codeCaisse = infosOps.PremiereCaisse.Code;
				idContrat = infosOps.PremierContrat.IDContrat;
				foreach (InfosOps.InfoCoupleCaisseContrat couplesCaisseContrat in infosOps.CouplesCaisseContrat)
				{
					// The lookup uses the couple's IdContrat, while the returned id is taken from
					// the couple's Contrat object.
					ISalarieContratExterne fromSalarieContratExternes = salarie.GetFromSalarieContratExternes(couplesCaisseContrat.Caisse.InstanceId, couplesCaisseContrat.IdContrat);
					if (fromSalarieContratExternes != null && !fromSalarieContratExternes.Desactive && !fromSalarieContratExternes.NePasDeclarerDSN)
					{
						codeCaisse = couplesCaisseContrat.Caisse.Code;
						idContrat = couplesCaisseContrat.Contrat.IDContrat;
						break;
					}
				}
			}
			return new Tuple<string, string>(codeCaisse, idContrat);
		}

		/// <summary>
		/// Makes the same choice as the employee version, against the establishment's contracts. It
		/// reads PremiereCaisse and PremierContrat without a null guard, so both must be set before
		/// the call.
		/// </summary>
		public static Tuple<string, string> GetCodeCaisseContratPourEtablissement(InfosOps infosOps, IEtablissement etablissement)
		{
			string codeCaisse = infosOps.PremiereCaisse.Code;
			string idContrat = infosOps.PremierContrat.IDContrat;
			foreach (InfosOps.InfoCoupleCaisseContrat couplesCaisseContrat in infosOps.CouplesCaisseContrat)
			{
				IEtablissementContratExterne fromEtablissementContratsExternes = etablissement.GetFromEtablissementContratsExternes(couplesCaisseContrat.Caisse.InstanceId, couplesCaisseContrat.IdContrat);
				if (fromEtablissementContratsExternes != null && !fromEtablissementContratsExternes.Desactive && !fromEtablissementContratsExternes.NePasDeclarerDSN)
				{
					codeCaisse = couplesCaisseContrat.Caisse.Code;
					idContrat = couplesCaisseContrat.Contrat.IDContrat;
					break;
				}
			}
			return new Tuple<string, string>(codeCaisse, idContrat);
		}

		/// <summary>
		/// True for Mutuelle, Prevoyance and Assurance (through EstOrganismeOC) and for CAMIEG,
		/// CNIEG and CRPNPAC. It is false for null and for every other type.
		/// </summary>
		public static bool TypeOrganismeSansDecalagePaie(TypeOrganismeEnum? typeOrganisme)
		{
			if (typeOrganisme.HasValue)
			{
				if (!EstOrganismeOC(typeOrganisme))
				{
					TypeOrganismeEnum? typeOrganismeEnum = typeOrganisme;
					TypeOrganismeEnum typeOrganismeEnum2 = TypeOrganismeEnum.CAMIEG;
					if (!(typeOrganismeEnum.GetValueOrDefault() == typeOrganismeEnum2 && typeOrganismeEnum.HasValue))
					{
						typeOrganismeEnum = typeOrganisme;
						typeOrganismeEnum2 = TypeOrganismeEnum.CNIEG;
						if (!(typeOrganismeEnum.GetValueOrDefault() == typeOrganismeEnum2 && typeOrganismeEnum.HasValue))
						{
							typeOrganismeEnum = typeOrganisme;
							typeOrganismeEnum2 = TypeOrganismeEnum.CRPNPAC;
							return typeOrganismeEnum.GetValueOrDefault() == typeOrganismeEnum2 && typeOrganismeEnum.HasValue;
						}
					}
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// The rounding set is the set of _typeOrganismeAvecIdOpsSiret plus DGFIP.
		/// </summary>
		public static bool TypeOrganismeAvecArrondi(TypeOrganismeEnum organisme)
		{
			switch (organisme)
			{
			case TypeOrganismeEnum.CAMIEG:
			case TypeOrganismeEnum.CNIEG:
			case TypeOrganismeEnum.CRPCEN:
			case TypeOrganismeEnum.DGFIP:
			case TypeOrganismeEnum.Ircantec:
				return true;
			default:
				return false;
			}
		}

		/// <summary>
		/// Rounding per SIRET applies to DGFIP alone, which is a subset of
		/// TypeOrganismeAvecArrondi.
		/// </summary>
		public static bool TypeOrganismeAvecArrondiParSIRET(TypeOrganismeEnum organisme)
		{
			return organisme == TypeOrganismeEnum.DGFIP;
		}

		/// <summary>
		/// Keeps only contributions whose fund is Urssaf, that have both a CTP code and a
		/// qualifier, and whose base amount or CTP amount is present and non-zero. Example: a base
		/// of 0 with a CTP amount of 12.5 is kept, while two null amounts are dropped. The result
		/// is an empty list when nothing qualifies.
		/// </summary>
		public static UbiList<ICotisationEtablissementDSN> GetCotisationsEtablissementWithCTP(Guid idEtablissement, UbiDate dateDeclaration, ChampDeclarationDSN champDeclaration, RegimeDeclarationDSN regime, int fraction, IPaieMainManager mainManager, bool pourModification)
		{
			UbiList<ICotisationEtablissementDSN> ubiCotis = new UbiList<ICotisationEtablissementDSN>();
			List<ICotisationEtablissementDSN> cotisations = PaieQueriesHelper.GetCotisationsEtablissement(idEtablissement, dateDeclaration, champDeclaration, regime, fraction, mainManager, false).ToList();
			if (cotisations != null && cotisations.Count > 0)
			{
				cotisations.ForEach(delegate(ICotisationEtablissementDSN c)
				{
					// The fund is looked up for each contribution, and its TypeOrganisme is read
					// without a null check.
					if (PaieQueriesHelper.GetCaisseExterne(c.IdCaisse, mainManager).TypeOrganisme == TypeOrganismeEnum.Urssaf && !string.IsNullOrEmpty(c.CodeCTP) && !string.IsNullOrEmpty(c.Qualifiant) && ((c.MontantAssiette.HasValue && c.MontantAssiette.Value != decimal.Zero) || (c.MontantCTP.HasValue && c.MontantCTP.Value != decimal.Zero)))
					{
						ubiCotis.Add(c);
					}
				});
			}
			return ubiCotis;
		}

		/// <summary>
		/// Returns the warning text, or null when no warning applies. Only Normale declarations of
		/// the FinContrat, FinContratUnique and ArretTravail natures are checked. When the current
		/// contract, or for ArretTravail the stoppage record, cannot be found, no warning is
		/// produced.
		/// </summary>
		public static string MessageAlerteAnterioriteNecessaire(IDSNAncetre dsn, IPaieMainManager mainManager)
		{
			string result = null;
			string message = string.Empty;
			if (dsn.Nature == NatureDSN.FinContrat || dsn.Nature == NatureDSN.FinContratUnique)
			{
				if (dsn.TypeDeclaration == TypeDeclarationDSN.Normale)
				{
					message = "Attention, vous devez avoir l’historique nécessaire pour effectuer des signalements.";
					// The history check works on the current contract found for the reported
					// event.
					ISalarieContratTravailDSN salarieContratTravailDSN = FindContratTravailCourantPourSignalement(dsn as IDSNSignalementAncetre, mainManager);
					if (salarieContratTravailDSN != null)
					{
						// The contract's last worked day is the reference date, with the
						// declaration date used when it is missing.
						UbiDate dateReference = salarieContratTravailDSN.DernierJourTravaille;
						if (dateReference == null)
						{
							dateReference = dsn.Date;
						}
						// The history check is passed 12 for end-of-contract declarations, while
						// work-stoppage declarations pass 3.
						if (!HistoriqueDsnMensuelleSuffisant(salarieContratTravailDSN, dateReference, 12, mainManager))
						{
							result = message;
						}
					}
				}
			}
			else if (dsn.Nature == NatureDSN.ArretTravail && dsn.TypeDeclaration == TypeDeclarationDSN.Normale)
			{
				IDSNArretTravail dsnArretTravail = dsn as IDSNArretTravail;
				message = "Attention, vous devez avoir l’historique nécessaire pour effectuer des signalements.";
				// The stoppage record is fetched first, because its last worked day, not the
				// contract's, is the reference date.
				ISalarieArretTravailDSN salarieArretTravailDSN = PaieQueriesHelper.GetSalarieArretTravailDSN(dsnArretTravail.IdSalarieEvenementDSN, mainManager);
				if (salarieArretTravailDSN != null)
				{
					ISalarieContratTravailDSN salarieContratTravailDSN = FindContratTravailCourantPourSignalement(dsn as IDSNSignalementAncetre, mainManager);
					if (salarieContratTravailDSN != null)
					{
						UbiDate dateReference = salarieArretTravailDSN.DernierJourTravaille;
						if (dateReference == null)
						{
							dateReference = dsn.Date;
						}
						// The same history check runs here with 3 instead of 12.
						if (!HistoriqueDsnMensuelleSuffisant(salarieContratTravailDSN, dateReference, 3, mainManager))
						{
							result = message;
						}
					}
				}
			}
			return result;
		}
	}
}
