using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using System;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
	/// <summary>
	/// Rubrique DADSU concernant un bénéficiant d'un honoraire.
	/// </summary>
	[Serializable]
	// ReSharper disable once InconsistentNaming
	internal class DSNRubriqueDonneeBeneficiaireHonoraire : DSNRubriqueDonneePaie
	{
		#region Membres privés

		/// <summary>
		/// Possible correspondance avec une donnée paie.
		/// </summary>
		private readonly string _nomDonneePaie;

		#endregion

		#region Constantes

		/// <summary>
		/// Profession du bénéficiaire
		/// </summary>
		public const string Champ_Profession = "BeneficiaireHonoraire_Profession";

		/// <summary>
		/// Nom du bénéficiaire
		/// </summary>
		public const string Champ_NomBeneficiaire = "BeneficiaireHonoraire_Nom";

		/// <summary>
		/// Prénom du bénéficiaire
		/// </summary>
		public const string Champ_PrenomBeneficiaire = "BeneficiaireHonoraire_Prenom";

		/// <summary>
		/// Siren du bénéficiaire
		/// </summary>
		public const string Champ_SirenBeneficiaire = "BeneficiaireHonoraire_Siren";

		/// <summary>
		/// Nic du bénéficiaire
		/// </summary>
		public const string Champ_NicBeneficiaire = "BeneficiaireHonoraire_Nic";

		/// <summary>
		/// Raison Sociale du bénéficiaire
		/// </summary>
		public const string Champ_RaisonSociale = "BeneficiaireHonoraire_RaisonSociale";

		/// <summary>
		/// Complément de localisation de l'adresse du bénéficiaire
		/// </summary>
		public const string Champ_ComplementLocalisation = "BeneficiaireHonoraire_ComplementLocalisation";

		/// <summary>
		/// Numéro, extension, nature et libellé de la voie de l'adresse du bénéficiaire
		/// </summary>
		public const string Champ_NumeroExtensionNatureLibelleVoie = "BeneficiaireHonoraire_NumeroExtensionNatureLibelleVoie";

		/// <summary>
		/// Code INSEE de la commune de l'adresse du bénéficiaire
		/// </summary>
		public const string Champ_CodeINSEE = "BeneficiaireHonoraire_CodeINSEE";

		/// <summary>
		/// Bureau distributeur de l'adresse du bénéficiaire
		/// </summary>
		public const string Champ_ServiceDistribution = "BeneficiaireHonoraire_ServiceDistribution";

		/// <summary>
		/// Code postal de l'adresse du bénéficiaire
		/// </summary>
		public const string Champ_CodePostal = "BeneficiaireHonoraire_CodePostal";

		/// <summary>
		/// Localité de l'adresse du bénéficiaire
		/// </summary>
		public const string Champ_Localite = "BeneficiaireHonoraire_Localite";

		/// <summary>
		/// Code du pays de l'adresse du bénéficiaire
		/// </summary>
		public const string Champ_CodePays = "BeneficiaireHonoraire_CodePays";

		/// <summary>
		/// Code de localisation de l'adresse du bénéficiaire
		/// </summary>
		public const string Champ_CodeDistributionEtranger = "BeneficiaireHonoraire_CodeDistributionEtranger";

		/// <summary>
		/// Code Taux réduit ou dispense de la retenue à la source du bénéficiaire
		/// </summary>
		public const string Champ_CodeTauxReduitDispenseRetenueSource = "BeneficiaireHonoraire_CodeTauxReduitDispenseRetenueSource";

		/// <summary>
		/// Montant TVA des droits d'auteurs
		/// </summary>
		public const string Champ_MontantTVADroitsAuteurs = "BeneficiaireHonoraire_MontantTVADroitsAuteurs";

		/// <summary>
		/// Millesime de rattachement
		/// </summary>
		public const string Champ_MillesimeRattachement = "BeneficiaireHonoraire_MillesimeRattachement";

		#endregion

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="rubriqueCahierTechnique"></param>
		/// <param name="rubriqueCached"></param>
		/// <param name="_periodeRegularisation"></param>
		/// <param name="rubriquesPeriodesRegularisation"></param>
		public DSNRubriqueDonneeBeneficiaireHonoraire(RubriqueGroupe parent, SxxBase rubriqueCahierTechnique
			, DSNRubriqueCached rubriqueCached, UbiDate _periodeRegularisation
			, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation)
			: base(parent, rubriqueCahierTechnique, rubriqueCached, _periodeRegularisation, rubriquesPeriodesRegularisation)
		{
			// Remarque Newton : le pointeur DsnPaie à ce niveau est construit par le parent, mais pas encore mis à jour
			// Il faut directement aller sur la propriété DsnPaie du parent pour avoir le résultat.
			DsnPaie.CorrespondancesBeneficiaireHonoraire.TryGetValue(Numero, out _nomDonneePaie);

			// Pas besoin de faire un Dspaie.Update : il sera fait par le Parent
		}

		/// <summary>
		/// Retrouve la profession du bénéficiaire.
		/// </summary>
		/// <returns></returns>
		private string GetBeneficiaireHonoraireProfession() =>
			(DsnPaie as DSNPaiePhase3)?.GetBeneficiaire()?.Activite;

		/// <summary>
		/// Retrouve le nom du bénéficiaire.
		/// </summary>
		/// <returns></returns>
		private string GetBeneficiaireHonoraireNom() =>
			(DsnPaie as DSNPaiePhase3)?.GetBeneficiaire()?.Nom;

		/// <summary>
		/// Retrouve le prenom du bénéficiaire.
		/// </summary>
		/// <returns></returns>
		private string GetBeneficiaireHonorairePrenom() =>
			(DsnPaie as DSNPaiePhase3)?.GetBeneficiaire()?.Prenom;

		/// <summary>
		/// Retrouve le siren du bénéficiaire.
		/// </summary>
		/// <returns></returns>
		private string GetBeneficiaireHonoraireSiren() =>
			(DsnPaie as DSNPaiePhase3)?.GetBeneficiaire()?.Siren;

		/// <summary>
		/// Retrouve le nic du bénéficiaire.
		/// </summary>
		/// <returns></returns>
		private string GetBeneficiaireHonoraireNic() =>
			(DsnPaie as DSNPaiePhase3)?.GetBeneficiaire()?.Nic;

		/// <summary>
		/// Retrouve la raison sociale du bénéficiaire.
		/// </summary>
		/// <returns></returns>
		private string GetBeneficiaireHonoraireRaisonSociale() =>
			(DsnPaie as DSNPaiePhase3)?.GetBeneficiaire()?.RaisonSociale;

		/// <summary>
		/// Retrouve le complément de localisation géographique de l'adresse du bénéficiaire.
		/// </summary>
		/// <returns></returns>
		private string GetBeneficiaireHonoraireComplementLocalisation() =>
			(DsnPaie as DSNPaiePhase3)?.GetBeneficiaire()?.Adresse.Complement;

		/// <summary>
		/// Retrouve le numéro, l'extension, la nature et le libellé de la voie de l'adresse du bénéficiaire.
		/// </summary>
		/// <returns></returns>
		private string GetBeneficiaireHonoraireNumeroExtensionNatureLibelleVoie()
		{
			// The beneficiary is only reachable through a phase-3 payroll object; any other
			// DsnPaie type yields null here, and so does a missing beneficiary.
			IBeneficiaireDADSU beneficiaire = (DsnPaie as DSNPaiePhase3)?.GetBeneficiaire();

			// Without a beneficiary there is no address to combine, so the field is left empty
			// rather than filled with a lone space.
			if (beneficiaire == null)
			{
				return null;
			}

			// The street number and the street label are joined with one space into a single
			// field. For example, "12" and "rue des Lilas" give "12 rue des Lilas". If the number
			// is empty, the result starts with a space.
			return beneficiaire.Adresse.NumeroVoie + " " + beneficiaire.Adresse.Adresse;
		}

		/// <summary>
		/// Retrouve le code INSEE de la commune de l'adresse du bénéficiaire.
		/// </summary>
		/// <returns></returns>
		private string GetBeneficiaireHonoraireCodeINSEE() =>
			(DsnPaie as DSNPaiePhase3)?.GetBeneficiaire()?.Adresse.CodeInseeCommune;

		/// <summary>
		/// Retrouve le bureau distributeur de l'adresse du bénéficiaire.
		/// </summary>
		/// <returns></returns>
		private string GetBeneficiaireHonoraireServiceDistribution() =>
			(DsnPaie as DSNPaiePhase3)?.GetBeneficiaire()?.Adresse.BureauDistributeur;

		/// <summary>
		/// Retrouve le code postal de l'adresse du bénéficiaire.
		/// </summary>
		/// <returns></returns>
		private string GetBeneficiaireHonoraireCodePostal() =>
			(DsnPaie as DSNPaiePhase3)?.GetBeneficiaire()?.Adresse.CodePostal;

		/// <summary>
		/// Retrouve la localité de l'adresse du bénéficiaire.
		/// </summary>
		/// <returns></returns>
		private string GetBeneficiaireHonoraireLocalite() =>
			(DsnPaie as DSNPaiePhase3)?.GetBeneficiaire()?.Adresse.Ville;

		/// <summary>
		/// Retrouve le code du pays de l'adresse du bénéficiaire.
		/// </summary>
		/// <returns></returns>
		private string GetBeneficiaireHonoraireCodePays() =>
			(DsnPaie as DSNPaiePhase3)?.GetBeneficiaire()?.Adresse.Pays.CodeISO2;

		/// <summary>
		/// Retrouve le code de localisation de l'adresse du bénéficiaire.
		/// </summary>
		/// <returns></returns>
		private string GetBeneficiaireHonoraireCodeDistributionEtranger() =>
			(DsnPaie as DSNPaiePhase3)?.GetBeneficiaire()?.Adresse.CodeDistributionEtranger;

		/// <summary>
		/// Retrouve le code Taux réduit ou dispense de la retenue à la source du bénéficiaire.
		/// </summary>
		/// <returns></returns>
		private string GetBeneficiaireHonoraireCodeTauxReduitDispenseRetenueSource()
		{
			// This field is read from the beneficiary record, not from the fee selection.
			IBeneficiaireDADSU beneficiaire = (DsnPaie as DSNPaiePhase3)?.GetBeneficiaire();

			// With no beneficiary, no withholding code can be declared.
			if (beneficiaire == null)
			{
				return null;
			}

			// A beneficiary who is a tax resident of France gets no reduced-rate or exemption
			// code. The field stays empty for that value only.
			if (beneficiaire.CodeRetenueSource == AlteTra.Model.DeclarationDADSU.RetenueSource.Aucun)
			{
				return null;
			}

			// Every other withholding value is written out through its enum-to-string conversion,
			// so the declared code depends on how that helper renders the enum member.
			return PaieUbiquisHelper.EnumToString(beneficiaire.CodeRetenueSource);
		}

		/// <summary>
		/// Retrouve le montant TVA des droits d'auteurs.
		/// </summary>
		/// <returns></returns>
		// ReSharper disable once InconsistentNaming
		private string GetBeneficiaireHonoraireMontantTVADroitsAuteurs() =>
			NullableDecimalToString((DsnPaie as DSNPaiePhase3)?.GetSelectionHonoraire()?.TVADroitsAuteurs);

		/// <summary>
		/// Retrouve le millesime de rattachement.
		/// </summary>
		/// <returns></returns>
		private string GetBeneficiaireHonoraireMillesimeRattachement()
		{
			// An explicit vintage on the fee selection takes priority over any value derived from
			// the period.
			IDSNSelectionHonoraire selection = (DsnPaie as DSNPaiePhase3)?.GetSelectionHonoraire();

			// A null selection and a selection without a vintage both fall through to the fallback
			// below.
			if (selection?.Millesime != null)
			{
				return selection.Millesime.Value.ToString();
			}

			// The fallback is used only when a beneficiary exists. Without one, no vintage is
			// produced, even though the period start is known.
			IBeneficiaireDADSU beneficiaire = (DsnPaie as DSNPaiePhase3)?.GetBeneficiaire();

			if (beneficiaire == null)
			{
				return null;
			}

			// The fallback uses the year the declaration period starts in. For example, a period
			// starting in March 2023 gives "2023".
			DADSUBase dadsu = Dsn;

			return dadsu?.DebutPeriode.Year.ToString();
		}

		/// <summary>
		/// Obtenir la valeur dans Paie.
		/// </summary>
		/// <param name="objetPaie"></param>
		/// <param name="valeurFinale"></param>
		/// <returns></returns>
		protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
		{
			// Numbers with no entry in the beneficiary correspondence table are resolved by the
			// generic payroll lookup of the base class, which also sets valeurFinale.
			if (_nomDonneePaie == null)
			{
				return base.GetFromPaie(objetPaie, out valeurFinale);
			}

			// Values read here are never marked as final.
			valeurFinale = false;

			// The correspondence value must equal one of the Champ_ constants exactly. Renaming a
			// constant without updating the table makes the field fall into the default branch.
			switch (_nomDonneePaie)
			{
				case Champ_Profession:
					{
						return GetBeneficiaireHonoraireProfession();
					}
				case Champ_NomBeneficiaire:
					{
						return GetBeneficiaireHonoraireNom();
					}
				case Champ_PrenomBeneficiaire:
					{
						return GetBeneficiaireHonorairePrenom();
					}
				case Champ_SirenBeneficiaire:
					{
						return GetBeneficiaireHonoraireSiren();
					}
				case Champ_NicBeneficiaire:
					{
						return GetBeneficiaireHonoraireNic();
					}
				case Champ_RaisonSociale:
					{
						return GetBeneficiaireHonoraireRaisonSociale();
					}
				case Champ_ComplementLocalisation:
					{
						return GetBeneficiaireHonoraireComplementLocalisation();
					}
				case Champ_NumeroExtensionNatureLibelleVoie:
					{
						return GetBeneficiaireHonoraireNumeroExtensionNatureLibelleVoie();
					}
				case Champ_CodeINSEE:
					{
						return GetBeneficiaireHonoraireCodeINSEE();
					}
				case Champ_ServiceDistribution:
					{
						return GetBeneficiaireHonoraireServiceDistribution();
					}
				case Champ_CodePostal:
					{
						return GetBeneficiaireHonoraireCodePostal();
					}
				case Champ_Localite:
					{
						return GetBeneficiaireHonoraireLocalite();
					}
				case Champ_CodePays:
					{
						return GetBeneficiaireHonoraireCodePays();
					}
				case Champ_CodeDistributionEtranger:
					{
						return GetBeneficiaireHonoraireCodeDistributionEtranger();
					}
				case Champ_CodeTauxReduitDispenseRetenueSource:
					{
						return GetBeneficiaireHonoraireCodeTauxReduitDispenseRetenueSource();
					}
				case Champ_MontantTVADroitsAuteurs:
					{
						return GetBeneficiaireHonoraireMontantTVADroitsAuteurs();
					}
				case Champ_MillesimeRattachement:
					{
						return GetBeneficiaireHonoraireMillesimeRattachement();
					}
				// A known correspondence name that matches no case yields an empty field instead
				// of falling back to the base lookup.
				default:
					{
						return null;
					}
			}
		}
	}
}
