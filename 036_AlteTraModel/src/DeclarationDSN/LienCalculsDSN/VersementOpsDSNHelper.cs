using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
	/// <summary>
	/// Aide au remplissage des versements ops de la DSN.
	/// </summary>
	public class VersementOpsDSNHelper
	{
		#region Constantes modes paiement versement

		/// <summary>
		/// Mode paiement cheque.
		/// </summary>
		public const string ModePaiementCheque = "01";

		/// <summary>
		/// Mode paiement virement.
		/// </summary>
		/// <remarks>Pas disponible en V1</remarks>
		private const string ModePaiementVirement = "02";

		/// <summary>
		/// Mode paiement prélèvement.
		/// </summary>
		private const string ModePaiementPrelevement = "03";

		/// <summary>
		/// Mode paiement TIP.
		/// </summary>
		/// <remarks>Pas disponible en V1</remarks>
		private const string ModePaiementTIP = "04";

		/// <summary>
		/// Mode paiement prélèvement SEPA.
		/// </summary>
		private const string ModePaiementPrelevementSEPA = "05";

		/// <summary>
		/// Mode paiement autre établissement.
		/// </summary>
		public const string ModePaiementAutreEtablissement = "06";

		#endregion Constantes modes paiement versement

		#region Constantes énumérations versements

		/// <summary>
		/// Type de versement DGFIP - cotisation PAS (077)
		/// </summary>
		public const string EnumVersementDGFIP077 = "077";

		/// <summary>
		/// Type de versement DGFIP - Impôt sur le revenu
		/// </summary>
		public const string EnumVersementDGFIP901 = "901";

		#endregion Constantes énumérations versements

		/// <summary>
		/// Convertit un mode de paiement pour les besoins de la DSN.
		/// </summary>
		/// <param name="modePaiement">Le mode de paiement.</param>
		/// <returns>Le mode de paiement affecté.</returns>
		public static string ConvertModePaiementDUCSEnumToModePaiementVersement(ModePaiementDUCSEnum modePaiement)
		{
			switch (modePaiement)
			{
				case ModePaiementDUCSEnum.Cheque:
					return ModePaiementCheque;
				case ModePaiementDUCSEnum.Prelevement:
					return ModePaiementPrelevement;
				case ModePaiementDUCSEnum.Telereglement:
					return ModePaiementPrelevementSEPA;
				case ModePaiementDUCSEnum.Virement:
					return ModePaiementVirement;
				case ModePaiementDUCSEnum.TIP:
					return ModePaiementTIP;
				default:
					return null;
			}
		}

		/// <summary>
		/// Retourne si les organismes concernés par les sous-fractions ne supportent pas le SIRET de la sous-fraction.
		/// </summary>
		/// <param name="organisme">type organisme.</param>
		/// <returns>Valeur booléenne indiquant si le type organisme ne supporte pas le SIRET de la sous-fraction.</returns>
		public static bool TypeOrganismeSansSiretPayeur(TypeOrganismeEnum organisme)
		{
			switch (organisme)
			{
				case TypeOrganismeEnum.CAMIEG:
				case TypeOrganismeEnum.CNIEG:
				case TypeOrganismeEnum.Ircantec:
				case TypeOrganismeEnum.CRPCEN:
				case TypeOrganismeEnum.CRPNPAC:
				case TypeOrganismeEnum.AUDIENS:
				case TypeOrganismeEnum.DGFIP:
				case TypeOrganismeEnum.Assedic:
					return true;
			}

			return false;
		}

		/// <summary>
		/// Retourne si le type d'organisme est dans les organismes ne générant pas de versement en retour de la DSN.
		/// </summary>
		/// <param name="versionDsn">La version de DSN.</param>
		/// <param name="typeOrganisme">Le type.</param>
		/// <returns>Un booléen indiquant si le versement doit etre exclus.</returns>
		/// <remarks>Fonction utilisée dans le service de DUCS.</remarks>
		internal static bool TypeOrganismeSansVersement(VersionDSN versionDsn, TypeOrganismeEnum typeOrganisme)
		{
			switch (typeOrganisme)
			{
				case TypeOrganismeEnum.Cnracl:
				case TypeOrganismeEnum.RAFP:
					return true;
			}

			// Cnracl and RAFP never generate a payment. Ircantec generates none only before
			// version 10.
			return (versionDsn < VersionDSN.Version10) && (typeOrganisme == TypeOrganismeEnum.Ircantec);
		}

		/// <summary>
		/// Retourne si le type d'organisme est autorisé pour le mode paiement du versement.
		/// </summary>
		/// <param name="typeOrganisme">Le type.</param>
		/// <param name="modePaiement">Le type mode paiement versement.</param>
		/// <param name="regime">Le régime de la DSN.</param>
		/// <returns>Un booléen indiquant si cela est autorisé.</returns>
		/// <remarks>Fonction utilisée dans le service de DUCS.</remarks>
		internal static bool ModePaiementAutorise(TypeOrganismeEnum typeOrganisme, ModePaiementDUCSEnum modePaiement, RegimeDeclarationDSN regime)
		{
			// The order of the checks matters: OC organisms accept every method, the listed
			// special organisms come next, and the agricultural regime is tested before the
			// pension and DGFIP rule, so under that regime those organisms accept anything except
			// TIP.
			if (DSNPaieHelper.EstOrganismeOC(typeOrganisme))
			{
				return true;
			}

			switch (typeOrganisme)
			{
				case TypeOrganismeEnum.CAMIEG:
				case TypeOrganismeEnum.CNIEG:
				case TypeOrganismeEnum.CRPCEN:
					return modePaiement == ModePaiementDUCSEnum.Virement;
			}

			if (typeOrganisme == TypeOrganismeEnum.CRPNPAC)
			{
				// Guichet Unique : Mode de paiement Prélèvement non autorisé
				return modePaiement == ModePaiementDUCSEnum.Virement || modePaiement == ModePaiementDUCSEnum.Cheque;
			}

			if (typeOrganisme == TypeOrganismeEnum.CNBF)
			{
				return modePaiement == ModePaiementDUCSEnum.Virement ||
					modePaiement == ModePaiementDUCSEnum.Telereglement ||
					modePaiement == ModePaiementDUCSEnum.Cheque;
			}

			if (regime == RegimeDeclarationDSN.Agricole)
			{
				// Agricultural regime: every method except TIP.
				return modePaiement != ModePaiementDUCSEnum.TIP;
			}

			if (DSNPaieHelper.EstOrganismeRetraite(typeOrganisme) || typeOrganisme == TypeOrganismeEnum.DGFIP)
			{
				return modePaiement == ModePaiementDUCSEnum.Telereglement;
			}

			if (typeOrganisme == TypeOrganismeEnum.Assedic)
			{
				// l'ASSEDIC peut accepter Chèque, Virement ou Prélèvement
				switch (modePaiement)
				{
					case ModePaiementDUCSEnum.Cheque:
					case ModePaiementDUCSEnum.Virement:
						return true;
				}

				// The same result as the default; ASSEDIC therefore accepts cheque, transfer or
				// online payment.
				return modePaiement == ModePaiementDUCSEnum.Telereglement;
			}

			return modePaiement == ModePaiementDUCSEnum.Telereglement;
		}

		private static AlteTra.Model.Dossier.IEtablissement GetEtablissement(List<IEtablissement> etablissementsCached, Guid? idEtablissement, IPaieMainManager mainManager)
		{
			// Looks in the cache first and loads from the database only on a miss. An id that is
			// not found or is null gives null and is not cached.
			AlteTra.Model.Dossier.IEtablissement etablissement = etablissementsCached.Find(x => x.InstanceId == idEtablissement);
			if (etablissement == null && idEtablissement.HasValue)
			{
				etablissement = PaieQueriesHelper.GetEtablissement(idEtablissement.Value, mainManager);
				if (etablissement != null)
				{
					etablissementsCached.Add(etablissement);
				}
			}

			return etablissement;
		}

		private static InfosOps GetEtablissementInfosOps(Dictionary<Guid, List<InfosOps>> etablissementsInfosOpsCached, AlteTra.Model.Dossier.IEtablissement etablissement, IVersementOpsDSN versementOps, UbiDate dateReference, VersionDSN versionDsn, RegimeDeclarationDSN regime)
		{
			List<InfosOps> infos = null;
			InfosOps organisme = null;
			// The organism list is cached per establishment, even when it is null, so a miss is
			// never asked for twice.
			if (!etablissementsInfosOpsCached.ContainsKey(etablissement.InstanceId))
			{
				infos = DSNPaieHelper.GetEtablissementInfosOps(etablissement, dateReference, versionDsn, regime);
				etablissementsInfosOpsCached.Add(etablissement.InstanceId, infos);
			}
			else
			{
				infos = etablissementsInfosOpsCached[etablissement.InstanceId];
			}

			if (infos != null)
			{
				organisme = InfosOps.FindOpsFromVersement(infos, versementOps);
			}

			return organisme;
		}

		private static bool DateDeclarationDansPeriodeVersement(AlteTra.Model.DeclarationDSN.IDSNMensuelle dsn, IVersementOpsDSN versement)
		{
			UbiDate dateFin = versement.DateEcheancePaiement;
			int moisAAjouter = 0;
			if (versement.Periodicite == PlanPaie.PeriodiciteEnum.Bimestrielle)
			{
				moisAAjouter = 1;
			}
			else if (versement.Periodicite == PlanPaie.PeriodiciteEnum.Trimestrielle)
			{
				moisAAjouter = 2;
			}
			else if (versement.Periodicite == PlanPaie.PeriodiciteEnum.Semestrielle)
			{
				moisAAjouter = 5;
			}
			else if (versement.Periodicite == PlanPaie.PeriodiciteEnum.Annuelle)
			{
				moisAAjouter = 11;
			}

			// Start of the window covered by the payment: the due date moved back by the length of
			// the period minus one month, then taken to the first day of that month. Example: a
			// quarterly payment due 31/03 gives 01/01, so the declaration date must fall between
			// 01/01 and 31/03. Monthly or unset periodicity adds nothing and the window is the due
			// month only.
			UbiDate dateDebut = dateFin.AddMonths(-moisAAjouter).BegOfMonth;

			return dsn.Date.IsBetween(dateDebut, dateFin);
		}

		private static bool VersementADeclarerUrssaf(DSNPaie dsn, IVersementOpsDSN versementOps, InfosOps infoOps, VersementOpsParametres param)
		{
			if (infoOps.TypeOrganisme != TypeOrganismeEnum.Urssaf)
			{
				return false;
			}

			if (dsn.EstPASRAU != versementOps.EstPASRAU)
			{
				return false;
			}

			// The origin declaration is dereferenced with no null test, so every payment is
			// expected to have a readable origin declaration.
			IDSNMensuelle dsnOrigine = PaieQueriesHelper.GetDSNMensuelle(versementOps.IdDsnOrigine, dsn.MainManager, false);
			if (dsn.DsnStockeeMensuelle.Regime != dsnOrigine.Regime)
			{
				return false;
			}

			// Problème déclaration URSSAF
			if (dsn.DsnStockeeMensuelle.IdEtablissement != versementOps.IdEtablissementPayeur)
			{
				// The paying establishment differs from this declaration's establishment, so only
				// the fraction number decides.
				if (dsn.DsnStockeeMensuelle.NumeroFraction != dsnOrigine.NumeroFraction)
				{
					return false;
				}
			}
			else if (dsn.DsnStockeeMensuelle.IdEtablissement != dsnOrigine.IdEtablissement)
			{
				if (dsn.DsnStockeeMensuelle.NumeroFraction != dsnOrigine.NumeroFraction)
				{
					// A declaration for another establishment can still pick up the payment when
					// it is fraction 1 and the payment comes from a fraction number beyond this
					// declaration's fraction count. Example: with 2 fractions, fraction 1 takes a
					// payment from fraction 3, but not one from fraction 2.
					if (dsn.DsnStockeeMensuelle.NumeroFraction != 1 || dsnOrigine.NumeroFraction <= dsn.DsnStockeeMensuelle.NombreFractions)
					{
						return false;
					}
				}
			}
			else if (dsn.DsnStockeeMensuelle.NumeroFraction != dsnOrigine.NumeroFraction)
			{
				return false;
			}

			return true;
		}

		private static bool VersementADeclarer(DSNPaie dsn, IVersementOpsDSN versementOps, InfosOps infoOps, VersementOpsParametres param)
		{
			// Stops early when an input or the first contract is missing, when the organism type
			// never gets a payment, or when the contract's payment method is not allowed for this
			// type and regime. ModePaiementAutorise needs a contract, so the null test must come
			// first in this condition.
			if (dsn == null || versementOps == null || param == null || infoOps == null || infoOps.PremierContrat == null
				|| TypeOrganismeSansVersement(dsn.DSNVersion, versementOps.TypeOrganisme) || !ModePaiementAutorise(versementOps.TypeOrganisme, infoOps.PremierContrat.ModePaiement, dsn.DSNStockee.Regime))
			{
				return false;
			}

			// URSSAF and CCP are never declared here. URSSAF payments go through
			// VersementADeclarerUrssaf in GetVersementsOps.
			if ((infoOps.TypeOrganisme == TypeOrganismeEnum.Urssaf) || (infoOps.TypeOrganisme == TypeOrganismeEnum.CCP))
			{
				// Problème sur la DSN timbre : l'ancien type par défaut TypeOrganismeEnum.URSSAF doit déclarer l'URSSAF (le nouveau Urssaf)
				return false;
			}

			// Substring test on a ';' separated list of codes. A code that appears as part of the
			// text, or an empty code, counts as listed. An unlisted MSA code is dropped only when
			// it is tied to an establishment contribution.
			if ((infoOps.TypeOrganisme == TypeOrganismeEnum.MSA) && (!"021;022;023;025;026;027;028;029;030;031;032;033;034;035;041;042;043;044;045;047;048;049;050;068;069".Contains(versementOps.CodeCotisation)))
			{
				if (versementOps.IdCotisationEtablissementDSN != null)
				{
					return false;
				}
			}

			if (infoOps.TypeOrganisme == TypeOrganismeEnum.DGFIP)
			{
				if (versementOps.CodeCotisation == EnumVersementDGFIP077 || versementOps.CodeCotisation == EnumVersementDGFIP901)
				{
					return false;
				}
			}

			// Un versement issu d'un des contrats de type DGFIP_SATD ne doit pas être pris en compte dans la DSN.
			// De plus celui-ci est remplacé par le versement de type DGFIP_RAS qui, lui, ne doit pas être pris en compte dans certains cas. 
			if (versementOps.EntiteAffectation == "DGFIP_SATD" || versementOps.EntiteAffectation == "DGFIP_RAS")
			{
				return false;
			}

			if (dsn.EstPASRAU != versementOps.EstPASRAU)
			{
				return false;
			}

			IDSNMensuelle dsnOrigine = PaieQueriesHelper.GetDSNMensuelle(versementOps.IdDsnOrigine, dsn.MainManager, false);
			if (dsn.DsnStockeeMensuelle.Regime != dsnOrigine.Regime)
			{
				return false;
			}

			// Establishment and fraction rules: the payer differs, so the fraction must match; the
			// payer matches but the origin establishment differs, so the fraction 1 exception
			// applies; everything matches, so the fraction must still be equal.
			if (dsn.DsnStockeeMensuelle.IdEtablissement != versementOps.IdEtablissementPayeur)
			{
				if (dsn.DsnStockeeMensuelle.NumeroFraction != dsnOrigine.NumeroFraction)
				{
					return false;
				}
			}
			else if (dsn.DsnStockeeMensuelle.IdEtablissement != dsnOrigine.IdEtablissement)
			{
				if (dsn.DsnStockeeMensuelle.NumeroFraction != dsnOrigine.NumeroFraction)
				{
					// Same exception as for URSSAF: fraction 1 takes a payment from another
					// establishment only when its origin fraction number is greater than this
					// declaration's fraction count.
					if (dsn.DsnStockeeMensuelle.NumeroFraction != 1 || dsnOrigine.NumeroFraction <= dsn.DsnStockeeMensuelle.NombreFractions)
					{
						return false;
					}
				}
			}
			else if (dsn.DsnStockeeMensuelle.NumeroFraction != dsnOrigine.NumeroFraction)
			{
				return false;
			}

			if (versementOps.Periodicite == PeriodiciteEnum.NonRenseigne || versementOps.Periodicite == PeriodiciteEnum.Mensuelle)
			{
				// Monthly or unset periodicity is kept only when the payment falls due at the end
				// of this declaration's month.
				return versementOps.DateEcheancePaiement == dsn.DsnStockeeMensuelle.Date.EndOfMonth;
			}

			// From here the periodicity is longer than a month. The checks differ depending on
			// whether the due date is this month's end and whether monthly detail is asked for.
			if (versementOps.DateEcheancePaiement != dsn.DsnStockeeMensuelle.Date.EndOfMonth)
			{
				if (!param.DetailMensuel)
				{
					// Type echéance différente de mensuelle mais non affiché en détail mensuel
					return false;
				}

				if (versementOps.IdDsnOrigine == dsn.DsnStockeeMensuelle.InstanceId)
				{
					// Versement origine de l'ops dsn mensuelle
					return true;
				}

				// Versements intermédiaires pour ops mensuelle : dsn mensuelle parent de la dsn du versement origine
				// (dsn mensuelle de fin de période d'écheance) ET dans la période du dernier versement
				if (!((versementOps.IdEtablissementPayeur == dsn.DsnStockeeMensuelle.IdEtablissement) && DateDeclarationDansPeriodeVersement(dsn.DsnStockeeMensuelle, versementOps) && dsnOrigine != null && dsnOrigine.Date == dsn.DsnStockeeMensuelle.Date))
				{
					return false;
				}
			}
			else if (param.DetailMensuel)
			{
				// Montant normal avec Type = ops mensuelle
				if (versementOps.DateDsnOrigine.EndOfMonth != versementOps.DateEcheancePaiement)
				{
					// versement original non issu de la DSN mais d'un bordereau ?
					return false;
				}
			}
			else
			{
				// Montant normal avec Type = ops mensuelle, non affiché en détail mensuel mais versement de la DSN mensuelle 
				// (le 07/09 de la périodicité) ou du versement origine.
				if (versementOps.IdEtablissementOrigine != dsn.DsnStockeeMensuelle.IdEtablissement && versementOps.IdEtablissementPayeur != dsn.DsnStockeeMensuelle.IdEtablissement)
				{
					return false;
				}
			}

			return true;
		}

		private static bool OrganismeAvecBordereauCotisation(TypeOrganismeEnum organisme)
		{
			switch (organisme)
			{
				case TypeOrganismeEnum.CAMIEG:
				case TypeOrganismeEnum.CNIEG:
				case TypeOrganismeEnum.CRPCEN:
				case TypeOrganismeEnum.CRPNPAC:
					return true;
				case TypeOrganismeEnum.Urssaf:
					return false;
			}

			return false;
		}

		private static bool BordereauCotisationADeclarer(DSNPaie dsn, IVersementOpsDSN versementOps, InfosOps infoOps, VersementOpsParametres param, List<DSNCorrespondanceEntiteAffectationOP> correspondancesEntitesAffectation)
		{
			if (dsn == null
				|| versementOps == null
				|| param == null
				|| infoOps == null
				|| infoOps.PremierContrat == null
				|| !OrganismeAvecBordereauCotisation(versementOps.TypeOrganisme))
			{
				return false;
			}

			// Only the bordereaux whose origin is this very stored declaration.
			if (dsn.DSNStockee.InstanceId != versementOps.IdDsnOrigine)
			{
				return false;
			}

			if (versementOps.TypeOrganisme == TypeOrganismeEnum.CAMIEG
				|| versementOps.TypeOrganisme == TypeOrganismeEnum.CNIEG)
			{
				// CAMIEG and CNIEG need a matching assignment entry of nature 22 for their
				// contribution code.
				if (DSNCorrespondancesEntiteAffectationOP.GetCorrespondancesEntiteAffectationParOrganismeNature("22", correspondancesEntitesAffectation, versementOps.TypeOrganisme, versementOps.CodeCotisation) == null)
				{
					return false;
				}
			}

			return true;
		}

		private static VersementOpsDSNCached GetVersementCached(IDSNMensuelle dsn, IVersementOpsDSN versementOps, AlteTra.Model.Dossier.IEtablissement etablissementOrigine, AlteTra.Model.Dossier.IEtablissement etablissementPayeur, IEtablissementContratExterne contrat, List<VersementOpsDSNCached> versementsCached, VersementOpsParametres param)
		{
			VersementOpsDSNCached versementCached = new VersementOpsDSNCached(dsn, versementOps, etablissementOrigine, etablissementPayeur, contrat, param.DetailMensuel, param.JourPaiement, param.MoisPaiement);
			foreach (VersementOpsDSNCached versementCacheWhile in versementsCached)
			{
				// The new object is only a probe. If a matching payment already exists, that one
				// is returned so the caller adds into it; otherwise the probe is added to the
				// list.
				if (versementCacheWhile.EstMemeVersement(dsn, versementCached, param, dsn.Regime))
				{
					return versementCacheWhile;
				}
			}

			versementsCached.Add(versementCached);
			return versementCached;
		}

		private static BordereauCotisationDSNCached GetBordereauCotisationCached(IDSNMensuelle dsn, IVersementOpsDSN versementOps, AlteTra.Model.Dossier.IEtablissement etablissementOrigine, AlteTra.Model.Dossier.IEtablissement etablissementPayeur, IEtablissementContratExterne contrat, List<BordereauCotisationDSNCached> bordereauxCotisationCached, VersementOpsParametres param)
		{
			BordereauCotisationDSNCached bordereauCotisationCached = new BordereauCotisationDSNCached(dsn, versementOps, etablissementOrigine, etablissementPayeur, contrat, param.DetailMensuel, param.JourPaiement, param.MoisPaiement);
			foreach (BordereauCotisationDSNCached bordereauCotisationCachedWhile in bordereauxCotisationCached)
			{
				if (bordereauCotisationCachedWhile.EstMemeVersement(dsn, bordereauCotisationCached, param, dsn.Regime))
				{
					return bordereauCotisationCachedWhile;
				}
			}

			bordereauxCotisationCached.Add(bordereauCotisationCached);
			return bordereauCotisationCached;
		}

		/// <summary>
		/// Effectue la repartition bancaire entre les organismes selon leur code immatriculation banque
		/// </summary>
		/// <param name="versementCached">le versement mis en cache dont on veux rentaliser</param>
		/// <param name="versementsCached">la liste des versements ayant servit à corrigè le dernirs</param>
		/// <param name="idxVersementCached">l'index de placement de la note de trèsorerie</param>
		private static void RepartitionBancaire(VersementOpsDSNCached versementCached, List<VersementOpsDSNCached> versementsCached, int idxVersementCached)
		{
			// The amount is split into one part per bank, in the same order as
			// BanquesPourRepartition, and each part is given to the bank at that index.
			List<decimal> decoupageMontantGlobal = DSNPaieHelper.DecoupteMontantsVersement(versementCached.Montant, versementCached.BanquesPourRepartition);

			// Création du premier versement pour stocker les infos banques
			for (int idxBanque = 0; idxBanque < decoupageMontantGlobal.Count; idxBanque++)
			{
				VersementOpsDSNCached versementCachedBanque;
				if (idxBanque > 0)
				{
					// Each extra bank gets a copy of the original and is inserted right after it.
					// The original index stays valid, and the caller walks the list backwards, so
					// the copies are never visited again.
					versementCachedBanque = new VersementOpsDSNCached(versementCached);

					// Les notes de trésorerie sont insérées les unes à la suite des autres
					versementsCached.Insert(idxVersementCached + 1, versementCachedBanque);
				}
				else
				{
					versementCachedBanque = versementCached;
				}

				// The source is always versementCached, not the copy, so every copy takes its bank
				// from the original list.
				versementCachedBanque.SetRepartitionBancaire(versementCached.BanquesPourRepartition[idxBanque], decoupageMontantGlobal[idxBanque]);
			}
		}

		/// <summary>
		/// Effectue la repartition bancaire entre les organismes selon leur code immatriculation banque
		/// </summary>
		/// <param name="versementCached">le versement mis en cache dont on veux rentaliser</param>
		/// <param name="versementsCached">la liste des versements ayant servit à corrigè le dernirs</param>
		/// <param name="idxVersementCached">l'index de placement de la note de trèsorerie</param>
		private static void RepartitionBancaireOC(VersementOpsDSNCached versementCached, List<VersementOpsDSNCached> versementsCached, int idxVersementCached)
		{
			//Composant montant et nombre adherent dans groupe S86
			if (versementCached.Composants == null)
			{
				return;
			}

			List<List<decimal>> decoupageMontantGlobalParComposant = new List<List<decimal>>();
			for (int idxComposant = 0; idxComposant < versementCached.Composants.Count; idxComposant++)
			{
				VersementOpsDSNCached.ComposantVersement componentVersement = versementCached.Composants[idxComposant];
				List<decimal> decoupageMontantGlobal = DSNPaieHelper.DecoupteMontantsVersement(componentVersement.Montant, versementCached.BanquesPourRepartition);
				for (int idxMontant = 0; idxMontant < decoupageMontantGlobal.Count; idxMontant++)
				{
					// The split is turned around: component then bank becomes bank then component,
					// so each bank's copy gets one amount per component. Example: 2 components
					// over 3 banks give 3 lists of 2 amounts each.
					if (decoupageMontantGlobalParComposant.Count <= idxMontant)
					{
						decoupageMontantGlobalParComposant.Add(new List<decimal>());
					}

					decoupageMontantGlobalParComposant[idxMontant].Add(decoupageMontantGlobal[idxMontant]);
				}
			}

			//création des versementCached dans la liste pour les besoins de la repartition bancaire
			for (int idxBanque = 0; idxBanque < decoupageMontantGlobalParComposant.Count; idxBanque++)
			{
				VersementOpsDSNCached versementCachedBanque;
				if (idxBanque > 0)
				{
					versementCachedBanque = new VersementOpsDSNCached(versementCached);
					// Les notes de trésorerie sont insérées les unes à la suite des autres
					versementsCached.Insert(idxVersementCached + 1, versementCachedBanque);
				}
				else
				{
					versementCachedBanque = versementCached;
				}

				// Bank index i must have a matching entry in BanquesPourRepartition; the number of
				// bank lists follows the split, not the bank list.
				versementCachedBanque.SetRepartitionBancaireOC(versementCached.BanquesPourRepartition[idxBanque], decoupageMontantGlobalParComposant[idxBanque]);
			}
		}

		/// <summary>
		/// Filtre les versements à ne pas prendre en compte pour l'annulation des versements chez l'organisme
		/// </summary>
		/// <param name="dsn">La DSN concernée.</param>
		/// <param name="versementsOps">La liste des versements ops.</param>
		/// <returns>La liste des versements retournés pour annulation.</returns>
		public static UbiList<IVersementOpsDSN> FiltreVersementsPourAnnuleEtRemplace(DSNPaie dsn, UbiList<IVersementOpsDSN> versementsOps)
		{
			List<Guid> idsEtablissements = new List<Guid>();
			UbiList<AlteTra.Model.Dossier.IEtablissement> etablissements = dsn.MainManager.DossierManager.GetAllEtablissements();
			foreach (AlteTra.Model.Dossier.IEtablissement etablissement in etablissements)
			{
				idsEtablissements.Add(etablissement.InstanceId);
			}

			// Origin declarations are taken over the twelve months up to this declaration, for
			// every establishment in the file.
			List<IDSNMensuelle> listeDSNsDuSiretSurDouzeMois = DSNPaieHelper.GetDSNMensuellePourTraitement(dsn.MainManager, dsn.DsnStockeeMensuelle.Date.SubtractMonths(12), dsn.DsnStockeeMensuelle.Date, idsEtablissements)?.ToList();
			UbiList<IVersementOpsDSN> versementsOpsFiltres = new UbiList<IVersementOpsDSN>();
			foreach (IVersementOpsDSN versementOps in versementsOps)
			{
				// A payment is kept only if its origin declaration is one of those. A null payment
				// is left out. The list from the query must not be null here.
				if (listeDSNsDuSiretSurDouzeMois.Find(x => x.InstanceId == versementOps?.IdDsnOrigine) != null)
				{
					versementsOpsFiltres.Add(versementOps);
				}
			}

			return versementsOpsFiltres;
		}

		private static List<VersementOpsDSNCached> MajEtFiltreVersementsNegatifs(List<VersementOpsDSNCached> versementsBordereauxCached)
		{
			List<VersementOpsDSNCached> versementsCachedPositifs = new List<VersementOpsDSNCached>();

			// 1- Analyse puis agrégation des versements en commençant par la fin pour éviter d'avoir des versements de montant 
			// nul en première position de liste.
			for (int idxVersementCached = versementsBordereauxCached.Count - 1; idxVersementCached >= 0; idxVersementCached--)
			{
				VersementOpsDSNCached versementCached = versementsBordereauxCached[idxVersementCached];
				if (!versementCached.DeleteSiNegatif())
				{
					versementCached.ZeroIfNegatif();
					if (DSNPaieHelper.TypeOrganismeAvecArrondi(versementCached.TypeOrganisme))
					{
						versementCached.ArrondiMontant();
					}

					versementsCachedPositifs.Add(versementCached);
				}
			}

			return versementsCachedPositifs;
		}

		private static void MajArrondisBordereauxCotisation(List<BordereauCotisationDSNCached> bordereauxCached)
		{
			foreach (BordereauCotisationDSNCached bordereauCotisationCached in bordereauxCached)
			{
				bordereauCotisationCached.ArrondiMontant();
			}
		}

		/// <summary>
		/// Recalcul des arrondis par SIRET des versements 
		/// </summary>
		/// <param name="versementsCached">Liste des versements en attente d'arrondis</param>
		/// <param name="etablissements">La liste des établissements de l'entreprise</param>
		public static void RecalculMontantArrondiParSIRET(List<VersementOpsDSNCached> versementsCached, List<AlteTra.Model.Dossier.IEtablissement> etablissements)
		{
			// Organisms rounded by SIRET: the total becomes the sum of amounts rounded per SIRET,
			// not the rounded global sum. Example: 10.004 + 10.004 from two SIRETs gives 20.00,
			// where the raw sum would be 20.008.
			List<VersementOpsDSNCached> versementAtraiter = versementsCached.FindAll(versement => DSNPaieHelper.TypeOrganismeAvecArrondiParSIRET(versement.TypeOrganisme));
			foreach (VersementOpsDSNCached versement in versementAtraiter)
			{
				// A zero total is left alone, even if its parts cancel each other out.
				if (versement.Montant != 0)
				{
					Dictionary<string, decimal> dicMontantParSiret = new Dictionary<string, decimal>();
					foreach (IVersementOpsDSN versementOrigin in versement.VersementsOpsDSNOrigine)
					{
						AlteTra.Model.Dossier.IEtablissement etablissementCourant = etablissements.Find(etablissementsVersement => etablissementsVersement.InstanceId == versementOrigin.IdEtablissementOrigine);
						// Origin payments whose establishment is not in the list are left out of
						// the new total.
						if (etablissementCourant != null)
						{
							if (!dicMontantParSiret.ContainsKey(etablissementCourant.Siret))
							{
								dicMontantParSiret.Add(etablissementCourant.Siret, 0);
							}

							dicMontantParSiret[etablissementCourant.Siret] += versementOrigin.Montant;
						}
					}

					versement.Montant = 0;
					foreach (KeyValuePair<string, decimal> kvp in dicMontantParSiret)
					{
						versement.Montant += PaieOutils.ArrondiDecimales(kvp.Value, 2);
					}
				}
			}
		}

		/// <summary>
		/// Retourne la liste des versements à déclarer.
		/// </summary>
		/// <param name="dsn">la_dsn.</param>
		/// <param name="etablissementDsn">L'établissement pour lequel on récupère les versements OPS.</param>
		/// <param name="organismesEtablissementDsn">Les organismes deja en cache liés à cet établissement.</param>
		/// <param name="listeOCPourAdhesion">Liste des Organismes à insérer en C3 (Adhésion) des DSN.</param>
		/// <param name="withUrssaf">Indique s'il faut récupèrer les versements de l'URSSAF.</param>
		/// <returns>La liste des versements à déclarer.</returns>
		public static Tuple<List<VersementOpsDSNCached>, List<VersementOpsDSNCached>> GetVersementsOps(DSNPaie dsn, AlteTra.Model.Dossier.IEtablissement etablissementDsn, List<InfosOps> organismesEtablissementDsn, List<InfosOps> listeOCPourAdhesion, bool withUrssaf)
		{
			List<VersementOpsDSNCached> versementsCached = new List<VersementOpsDSNCached>();
			List<VersementOpsDSNCached> versementsBordereauxCached = new List<VersementOpsDSNCached>();

			// With no stored monthly declaration, both lists come back empty.
			if (dsn.DsnStockeeMensuelle == null)
			{
				return new Tuple<List<VersementOpsDSNCached>, List<VersementOpsDSNCached>>(versementsCached, versementsBordereauxCached);
			}

			// Mise en cache des établissements lus en base
			List<AlteTra.Model.Dossier.IEtablissement> etablissementsCached = new List<AlteTra.Model.Dossier.IEtablissement>();  // Liste les établissements en base pour éviter les requêtes multiples
			Dictionary<Guid, List<InfosOps>> etablissementsInfosOpsCached = new Dictionary<Guid, List<InfosOps>>();  // Liste les établissements avec leurs organismes pour éviter les requêtes multiples
			// Starts the caches with the declaration's establishment and organisms so they are not
			// read again.
			if (etablissementDsn != null)
			{
				etablissementsCached.Add(etablissementDsn);
				if (organismesEtablissementDsn != null)
				{
					etablissementsInfosOpsCached.Add(etablissementDsn.InstanceId, organismesEtablissementDsn);
				}
			}

			string exclusVersement = DSNPaieHelper.GetEnumExclusVersement();
			UbiList<IVersementOpsDSN> versementsOps = PaieQueriesHelper.GetVersementsOpsDSNAVerser(dsn.DsnStockeeMensuelle, dsn.MainManager, false);
			versementsOps = FiltreVersementsPourAnnuleEtRemplace(dsn, versementsOps);
			foreach (IVersementOpsDSN versementOps in versementsOps)
			{
				// Pour DGFIP SATD, Impots salaires (Teletrait) ne pas générer de versements DSN sur cotisations individuelles
				if (!versementOps.IdCotisationEtablissementDSN.HasValue && DSNPaieHelper.CotisationIndividuelleExclus(versementOps.CodeCotisation, exclusVersement))
				{
					continue;
				}

				AlteTra.Model.Dossier.IEtablissement etablissementOrigine = GetEtablissement(etablissementsCached, versementOps.IdEtablissementOrigine, dsn.MainManager);
				AlteTra.Model.Dossier.IEtablissement etablissementPayeur = GetEtablissement(etablissementsCached, versementOps.IdEtablissementPayeur, dsn.MainManager);
				if (etablissementPayeur == null)
				{
					continue;
				}

				// Recherche d'abord les organisme dans les etablissements.
				InfosOps organismeOps = GetEtablissementInfosOps(etablissementsInfosOpsCached, etablissementPayeur, versementOps, UbiDate.FromNullableDateTime(dsn.FinPeriode), dsn.DSNVersion, dsn.DsnStockeeMensuelle.Regime);
				if (organismeOps != null)
				{
					// Les paramètres de l'organisme peuvent varier en fonction du contrat ou de la caisse.
					VersementOpsParametres param = VersementOpsParametres.GetParametres(organismeOps?.PremiereCaisse, organismeOps?.PremierContrat, versementOps.CodePopulation);

					if (VersementADeclarer(dsn, versementOps, organismeOps, param))
					{
						VersementOpsDSNCached versementCached = GetVersementCached(dsn.DsnStockeeMensuelle, versementOps, etablissementOrigine, etablissementPayeur, organismeOps.PremierContrat as IEtablissementContratExterne, versementsCached, param);
						versementCached.UpdateFromVersementOps(dsn.DsnStockeeMensuelle, versementOps, etablissementOrigine, etablissementPayeur);
						if (listeOCPourAdhesion != null && DSNPaieHelper.EstOrganismeOC(versementOps.TypeOrganisme))
						{
							InfosOps.FindOrAddIfNewOpsOC(listeOCPourAdhesion, versementOps.ReferenceContrat, null, versementOps.IdOps, versementOps.CodeDelegataireGestion, versementOps.TypeOrganisme);
						}
					}
					else if (withUrssaf && organismeOps.TypeOrganisme == TypeOrganismeEnum.Urssaf)
					{
						if (VersementADeclarerUrssaf(dsn, versementOps, organismeOps, param))
						{
							VersementOpsDSNCached versementCached = GetVersementCached(dsn.DsnStockeeMensuelle, versementOps, etablissementOrigine, etablissementPayeur, organismeOps.PremierContrat as IEtablissementContratExterne, versementsBordereauxCached, param);
							versementCached.UpdateFromVersementOps(dsn.DsnStockeeMensuelle, versementOps, etablissementOrigine, dsn.EtablissementPayeurUrssaf);
						}
					}
				}
			}

			// The SIRET rounding must come before the bank split: the split divides the rounded
			// amount, and the copies it makes carry no new rounding.
			RecalculMontantArrondiParSIRET(versementsCached, etablissementsCached);

			// Eclatement des versements par banque.
			for (int idxVersementCached = versementsCached.Count - 1; idxVersementCached >= 0; idxVersementCached--)
			{
				VersementOpsDSNCached versementCached = versementsCached[idxVersementCached];
				if (versementCached.BanquesPourRepartition != null)
				{
					if (DSNPaieHelper.EstOrganismeOC(versementCached.TypeOrganisme))
					{
						RepartitionBancaireOC(versementCached, versementsCached, idxVersementCached);
					}
					else
					{
						RepartitionBancaire(versementCached, versementsCached, idxVersementCached);
					}
				}
			}

			// Only the main list is filtered and rounded. The URSSAF list comes back as it was
			// built.
			versementsCached = MajEtFiltreVersementsNegatifs(versementsCached);

			return new Tuple<List<VersementOpsDSNCached>, List<VersementOpsDSNCached>>(versementsCached, versementsBordereauxCached);
		}

		/// <summary>
		/// Retourne la liste des bordereaux de cotisations à déclarer.
		/// </summary>
		/// <param name="dsn">la_dsn.</param>
		/// <param name="etablissementDsn">L'établissement pour lequel on récupère les versements OPS.</param>
		/// <param name="organismesEtablissementDsn">Les organismes deja en cache liés à cet établissement.</param>
		/// <param name="listeOCPourAdhesion">Liste des Organismes à insérer en C3 (Adhésion) des DSN.</param>
		/// <param name="correspondancesEntitesAffectation">Liste des organismes avec affectation.</param>
		/// <returns>La liste des versements à déclarer.</returns>
		public static List<BordereauCotisationDSNCached> GetBordereauxCotisationsDues(DSNPaie dsn, AlteTra.Model.Dossier.IEtablissement etablissementDsn, List<InfosOps> organismesEtablissementDsn, List<InfosOps> listeOCPourAdhesion, List<DSNCorrespondanceEntiteAffectationOP> correspondancesEntitesAffectation)
		{
			List<BordereauCotisationDSNCached> bordereauxCotisationPasCached = new List<BordereauCotisationDSNCached>();

			if (dsn.DsnStockeeMensuelle == null)
			{
				return bordereauxCotisationPasCached;
			}

			// Mise en cache des établissements lus en base
			List<AlteTra.Model.Dossier.IEtablissement> etablissementsCached = new List<AlteTra.Model.Dossier.IEtablissement>();  // Liste les établissements en base pour éviter les requêtes multiples
			Dictionary<Guid, List<InfosOps>> etablissementsInfosOpsCached = new Dictionary<Guid, List<InfosOps>>();  // Liste les établissements avec leurs organismes pour éviter les requêtes multiples
			if (etablissementDsn != null)
			{
				etablissementsCached.Add(etablissementDsn);
				if (organismesEtablissementDsn != null)
				{
					etablissementsInfosOpsCached.Add(etablissementDsn.InstanceId, organismesEtablissementDsn);
				}
			}

			UbiList<IVersementOpsDSN> versementsOps = PaieQueriesHelper.GetBordereauxDuesDSNAdeclarer(dsn.DsnStockeeMensuelle, dsn.MainManager, false);
			foreach (IVersementOpsDSN versementOps in versementsOps)
			{
				AlteTra.Model.Dossier.IEtablissement etablissementOrigine = GetEtablissement(etablissementsCached, versementOps.IdEtablissementOrigine, dsn.MainManager);

				// Recherche d'abord les organisme dans les etablissements.
				InfosOps organismeOps = GetEtablissementInfosOps(etablissementsInfosOpsCached, etablissementOrigine, versementOps, UbiDate.FromNullableDateTime(dsn.FinPeriode), dsn.DSNVersion, dsn.DsnStockeeMensuelle.Regime);

				// Les paramètres de l'organisme peuvent varier en fonction du contrat ou de la caisse.
				VersementOpsParametres param = VersementOpsParametres.GetParametres(organismeOps?.PremiereCaisse, organismeOps?.PremierContrat, versementOps.CodePopulation);
				if (BordereauCotisationADeclarer(dsn, versementOps, organismeOps, param, correspondancesEntitesAffectation))
				{
					BordereauCotisationDSNCached bordereauCached = GetBordereauCotisationCached(dsn.DsnStockeeMensuelle, versementOps, etablissementOrigine, etablissementOrigine, organismeOps.PremierContrat as IEtablissementContratExterne, bordereauxCotisationPasCached, param);
					bordereauCached.UpdateFromVersementOps(dsn.DsnStockeeMensuelle, versementOps, etablissementOrigine, etablissementOrigine);
				}
			}

			MajArrondisBordereauxCotisation(bordereauxCotisationPasCached);

			return bordereauxCotisationPasCached;
		}

		/// <summary>
		/// Sauve les versements ops DSN dans le modèle.
		/// </summary>
		/// <param name="dsn">la_dsn.</param>
		/// <param name="versementsOpsDSNCached">Versement ops en cache.</param>
		public static void SauveVersementsOpsDSN(IDSNMensuelle dsn, List<VersementOpsDSNCached> versementsOpsDSNCached)
		{
			if (dsn == null || versementsOpsDSNCached == null)
			{
				return;
			}

			// La DSN concerne des versements ops soit déjà présents dans l'association (dsn.VersementOpsDSNPayes)
			// soit sur un versement op créé qu'il faut ajouter à l'association.
			UbiList<IVersementOpsDSN> versementsOpsTmp = dsn.VersementOpsDSNPayes;
			foreach (VersementOpsDSNCached versementOpsCached in versementsOpsDSNCached)
			{
				// Versements ops d'origine dans la couche Model.
				if (versementOpsCached.VersementsOpsDSNOrigine != null)
				{
					foreach (IVersementOpsDSN versementOpsOrigine in versementOpsCached.VersementsOpsDSNOrigine)
					{
						IAssociationVersementOpsDSNToDSNAncetre associationVersementOpsDSN = versementOpsOrigine.GetFromAssociationsVersementOpsDSN(dsn.InstanceId);

						// Le versement n'a aucune DSN.
						if (associationVersementOpsDSN == null)
						{
							// Est ce qu'on veut ce versement ? Si oui on le met dans les versementsOpsDSNPayes de la DSN en cours.
							if (versementOpsOrigine.IdEtablissementPayeur == dsn.IdEtablissement)
							{
								dsn.AddVersementOpsDSNPayes(versementOpsOrigine);
							}
						}
						else // Le versement est dans les association des DSN.
						{
							// Est ce qu'on veut ce versement ? Non => on le supprime de l'association.
							if (versementOpsOrigine.IdEtablissementPayeur != dsn.IdEtablissement)
							{
								associationVersementOpsDSN.Delete();
							}
						}

						// On supprime le versement ops de la liste temporaire, le traitement est terminé.
						// Il resteras les versements ops qu'il faut supprimer de l'association.
						IVersementOpsDSN versementOpsTraite = versementsOpsTmp.SuchThat(CstVersementOpsDSN.ScriptEgalInstanceId(versementOpsOrigine.InstanceId)).FirstElement;
						if (versementOpsTraite != null)
						{
							versementsOpsTmp.Remove(versementOpsTraite);
						}
					}
				}
			}

			// Il reste des versements, il faut les supprimer.
			foreach (IVersementOpsDSN versementOps in versementsOpsTmp)
			{
				IAssociationVersementOpsDSNToDSNAncetre associationVersementOpsDSN = versementOps.GetFromAssociationsVersementOpsDSN(dsn.InstanceId);
				if (associationVersementOpsDSN != null)
				{
					associationVersementOpsDSN.Delete();
				}
			}
		}

		/// <summary>
		/// Indique si le groupe provient de ce versement.
		/// </summary>
		/// <param name="versementOpsDSN">Le versement.</param>
		/// <param name="groupeVersement">Le groupe.</param>
		/// <param name="dsnAncetrePayeur">Ancêtre pour pouvoir récupérer le numéro de fraction.</param>
		/// <returns>Un booléen indiquant que le groupe provient de ce versement.</returns>
		internal static bool EstGroupeProvientVersement(IVersementOpsDSN versementOpsDSN, IDSNGroupe groupeVersement, IDSNAncetre dsnAncetrePayeur)
		{
			if (!string.IsNullOrEmpty(groupeVersement.Cle))
			{
				string[] cles = groupeVersement.Cle.Split('|');
				if (versementOpsDSN.TypeOrganisme != TypeOrganismeEnum.Urssaf)
				{
					// The key has at least 9 parts separated by '|'. It holds the organism id, the
					// assignment entity, the start and end dates and the delegate code at indexes
					// 1, 2, 5, 6 and 8.
					if (cles.Length >= 9)
					{
						string idOps = cles[1];
						string entiteAffectation = cles[2];
						string debutPeriodeRattachement = cles[5];
						string finPeriodeRattachement = cles[6];
						string codeDelegataireGestion = cles[8];

						return PaieOutils.StringPropertEquality(versementOpsDSN.IdOps, idOps, true)
							&& PaieOutils.StringPropertEquality(versementOpsDSN.EntiteAffectation, entiteAffectation, true)
							&& (PaieOutils.CompareNullableProperty(versementOpsDSN.DebutPeriodeRattachement, DADSUPaieDateHelper.StringToUbiDate(debutPeriodeRattachement)) <= 1)
							&& (PaieOutils.CompareNullableProperty(versementOpsDSN.FinPeriodeRattachement, DADSUPaieDateHelper.StringToUbiDate(finPeriodeRattachement)) >= 0)
							&& PaieOutils.StringPropertEquality(versementOpsDSN.CodeDelegataireGestion, codeDelegataireGestion, true);
					}
				}
				else
				{
					// URSSAF keys have exactly 4 parts, starting with the period start and end
					// dates.
					if (cles.Length == 4)
					{
						string debutPeriodeRattachement = cles[0];
						string finPeriodeRattachement = cles[1];

						return PaieOutils.CompareNullableProperty(versementOpsDSN.DebutPeriodeRattachement, DADSUPaieDateHelper.StringToUbiDate(debutPeriodeRattachement)) <= 1
							&& PaieOutils.CompareNullableProperty(versementOpsDSN.FinPeriodeRattachement, DADSUPaieDateHelper.StringToUbiDate(finPeriodeRattachement)) >= 0;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Indique si le groupe provient de ce versement.
		/// </summary>
		/// <param name="versementOpsDSN">Le versement.</param>
		/// <param name="groupeComposant">Le groupe.</param>
		/// <param name="dsnAncetrePayeur">Ancêtre pour pouvoir récupérer le numéro de fraction.</param>
		/// <returns>Un booléen indiquant que le groupe provient de ce versement.</returns>
		internal static bool EstGroupeComposantProvientVersement(IVersementOpsDSN versementOpsDSN, IDSNGroupe groupeComposant, IDSNAncetre dsnAncetrePayeur)
		{
			if (groupeComposant != null && !string.IsNullOrEmpty(groupeComposant.Cle))
			{
				string[] cles = groupeComposant.Cle.Split('|');
				if (cles.Length >= 3)
				{
					string typeDePopulation = cles[0];
					string referenceContrat = cles[1];

					return PaieOutils.StringPropertEquality(versementOpsDSN.TypePopulation, typeDePopulation, true)
						&& PaieOutils.StringPropertEquality(versementOpsDSN.ReferenceContrat, referenceContrat, true);
				}
			}

			return false;
		}

		/// <summary>
		/// Indique si le groupe provient de ce versement.
		/// </summary>
		/// <param name="versementOpsDSN">Le versement.</param>
		/// <param name="groupeComposant">Le groupe.</param>
		/// <param name="dsnAncetrePourCotisation">Ancêtre pour pouvoir récupérer le siret payeur.</param>
		/// <param name="regime">Le régime de la DSN.</param>
		/// <returns>Un booléen indiquant que le groupe provient de ce bordereau.</returns>
		internal static bool EstGroupeProvientCotisationEtablissement(IVersementOpsDSN versementOpsDSN, IDSNGroupe groupeComposant, IDSNAncetre dsnAncetrePourCotisation, RegimeDeclarationDSN regime)
		{
			if (groupeComposant != null && !string.IsNullOrEmpty(groupeComposant.Cle))
			{
				string idOpsDeclare = null;
				// In the private regime the organism id is always compared. Outside it, OC
				// organisms are compared on their delegate code.
				if (regime == RegimeDeclarationDSN.Prive)
				{
					idOpsDeclare = versementOpsDSN.IdOps;
				}
				else if (DSNPaieHelper.EstOrganismeOC(versementOpsDSN.TypeOrganisme))
				{
					idOpsDeclare = versementOpsDSN.CodeDelegataireGestion;
				}
				else
				{
					idOpsDeclare = versementOpsDSN.IdOps;
				}

				string[] cles = groupeComposant.Cle.Split('|');
				if (cles.Length >= DSNGroupeCle.GetNbCleCotisationEtablissement())
				{
					string codeCotisation = DSNGroupeCle.GetCodeCotisationEtablissement(groupeComposant.Cle);
					string idOps = DSNGroupeCle.GetIdOpsCotisationEtablissement(groupeComposant.Cle); // aka Idops
					return PaieOutils.StringPropertEquality(versementOpsDSN.CodeCotisation, codeCotisation, true)
						&& PaieOutils.StringPropertEquality(idOpsDeclare, idOps, true);
				}
			}

			return false;
		}

		/// <summary>
		/// Retourne le type d'organisme à partir de son libelle
		/// </summary>
		/// <param name="libelle">le libelle servant à la recherche du type d'organisme</param>
		/// <returns>le type d'organisme associé au libelle</returns>
		public static TypeOrganismeEnum GetTypeOrganismeViaLibelle(string libelle)
		{
			TypeOrganismeEnum organisme = TypeOrganismeEnum.Autre;
			if (libelle == null)
			{
				return organisme;
			}

			// Le type cagetau est associé au caisse agirc et arrco
			if (libelle == TypeOrganismeEnum.Agirc.ToString() + "/" + TypeOrganismeEnum.Arrco.ToString())
			{
				organisme = TypeOrganismeEnum.Arrco;
			}
			else
			{
				// Parcours des différents type enum de la PAIE
				foreach (short enumValue in Enum.GetValues(typeof(TypeOrganismeEnum)))
				{
					string enumName = Enum.GetName(typeof(TypeOrganismeEnum), enumValue);
					if (libelle == enumName)
					{
						organisme = (TypeOrganismeEnum)Enum.Parse(typeof(TypeOrganismeEnum), enumName);
						break;
					}
				}
			}

			return organisme;
		}
	}
}
