/*
 * Resolves the OPS payment settings for a fund and a contract, optionally narrowed to a
 * population, and caches one result per combination. GetParametres passes eight nullable slots by
 * reference through up to four lookups in a fixed order: contract for the population, contract
 * generic, fund for the population, then fund generic. Each lookup fills only slots that are still
 * null, so the first level that gives a value wins. The private constructor then turns the
 * remaining nulls into defaults. Results stay in a static dictionary until Clear is called, so
 * settings changed after the first call are not seen before then.
 */
using System;using System.Collections.Generic;using System.Text;using AlteTra.Model.LienPaieExterne;using AlteTra.Model.Main;using AlteTra.Model.PlanPaie;using Valdera.Kernel.Meta;
namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
	/// <summary>
	/// Cette structure sert à factorise le calcul des champs 320 à 337 du contenu des blocs S81_G05_20_002 (Versement OPS, niveau national),
	/// S81_G05_20_003 (Versement OPS, niveau etablissement) et S81_G05_20_006 (Versement OPS, Versements consolidés)
	/// </summary>
	public class VersementOpsParametres
	{
		/// <summary>
		/// Null when no level gives a paying establishment. No default is applied here, unlike
		/// Periodicite and the two detail flags.
		/// </summary>
		public Guid? IdEtablissementPayeur { get; private set; }
		public PeriodiciteEnum Periodicite { get; private set; }
		public bool DetailMensuel { get; private set; }
		public bool DetailEtablissement { get; private set; }
		public string CodePopulation { get; private set; }
		public string TypePopulation { get; private set; }
		public byte? JourPaiement { get; private set; }
		public MoisPaiementEnum? MoisPaiement { get; private set; }
		/// <summary>
		/// Example: periodicite null or Aucune gives Mensuelle, and any other value is kept.
		/// detailMensuel null or false gives false, and only true gives true. Identifiers,
		/// population and payment day and month keep null as it is.
		/// </summary>
		private VersementOpsParametres(Guid? idEtablissementPayeur, PeriodiciteEnum? periodicite, bool? detailMensuel, bool? detailEtablissement, string codePopulation, string typePopulation, byte? jourPaiement, MoisPaiementEnum? moisPaiement)
		{
			IdEtablissementPayeur = idEtablissementPayeur;
			Periodicite = ((periodicite == null || periodicite == PeriodiciteEnum.Aucune) ? PeriodiciteEnum.Mensuelle : (periodicite.Value));
			DetailMensuel = (detailMensuel == true);
			DetailEtablissement = (detailEtablissement == true);
			CodePopulation = codePopulation;
			TypePopulation = typePopulation;
			JourPaiement = jourPaiement;
			MoisPaiement = moisPaiement;
		}
		/// <summary>
		/// Permet d'obtenir les paramètres de versement OPS
		/// hiérarchisé par contrat puis par caisse
		/// </summary>
		/// <param name="contrat">Contrat</param>
		/// <param name="codePopulation">Code de la population, facultatif</param>
		private static void GetParametresFromContrat(IContratExterne contrat, string codePopulation, ref Guid? idEtablissementPayeur, ref PeriodiciteEnum? periodicite, ref bool? detailMensuel, ref bool? detailEtablissement, ref string paramCodePopulation, ref string paramTypePopulation, ref byte? paramJourPaiement, ref MoisPaiementEnum? paramMoisPaiement, IPaieMainManager mainManager)
		{
			// Stops early when the contract is null or when the first six slots are all set.
			// Payment day and month are not part of this test, so they can stay null even when the
			// lookup is skipped.
			if (contrat == null || (idEtablissementPayeur != null && periodicite != null && detailMensuel != null && detailEtablissement != null && paramCodePopulation != null && paramTypePopulation != null))
			{
				return;
			}
			// With a null codePopulation this fetches the contract's generic setting. A null
			// result leaves every slot unchanged.
			IContratExterneParametrageVersement contratParametrageVersement = PaieQueriesHelper.GetParametrageVersement(contrat, codePopulation, contrat.MainManager);
			if (contratParametrageVersement != null)
			{
				if (idEtablissementPayeur == null)
				{
					idEtablissementPayeur = contratParametrageVersement.IdEtablissementPayeur;
				}
				if (periodicite == null)
				{
					periodicite = contratParametrageVersement.Periodicite;
				}
				if (detailMensuel == null)
				{
					detailMensuel = contratParametrageVersement.DetailMensuel;
				}
				if (detailEtablissement == null)
				{
					detailEtablissement = contratParametrageVersement.DetailEtablissements;
				}
				// Code and type of population are filled together, and only on a
				// population-specific pass. On the generic pass codePopulation is null, so these
				// two slots come only from a setting matched by population and stay null
				// otherwise.
				if (!string.IsNullOrEmpty(codePopulation) && paramCodePopulation == null)
				{
					paramCodePopulation = contratParametrageVersement.CodePopulation;
					paramTypePopulation = contratParametrageVersement.TypePopulation;
				}
				if (paramJourPaiement == null)
				{
					paramJourPaiement = contratParametrageVersement.JourPaiement;
				}
				if (paramMoisPaiement == null)
				{
					paramMoisPaiement = contratParametrageVersement.MoisPaiement;
				}
			}
		}

		/// <summary>
		/// Applies the same fill-if-null merge as the contract version, to the fund's settings. It
		/// runs after the contract passes, so the fund only supplies what the contract left null.
		/// </summary>
		private static void GetParametresFromCaisse(ICaisseExterne caisse, string codePopulation, ref Guid? idEtablissementPayeur, ref PeriodiciteEnum? periodicite, ref bool? detailMensuel, ref bool? detailEtablissement, ref string paramCodePopulation, ref string paramTypePopulation, ref byte? paramJourPaiement, ref MoisPaiementEnum? paramMoisPaiement, IPaieMainManager mainManager)
		{
			if (caisse == null || (idEtablissementPayeur != null && periodicite != null && detailMensuel != null && detailEtablissement != null && paramCodePopulation != null && paramTypePopulation != null))
			{
				return;
			}
			ICaisseExterneParametrageVersement caisseParametrageVersement = PaieQueriesHelper.GetParametrageVersement(caisse, codePopulation, caisse.MainManager);
			if (caisseParametrageVersement != null)
			{
				if (idEtablissementPayeur == null)
				{
					idEtablissementPayeur = caisseParametrageVersement.IdEtablissementPayeur;
				}
				if (periodicite == null)
				{
					periodicite = caisseParametrageVersement.Periodicite;
				}
				if (detailMensuel == null)
				{
					detailMensuel = caisseParametrageVersement.DetailMensuel;
				}
				if (detailEtablissement == null)
				{
					detailEtablissement = caisseParametrageVersement.DetailEtablissements;
				}
				if (!string.IsNullOrEmpty(codePopulation) && paramCodePopulation == null)
				{
					paramCodePopulation = caisseParametrageVersement.CodePopulation;
					paramTypePopulation = caisseParametrageVersement.TypePopulation;
				}
				if (paramJourPaiement == null)
				{
					paramJourPaiement = caisseParametrageVersement.JourPaiement;
				}
				if (paramMoisPaiement == null)
				{
					paramMoisPaiement = caisseParametrageVersement.MoisPaiement;
				}
			}
		}

		/// <summary>
		/// Permet d'obtenir les paramètres de versement OPS
		/// hiérarchisé par contrat puis par caisse
		/// </summary>
		/// <param name="caisse">Caisse</param>
		/// <param name="contrat">Contrat</param>
		/// <param name="codePopulation">Code de la population, facultatif</param>
		public static VersementOpsParametres GetParametres(ICaisseExterne caisse, IContratExterne contrat, string codePopulation = null)
		{
			// Example key: a fund with id A, no contract and population P gives "A||P". Null parts
			// become empty strings, so a null and an empty population share one key.
			string key = DictionaryKey(caisse, contrat, codePopulation);
			// Mise en cache du résultat (le calcul est en effet long)
			if (parametres != null && parametres.ContainsKey(key))
			{
				// A hit returns the same shared instance. Its setters are private, so callers
				// cannot change the cached values.
				return parametres[key];
			}

			Guid? idEtablissementPayeur = null;
			PeriodiciteEnum? periodicite = null;
			bool? detailMensuel = null;
			bool? detailEtablissement = null;
			string paramCodePopulation = null;
			string paramTypePopulation = null;
			byte? paramJourPaiement = null;
			MoisPaiementEnum? paramMoisPaiement = null;

			if (contrat != null)
			{
				// recherche hiérarchique, pour la population spécifiée
				GetParametresFromContrat(contrat, codePopulation, ref idEtablissementPayeur, ref periodicite, ref detailMensuel, ref detailEtablissement, ref paramCodePopulation, ref paramTypePopulation, ref paramJourPaiement, ref paramMoisPaiement, contrat.MainManager);

				// compléments éventuels : on prend le paramétrage générique
				if (!string.IsNullOrEmpty(codePopulation))
				{
					// The generic pass is skipped for a null or empty population, because the
					// first call already read the generic setting.
					GetParametresFromContrat(contrat, null, ref idEtablissementPayeur, ref periodicite, ref detailMensuel, ref detailEtablissement, ref paramCodePopulation, ref paramTypePopulation, ref paramJourPaiement, ref paramMoisPaiement, contrat.MainManager);
				}
			}

			if (caisse != null)
			{
				// sur les paramètres qui sont encore à calculer, on effectue le même travail sur la caisse
				GetParametresFromCaisse(caisse, codePopulation, ref idEtablissementPayeur, ref periodicite, ref detailMensuel, ref detailEtablissement, ref paramCodePopulation, ref paramTypePopulation, ref paramJourPaiement, ref paramMoisPaiement, caisse.MainManager);
				// compléments éventuels : on prend le paramétrage générique
				if (!string.IsNullOrEmpty(codePopulation))
				{
					GetParametresFromCaisse(caisse, null, ref idEtablissementPayeur, ref periodicite, ref detailMensuel, ref detailEtablissement, ref paramCodePopulation, ref paramTypePopulation, ref paramJourPaiement, ref paramMoisPaiement, caisse.MainManager);
				}
			}
			// Built even when both arguments are null, which gives only defaults: Mensuelle and
			// two false flags.
			VersementOpsParametres result = new VersementOpsParametres(idEtablissementPayeur, periodicite, detailMensuel, detailEtablissement, paramCodePopulation, paramTypePopulation, paramJourPaiement, paramMoisPaiement);
			// The dictionary is created lazily here, including after Clear has set it to null.
			if (parametres == null)
			{
				parametres = new Dictionary<string, VersementOpsParametres>();
			}
			parametres[key] = result;
			return result;
		}

		private static string DictionaryKey(ICaisseExterne caisse, IContratExterne contrat, string codePopulation)
		{
			string result = ((caisse != null) ? caisse.InstanceId.ToString() : null) + "|" + ((contrat != null) ? contrat.InstanceId.ToString() : null) + "|" + codePopulation;
			return result;
		}

		/// <summary>
		/// Réinitialise la table des paramètres en mémoire.
		/// A appeler à la fin d'une simulation de calcul de DSN
		/// </summary>
		public static void Clear()
		{
			// Dropping the dictionary discards every cached result. The next GetParametres call
			// rebuilds entries from the current settings.
			parametres = null;
		}

		/// <summary>
		/// Static and shared by all callers. It is null before the first store and after Clear.
		/// </summary>
		private static Dictionary<string, VersementOpsParametres> parametres;
	}
}
