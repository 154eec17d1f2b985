using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.Outils;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S21.G00.81.001
	/// "Déclaration de cotisations établissement"
	/// </summary>
	[Serializable]
	public class S21_G00_81_001 : SxxDonnee
	{
		#region constructeurs / destructeurs

		/// <summary>
		/// The SIM_11 control is registered here. Without this call its Validation never runs for
		/// this field.
		/// </summary>
		public S21_G00_81_001(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
			Controles.Add(new SIM_11(this));
		}

		#endregion

		#region controles SIM

		/// <summary>
		/// Avertissement : Attention, vous avez déclaré une cotisation
		/// individuelle APECITA, le statut catégoriel du salarié doit
		/// être un statut cadre.
		/// </summary>
		[Serializable]
		class SIM_11 : SxxControleDonnee
		{
			private string _codes81AControler = "092";
			private string _codesApecitaAControler = "01";

			internal SIM_11(SxxDonnee rubrique)
				: base(rubrique)
			{ }

			internal override ControleGenerique TypeControle => ControleGenerique.SIM;
			internal override int Gravite => 1;
			protected override int Indice => 1;

			/// <summary>
			/// Warning-level control (SIM, severity 1). Returning false with rubriqueErreur set
			/// reports the message. An empty value is always accepted.
			/// </summary>
			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				if (String.IsNullOrEmpty(valeur))
					return true;

				// string.Contains does a substring test, not an equality test: any value that is a
				// substring of "092" ("0", "9", "09", "92", "092") enters the check. Keep this in
				// mind before adding codes to the string.
				if (_codes81AControler.Contains(valeur))
				{
					// Récupération de la ou les cotisations salarié
					var rubriquesFiltrees = InitRubriquesFiltrees(rubrique);
					// The exit-terms group is used without a null check, so this control assumes
					// the value always sits under an S21.G00.78 ancestor.
					var groupeModaliteSortie = rubrique.FindAncetre("S21.G00.78");
					DateTime? dateDebutModaliteSortie = groupeModaliteSortie.FindValeurDonneeDescendant_AsDateTime("S21.G00.78.002", message, rubriquesFiltrees, action);
					DateTime? dateFinModaliteSortie = groupeModaliteSortie.FindValeurDonneeDescendant_AsDateTime("S21.G00.78.003", message, rubriquesFiltrees, action);
					// Without both exit-terms dates no covering contribution can be chosen, so the
					// check stays silent instead of warning.
					if (!dateDebutModaliteSortie.HasValue || !dateFinModaliteSortie.HasValue)
						return true;
					
					RubriqueGroupe groupeVersementOrg = rubrique.FindAncetre("S21.G00.30");
					if (groupeVersementOrg != null)
					{
						var groupesCotisation = groupeVersementOrg.FindGroupesDescendants("S21.G00.40", message, rubriquesFiltrees, action);
						if (groupesCotisation != null)
						{
							RubriqueGroupe groupeCotisationConcernee = null;
							foreach (var cotisation in groupesCotisation)
							{
								DateTime? dateDebutCotisation = cotisation.FindValeurDonneeDescendant_AsDateTime("S21.G00.40.001", message, rubriquesFiltrees, action);
								DateTime? dateFinCotisation = cotisation.FindValeurDonneeDescendant_AsDateTime("S21.G00.40.010", message, rubriquesFiltrees, action);
								// A contribution matches only if it starts on or before the
								// exit-terms start date. One with no start date is skipped even
								// when it has no end date.
								if (dateDebutCotisation.HasValue && dateDebutCotisation <= dateDebutModaliteSortie)
								{
									// && binds tighter than ||, so this reads (end known and exit
									// end <= contribution end) or end unknown. A contribution with
									// no end date counts as still open and covers any exit end.
									if (dateFinCotisation.HasValue && dateFinModaliteSortie <= dateFinCotisation || !dateFinCotisation.HasValue)
									{
										// Cotisation trouvée
										groupeCotisationConcernee = cotisation;
										// Only the first covering contribution, in the order
										// FindGroupesDescendants returns, is checked. Later ones
										// that also cover the period are ignored.
										break;
									}
								}
							}
							// If no contribution covers the exit period, the check passes
							// silently. The warning fires only when a covering contribution exists
							// and its nature code fails the test.
							if (groupeCotisationConcernee != null)
							{
								// Il y a bien une cotisation rattachée, on récupère le code nature pour vérifier s'il est APECITA
								string codeNatureCotisation = groupeCotisationConcernee.FindValeurDonneeDescendant_AsString("S21.G00.40.042", message, rubriquesFiltrees, action);
								// Contains is again a substring test here: a nature code of "0",
								// "1" or "01" passes. A null code is treated as a mismatch and
								// raises the warning.
								if (codeNatureCotisation == null || !_codesApecitaAControler.Contains(codeNatureCotisation))
								{
									rubriqueErreur = CreateRubriqueErreur(rubrique, NatureErreur.Avertissement, "Avertissement métier : Attention, vous avez déclaré une cotisation individuelle APECITA, le statut catégoriel du salarié doit être un statut cadre.");
									return false;
								}
							}
						}
					}
				}
				return true;
			}
		}

		#endregion
	}

	[Serializable]
	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S21.G00.81.002
	/// "Déclaration de cotisations établissement"
	/// </summary>
	public class S21_G00_81_002 : SxxDonnee
	{
		#region constructeurs / destructeurs

		/// <summary>
		/// CCH11 is not added to Controles in this constructor, so as shown its Validation is not
		/// registered for this field.
		/// </summary>
		public S21_G00_81_002(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		#endregion

		/// <summary>
		/// controle de controle
		/// </summary>
		[Serializable]
		class CCH11 : SxxControleDonnee
		{
			internal CCH11(SxxDonnee rubrique)
				: base(rubrique)
			{ }

			internal override ControleGenerique TypeControle => ControleGenerique.CCH;
			internal override int Gravite => 1;
			protected override int Indice => 1;

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				// From version R17R_2021_1 on, this field must stay empty when the parent
				// contribution has nature code "059". Any non-empty value there is reported with
				// the default error of CreateRubriqueErreur.
				if (rubrique.Dsn.VersionDSN >= VersionDSN_Cahier.P21V01 && !string.IsNullOrEmpty(valeur) && rubrique.Parent.CodeNature == "059")
				{
					rubriqueErreur = CreateRubriqueErreur(rubrique);
					return false;
				}
				return true;
			}

		}
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S21.G00.81.003
	/// "Déclaration de cotisations établissement"
	/// </summary>
	[Serializable]
	public class S21_G00_81_003 : SxxDonnee
	{
		#region constructeurs / destructeurs

		public S21_G00_81_003(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{

		}

		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S21.G00.81.004
	/// "Déclaration de cotisations établissement"
	/// </summary>
	[Serializable]
	public class S21_G00_81_004 : SxxDonnee
	{
		#region constructeurs / destructeurs

		public S21_G00_81_004(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{

		}

		#endregion

		#region méthodes privées
		/// <summary>
		/// Returns true only from R17R_2021_1 on, and only for parent nature codes 059, 063, 061
		/// and 105. Earlier versions never require the field.
		/// </summary>
		private bool ObligatoireEtNonVide(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
		{
			// Cf. Spec DSN NOEMIE -> NAT_COT_PAIE_MDT (drapeau Origine "Règlement versé")
			//	CNBF
			//	Avantage vieillesse
			//	"Cotisations prises en charge par le régime
			//	Cotisations régime RCI"
			if (rubrique.Dsn.VersionDSN >= VersionDSN_Cahier.P21V01)
			{
				return rubrique?.Parent?.CodeNature == "059" // CNBF
					|| rubrique?.Parent?.CodeNature == "063" // Avantage vieillesse
					|| rubrique?.Parent?.CodeNature == "061" // Prises en charge par le régime
					|| rubrique?.Parent?.CodeNature == "105"; // RCI
			}
			else // avant
				return false; // Dans ce cas, pas obligatoire
		}
		#endregion

		#region overrides
		/// <summary>
		/// The same rule makes the field conditionally mandatory and forces a zero amount to be
		/// written rather than left empty. The two results must stay in step.
		/// </summary>
		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			return ObligatoireEtNonVide(rubrique, message, rubriquesFiltrees, action);
		}
		/// <summary>
		/// When this returns true, a zero amount is kept as a value instead of being treated as
		/// empty.
		/// </summary>
		internal override bool ForceMontantZeroNonVide(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
		{
			return ObligatoireEtNonVide(rubrique, message, rubriquesFiltrees, action);
		}
		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S21.G00.81.005
	/// "Déclaration de cotisations établissement"
	/// </summary>
	[Serializable]
	public class S21_G00_81_005 : SxxDonnee
	{
		#region constructeurs / destructeurs

		public S21_G00_81_005(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{

		}

		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S21.G00.82.003
	/// "Déclaration de cotisations établissement"
	/// </summary>
	[Serializable]
	public class S21_G00_82_003 : SxxDonnee
	{
		#region constructeurs / destructeurs

		public S21_G00_82_003(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
			// This SIM_11 is the nested class of S21_G00_82_003 (year check), not the APECITA
			// control of S21_G00_81_001.
			Controles.Add(new SIM_11(this));
		}

		#endregion
		#region controles SIM

		/// <summary>
		/// Avertissement : Attention, les périodes de rattachement des cotisations établissement ne sont pas comprises dans la même année (S21.G00.82).
		/// </summary>
		[Serializable]
		class SIM_11 : SxxControleDonnee
		{
			internal SIM_11(SxxDonnee rubrique)
				: base(rubrique)
			{ }

			internal override ControleGenerique TypeControle => ControleGenerique.SIM;
			internal override int Gravite => 1;
			protected override int Indice => 1;

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				if (String.IsNullOrEmpty(valeur))
					return true;

				// The same-year check only applies from version R19R_2022_1 on. Older declarations
				// are never warned.
				if (rubrique.Dsn.VersionDSN >= VersionDSN_Cahier.P22V01)
				{ 
					// Récupération des dates de rattachement
					var rubriquesFiltrees = InitRubriquesFiltrees(rubrique);
					// The start date is parsed from the value itself and the end date is read from
					// the sibling S21.G00.82.004. If either is missing or unparsable, no warning
					// is raised.
					DateTime? dateDebutRattachement = DADSUDateHelper.StringToNullableDateTime(valeur); // S21.G00.82.003.001 - Période de rattachement du
					DateTime? dateFinRattachement = rubrique.FindValeurDonneeSoeur_AsDateTime("S21.G00.82.004", message, rubriquesFiltrees, action); // S21.G00.82.004.001 - Périodes de rattachement au
					if (dateDebutRattachement.HasValue && dateFinRattachement.HasValue)
					{
						// Comparaison des années
						if (dateDebutRattachement.Value.Year != dateFinRattachement.Value.Year)
						{
							rubriqueErreur = CreateRubriqueErreur(rubrique, NatureErreur.Avertissement, "Avertissement métier : Attention, les périodes de rattachement des cotisations établissement ne sont pas comprises dans la même année (S21.G00.82).");
							return false;
						}
					}
				}
				return true;
			}
		}

		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S21.G00.82.004
	/// "Déclaration de cotisations établissement"
	/// </summary>
	[Serializable]
	public class S21_G00_82_004 : SxxDonnee
	{
		#region constructeurs / destructeurs

		public S21_G00_82_004(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Groupe
	/// VERSION DSN S89.G00.32
	/// "Dispositif gardien de l'emploi pour les praticiens"
	/// </summary>
	[Serializable]
	public class S89_G00_32 : SxxGroupe
	{
		#region constructeurs / destructeurs
		public S89_G00_32(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion

		#region Overrides

		/// <summary>
		/// The group builds a fee-beneficiary record only when the declaration is a DSNBase. For
		/// any other DADSUBase nothing is added.
		/// </summary>
		internal override void CreationFiche(DADSUBase dadsu, AlteTra.CalculsDADSU.Donnees.RubriqueGroupe groupe)
		{
			var dsn = dadsu as DSNBase;
			if (dsn != null)
				dsn.AddDSNHonorairesBeneficiaires(groupe);
		}

		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S89.G00.32
	/// "Dispositif gardien de l'emploi pour les praticiens"
	/// </summary>
	[Serializable]
	public class S89_G00_32_001 : SxxDonnee
	{
		#region constructeurs / destructeurs
		public S89_G00_32_001(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion

		#region overrides

		/// <summary>
		/// Each change is pushed to the enclosing S89.G00.32 group so it can keep the value.
		/// Outside that group the change is not memorised.
		/// </summary>
		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			var groupe = rubrique.FindAncetre("S89.G00.32");
			if (groupe != null)
				groupe.MemoriseValeur(rubrique);
		}
		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S89.G00.32.002
	/// "Dispositif gardien de l'emploi pour les praticiens"
	/// </summary>
	[Serializable]
	public class S89_G00_32_002 : SxxDonnee
	{
		#region constructeurs / destructeurs
		public S89_G00_32_002(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion

		#region overrides

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			var groupe = rubrique.FindAncetre("S89.G00.32");
			if (groupe != null)
				groupe.MemoriseValeur(rubrique);
		}
		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S89.G00.32.003
	/// "Dispositif gardien de l'emploi pour les praticiens"
	/// </summary>
	[Serializable]
	public class S89_G00_32_003 : SxxDonnee
	{
		#region constructeurs / destructeurs
		public S89_G00_32_003(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion

		#region overrides

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			var groupe = rubrique.FindAncetre("S89.G00.32");
			if (groupe != null)
				groupe.MemoriseValeur(rubrique);
		}
		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S89.G00.32.004
	/// "Dispositif gardien de l'emploi pour les praticiens"
	/// </summary>
	[Serializable]
	public class S89_G00_32_004 : SxxDonnee
	{
		#region constructeurs / destructeurs
		public S89_G00_32_004(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion

		#region overrides

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			var groupe = rubrique.FindAncetre("S89.G00.32");
			if (groupe != null)
				groupe.MemoriseValeur(rubrique);
		}
		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S89.G00.32.005
	/// "Dispositif gardien de l'emploi pour les praticiens"
	/// </summary>
	[Serializable]
	public class S89_G00_32_005 : SxxDonnee
	{
		#region constructeurs / destructeurs
		public S89_G00_32_005(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion

		#region overrides

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			var groupe = rubrique.FindAncetre("S89.G00.32");
			if (groupe != null)
				groupe.MemoriseValeur(rubrique);
		}
		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S89.G00.32.006
	/// "Dispositif gardien de l'emploi pour les praticiens"
	/// </summary>
	[Serializable]
	public class S89_G00_32_006 : SxxDonnee
	{
		#region constructeurs / destructeurs
		public S89_G00_32_006(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion

		#region overrides

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			var groupe = rubrique.FindAncetre("S89.G00.32");
			if (groupe != null)
				groupe.MemoriseValeur(rubrique);
		}
		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S89.G00.32.013
	/// "Dispositif gardien de l'emploi pour les praticiens"
	/// </summary>
	[Serializable]
	public class S89_G00_32_013 : SxxDonnee
	{
		#region constructeurs / destructeurs

		public S89_G00_32_013(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		#endregion

		#region Overrides

		/// <summary>
		/// A France country code is dropped from the export by returning null. Any other code is
		/// exported unchanged.
		/// </summary>
		protected override string ValeurPourFichierSpecifique(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message)
		{
			//uniquement pour l'INS
			//le code pays ne pouvant être que FRANCE (92), on s'abstient d'envoyer la donnée
			if (DADSUAdresseHelper.EstCodePaysFrance(valeur))
				return null;
			return valeur;
		}
		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S89.G00.32.012
	/// "Dispositif gardien de l'emploi pour les praticiens"
	/// </summary>
	[Serializable]
	public class S89_G00_32_012 : SxxDonnee
	{
		#region constructeurs / destructeurs

		public S89_G00_32_012(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Null stays null. Any other value is exported in upper case without accents.
		/// </summary>
		protected override string ValeurPourFichierSpecifique(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message)
		{
			//uniquement pour l'INS
			if (valeur == null)
				return null;
			return PaieOutils.MajusculesSansAccents(valeur);
		}
		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Groupe
	/// VERSION DSN S89.G00.91
	/// "Individu non salarié"
	/// </summary>
	[Serializable]
	public class S89_G00_91 : SxxGroupe
	{
		#region constructeurs / destructeurs
		public S89_G00_91(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion

		#region Overrides

		/// <summary>
		/// Only a DSNBase declaration receives the non-salaried individual. Other declaration types
		/// skip it.
		/// </summary>
		internal override void CreationFiche(DADSUBase dadsu, AlteTra.CalculsDADSU.Donnees.RubriqueGroupe groupe)
		{
			var dsn = dadsu as DSNBase;
			if (dsn != null)
				dsn.AddIndividuNonSalarie(groupe);
		}

		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S89.G00.91.002
	/// "Individu non salarié"
	/// </summary>
	[Serializable]
	public class S89_G00_91_002 : SxxDonnee
	{
		#region constructeurs / destructeurs
		public S89_G00_91_002(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion

		#region overrides

		/// <summary>
		/// The changed value is memorised on the enclosing S89.G00.91 group when one exists.
		/// </summary>
		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			var groupe = rubrique.FindAncetre("S89.G00.91");
			if (groupe != null)
				groupe.MemoriseValeur(rubrique);
		}
		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S89.G00.91.004
	/// "Individu non salarié"
	/// </summary>
	[Serializable]
	public class S89_G00_91_004 : SxxDonnee
	{
		#region constructeurs / destructeurs
		public S89_G00_91_004(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion

		#region overrides

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			var groupe = rubrique.FindAncetre("S89.G00.91");
			if (groupe != null)
				groupe.MemoriseValeur(rubrique);
		}
		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S89.G00.91.008
	/// "Individu non salarié"
	/// </summary>
	[Serializable]
	public class S89_G00_91_008 : SxxDonneeAdresseDSNVoie
	{
		#region constructeurs / destructeurs
		public S89_G00_91_008(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S89.G00.91.009
	/// "Individu non salarié"
	/// </summary>
	[Serializable]
	public class S89_G00_91_009 : SxxDonneeAdresseDSNCodePostal
	{
		#region constructeurs / destructeurs
		/// <summary>
		/// The two codes name the sibling country code and foreign distribution code fields. The
		/// meaning of the two flags is set by the base class.
		/// </summary>
		public S89_G00_91_009(SxxGroupe parent, XmlElement element)
			: base(parent, element, "S89.G00.91.011", "S89.G00.91.012", true, true)
		{
		}
		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S89.G00.91.010
	/// "Individu non salarié"
	/// </summary>
	[Serializable]
	public class S89_G00_91_010 : SxxDonneeAdresseDSNLocalite
	{
		#region constructeurs / destructeurs
		/// <summary>
		/// The two codes name the sibling postal code and country code fields of the same address.
		/// </summary>
		public S89_G00_91_010(SxxGroupe parent, XmlElement element)
			: base(parent, element, "S89.G00.91.009", "S89.G00.91.011")
		{
		}
		#endregion

		#region Overrides

		/// <summary>
		/// The town is exported in upper case without accents. Null is passed through as null.
		/// </summary>
		protected override string ValeurPourFichierSpecifique(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message)
		{
			//uniquement pour l'INS
			if (valeur == null)
				return null;
			return PaieOutils.MajusculesSansAccents(valeur);
		}
		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S89.G00.91.011
	/// "Individu non salarié"
	/// </summary>
	[Serializable]
	public class S89_G00_91_011 : SxxDonneeAdresseDSNCodePays
	{
		#region constructeurs / destructeurs
		public S89_G00_91_011(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S89.G00.91.012
	/// "Individu non salarié"
	/// </summary>
	[Serializable]
	public class S89_G00_91_012 : SxxDonneeAdresseDSNCodeDistributionEtranger
	{
		#region constructeurs / destructeurs
		/// <summary>
		/// Refers to the sibling country code field, S89.G00.91.011.
		/// </summary>
		public S89_G00_91_012(SxxGroupe parent, XmlElement element)
			: base(parent, element, "S89.G00.91.011")
		{
		}
		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S89.G00.91.013
	/// "Individu non salarié"
	/// </summary>
	[Serializable]
	public class S89_G00_91_013 : SxxDonneeAdresseDSNComplement
	{
		#region constructeurs / destructeurs
		public S89_G00_91_013(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S89.G00.91.014
	/// "Individu non salarié"
	/// </summary>
	[Serializable]
	public class S89_G00_91_014 : SxxDonneeAdresseDSNServiceDistribution
	{
		#region constructeurs / destructeurs
		public S89_G00_91_014(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Donnée
	/// VERSION DSN S89.G00.91.016
	/// "Individu non salarié"
	/// </summary>
	[Serializable]
	public class S89_G00_91_016 : SxxDonnee
	{
		#region constructeurs / destructeurs
		public S89_G00_91_016(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion

		#region overrides

		public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
		{
			var groupe = rubrique.FindAncetre("S89.G00.91");
			if (groupe != null)
				groupe.MemoriseValeur(rubrique);
		}
		#endregion
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Groupe
	/// VERSION DSN S89.G00.92
	/// "Base INS spécifique ou assiette des autres prestations"
	/// </summary>
	[Serializable]
	public class S89_G00_92 : SxxGroupe
	{
		#region constructeurs / destructeurs
		public S89_G00_92(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion

		#region Overrides

		/// <summary>
		/// Adds the INS specific base only for a DSNBase declaration.
		/// </summary>
		internal override void CreationFiche(DADSUBase dadsu, AlteTra.CalculsDADSU.Donnees.RubriqueGroupe groupe)
		{
			var dsn = dadsu as DSNBase;
			if (dsn != null)
				dsn.AddBaseSpecifiqueINS(groupe);
		}

		#endregion

		/// <summary>
		/// Spécifie la rubrique mère associée à une rubrique de type Donnée
		/// VERSION DSN S89.G00.92.001
		/// "Base INS spécifique ou assiette des autres prestations"
		/// </summary>
		[Serializable]
		public class S89_G00_92_001 : SxxDonnee
		{
			#region constructeurs / destructeurs
			public S89_G00_92_001(SxxGroupe parent, XmlElement element)
				: base(parent, element)
			{
			}
			#endregion

			#region overrides

			/// <summary>
			/// Keeps the S89.G00.92 group's memorised values in step with this field.
			/// </summary>
			public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
			{
				var groupe = rubrique.FindAncetre("S89.G00.92");
				if (groupe != null)
					groupe.MemoriseValeur(rubrique);
			}
			#endregion
		}

		/// <summary>
		/// Spécifie la rubrique mère associée à une rubrique de type Donnée
		/// VERSION DSN S89.G00.92.002
		/// "Base INS spécifique ou assiette des autres prestations"
		/// </summary>
		[Serializable]
		public class S89_G00_92_002 : SxxDonnee
		{
			#region constructeurs / destructeurs
			public S89_G00_92_002(SxxGroupe parent, XmlElement element)
				: base(parent, element)
			{
			}
			#endregion

			#region overrides

			public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
			{
				var groupe = rubrique.FindAncetre("S89.G00.92");
				if (groupe != null)
					groupe.MemoriseValeur(rubrique);
			}
			#endregion
		}

		/// <summary>
		/// Spécifie la rubrique mère associée à une rubrique de type Donnée
		/// VERSION DSN S89.G00.92.004
		/// "Base INS spécifique ou assiette des autres prestations"
		/// </summary>
		[Serializable]
		public class S89_G00_92_004 : SxxDonnee
		{
			#region constructeurs / destructeurs
			public S89_G00_92_004(SxxGroupe parent, XmlElement element)
				: base(parent, element)
			{
			}
			#endregion

			#region overrides

			public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
			{
				var groupe = rubrique.FindAncetre("S89.G00.92");
				if (groupe != null)
					groupe.MemoriseValeur(rubrique);
			}
			#endregion
		}

		/// <summary>
		/// Spécifie la rubrique mère associée à une rubrique de type Donnée
		/// VERSION DSN S89.G00.92.005
		/// "Base INS spécifique ou assiette des autres prestations"
		/// </summary>
		[Serializable]
		public class S89_G00_92_005 : SxxDonnee
		{
			#region constructeurs / destructeurs
			public S89_G00_92_005(SxxGroupe parent, XmlElement element)
				: base(parent, element)
			{
			}
			#endregion

			#region overrides

			public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
			{
				var groupe = rubrique.FindAncetre("S89.G00.92");
				if (groupe != null)
					groupe.MemoriseValeur(rubrique);
			}
			#endregion
		}

		/// <summary>
		/// Spécifie la rubrique mère associée à une rubrique de type Donnée
		/// VERSION DSN S89.G00.92.011
		/// "Base INS spécifique ou assiette des autres prestations"
		/// </summary>
		[Serializable]
		public class S89_G00_92_011 : SxxDonnee
		{
			#region constructeurs / destructeurs
			public S89_G00_92_011(SxxGroupe parent, XmlElement element)
				: base(parent, element)
			{
			}
			#endregion

			#region overrides

			public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
			{
				var groupe = rubrique.FindAncetre("S89.G00.92");
				if (groupe != null)
					groupe.MemoriseValeur(rubrique);
			}
			#endregion
		}
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Groupe
	/// VERSION DSN S89.G00.93
	/// "Régularisation de cotisations INS"
	/// </summary>
	[Serializable]
	public class S89_G00_93 : SxxGroupe
	{
		#region constructeurs / destructeurs
		public S89_G00_93(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion

		#region Overrides

		/// <summary>
		/// Adds the INS contribution adjustment only for a DSNBase declaration.
		/// </summary>
		internal override void CreationFiche(DADSUBase dadsu, AlteTra.CalculsDADSU.Donnees.RubriqueGroupe groupe)
		{
			var dsn = dadsu as DSNBase;
			if (dsn != null)
				dsn.AddRegularisationPasINS(groupe);
		}

		#endregion

		/// <summary>
		/// Spécifie la rubrique mère associée à une rubrique de type Donnée
		/// VERSION DSN S89.G00.93.001
		/// "Régularisation de cotisations INS"
		/// </summary>
		[Serializable]
		public class S89_G00_93_001 : SxxDonnee
		{
			#region constructeurs / destructeurs
			public S89_G00_93_001(SxxGroupe parent, XmlElement element)
				: base(parent, element)
			{
			}
			#endregion

			#region overrides

			/// <summary>
			/// Keeps the S89.G00.93 group's memorised values in step with this field.
			/// </summary>
			public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
			{
				var groupe = rubrique.FindAncetre("S89.G00.93");
				if (groupe != null)
					groupe.MemoriseValeur(rubrique);
			}
			#endregion
		}

		/// <summary>
		/// Spécifie la rubrique mère associée à une rubrique de type Donnée
		/// VERSION DSN S89.G00.93.002
		/// "Régularisation de cotisations INS"
		/// </summary>
		[Serializable]
		public class S89_G00_93_002 : SxxDonnee
		{
			#region constructeurs / destructeurs
			public S89_G00_93_002(SxxGroupe parent, XmlElement element)
				: base(parent, element)
			{
			}
			#endregion

			#region overrides

			public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
			{
				var groupe = rubrique.FindAncetre("S89.G00.93");
				if (groupe != null)
					groupe.MemoriseValeur(rubrique);
			}
			#endregion
		}
	}

	/// <summary>
	/// Spécifie la rubrique mère associée à une rubrique de type Groupe
	/// VERSION DSN S89.G00.94
	/// "Cotisation INS"
	/// </summary>
	[Serializable]
	public class S89_G00_94 : SxxGroupe
	{
		#region constructeurs / destructeurs
		public S89_G00_94(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion

		#region Overrides

		/// <summary>
		/// Adds the INS contribution only for a DSNBase declaration.
		/// </summary>
		internal override void CreationFiche(DADSUBase dadsu, AlteTra.CalculsDADSU.Donnees.RubriqueGroupe groupe)
		{
			var dsn = dadsu as DSNBase;
			if (dsn != null)
				dsn.AddCotisationINS(groupe);
		}

		#endregion

		/// <summary>
		/// Spécifie la rubrique mère associée à une rubrique de type Donnée
		/// VERSION DSN S89.G00.94.001
		/// "Cotisation INS"
		/// </summary>
		[Serializable]
		public class S89_G00_94_001 : SxxDonnee
		{
			#region constructeurs / destructeurs
			public S89_G00_94_001(SxxGroupe parent, XmlElement element)
				: base(parent, element)
			{
			}
			#endregion

			#region overrides

			/// <summary>
			/// Keeps the S89.G00.94 group's memorised values in step with this field.
			/// </summary>
			public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
			{
				var groupe = rubrique.FindAncetre("S89.G00.94");
				if (groupe != null)
					groupe.MemoriseValeur(rubrique);
			}
			#endregion
		}

		/// <summary>
		/// Spécifie la rubrique mère associée à une rubrique de type Donnée
		/// VERSION DSN S89.G00.94.002
		/// "Cotisation INS"
		/// </summary>
		[Serializable]
		public class S89_G00_94_002 : SxxDonnee
		{
			#region constructeurs / destructeurs
			public S89_G00_94_002(SxxGroupe parent, XmlElement element)
				: base(parent, element)
			{
			}
			#endregion

			#region overrides

			public override void OnValeurChanged(RubriqueDonnee rubrique, string oldValeur, string newValeur)
			{
				var groupe = rubrique.FindAncetre("S89.G00.94");
				if (groupe != null)
					groupe.MemoriseValeur(rubrique);
			}
			#endregion
		}
	}
}
