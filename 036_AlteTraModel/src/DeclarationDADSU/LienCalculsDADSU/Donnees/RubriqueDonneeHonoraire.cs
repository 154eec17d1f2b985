/*
 * Maps one fee item of the DADSU declaration onto payroll data. The constructor looks up the item
 * number in the correspondence table once. GetFromPaie then sends reads to the NIC or to one of
 * three amount readers by the field name found, or to the base class when no name was found. The
 * three amount readers follow one pattern: they take the nature code of the parent group, pick one
 * nullable amount from the fee data by that code, and convert it with NullableDecimalToString.
 * Writes are always refused.
 */
using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees
{
	///<summary>
	///	Type
	///</summary>
	[Serializable]
	public class RubriqueDonneeHonoraire : RubriqueDonneePaie
	{

		#region Attributes

		/// <summary>
		/// Null when the item number has no entry in the fee correspondence table; reads then fall
		/// back to the base class.
		/// </summary>
		private readonly string _nomDonneePaie;

		#endregion

		#region Constructors

		/// <summary>
		/// GetFromPaie compares _nomDonneePaie with these values, so the correspondence table must
		/// hold exactly these strings for an item to reach the readers below.
		/// </summary>
		public const string Champ_NIC = "Etablissement_NIC";
		public const string Champ_AvantagesNature = "Honoraire_AvantagesNature";
		public const string Champ_Indemnites = "Honoraire_Indemnites";
		public const string Champ_Remunerations = "Honoraire_Remunerations";

		/// <summary>
		/// The lookup runs once and the field is readonly, so an item keeps the mapping it found at
		/// construction for its whole lifetime.
		/// </summary>
		public RubriqueDonneeHonoraire(AlteTra.CalculsDADSU.Donnees.RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DADSURubriqueCached rubriqueCached)
			: base(parent, rubriqueCahierTechnique, rubriqueCached)
		{
			(Dadsu as DADSUPaie).CorrespondancesHonoraireDADSUPaie.TryGetValue(Numero, out _nomDonneePaie);
		}

		#endregion

		#region Getter & setter

		#region NIC
		private string GetNIC()
		{
			// The NIC is read from the declaration as a whole and, unlike the amounts, does not
			// depend on the parent group.
			return DadsuPaie.GetNicEtablissement();
		}
		#endregion

		#region AvantagesNature
		/// <summary>
		/// The returned amount depends on the nature code of the enclosing group, so the same item
		/// yields a different field per group, for example code "02" reads Logement.
		/// </summary>
		private string GetAvantagesNature()
		{
			// Outside a nature group the code stays null and the method returns null.
			var rubriqueGroupe = Parent as RubriqueGroupeNaturePaie;
			var dadsuHonoraire = DadsuPaie.GetDADSUHonoraire();
			string codeNature = null;

			if (rubriqueGroupe != null)
			{
				codeNature = rubriqueGroupe.CodeNature;
			}
			if (dadsuHonoraire != null && !String.IsNullOrEmpty(codeNature))
			{
				decimal? retour = null;

				// Codes are compared as exact strings, so "1" would not match "01". Any code
				// without a branch leaves retour null for NullableDecimalToString.
				if (codeNature == "01")
				{
					retour = dadsuHonoraire.Nourriture;
				}
				else if (codeNature == "02")
				{
					retour = dadsuHonoraire.Logement;
				}
				else if (codeNature == "03")
				{
					retour = dadsuHonoraire.Voiture;
				}
				else if (codeNature == "04")
				{
					retour = dadsuHonoraire.NouvellesTechnologies;
				}
				else if (codeNature == "09")
				{
					retour = dadsuHonoraire.AutreAvantage;
				}

				return NullableDecimalToString(retour);
			}
			return null;
		}
		#endregion

		#region Indemnites
		private string GetIndemnites()
		{
			var rubriqueGroupe = Parent as RubriqueGroupeNaturePaie;
			var dadsuHonoraire = DadsuPaie.GetDADSUHonoraire();
			string codeNature = null;

			if (rubriqueGroupe != null)
			{
				codeNature = rubriqueGroupe.CodeNature;
			}
			if (dadsuHonoraire != null && !String.IsNullOrEmpty(codeNature))
			{
				decimal? retour = null;

				// Only codes 01 to 03 are mapped for indemnities. Every other code keeps the null
				// amount.
				if (codeNature == "01")
				{
					retour = dadsuHonoraire.AllocationsForfaitaires;
				}
				else if (codeNature == "02")
				{
					retour = dadsuHonoraire.Remboursement;
				}
				else if (codeNature == "03")
				{
					retour = dadsuHonoraire.PriseEnChargeEmployeur;
				}

				return NullableDecimalToString(retour);
			}
			return null;
		}
		#endregion

		#region Remunerations
		/// <summary>
		/// Codes "09" and "10" have no branch, so groups with those codes get the null amount.
		/// </summary>
		private string GetRemunerations()
		{
			var rubriqueGroupe = Parent as RubriqueGroupeNaturePaie;
			var dadsuHonoraire = DadsuPaie.GetDADSUHonoraire();
			string codeNature = null;

			if (rubriqueGroupe != null)
			{
				codeNature = rubriqueGroupe.CodeNature;
			}
			if (dadsuHonoraire != null && !String.IsNullOrEmpty(codeNature))
			{
				decimal? retour = null;

				if (codeNature == "01")
				{
					retour = dadsuHonoraire.HonorairesVacations;
				}
				else if (codeNature == "02")
				{
					retour = dadsuHonoraire.Commissions;
				}
				else if (codeNature == "03")
				{
					retour = dadsuHonoraire.Courtages;
				}
				else if (codeNature == "04")
				{
					retour = dadsuHonoraire.Ristournes;
				}
				else if (codeNature == "05")
				{
					retour = dadsuHonoraire.JetonsPresence;
				}
				else if (codeNature == "06")
				{
					retour = dadsuHonoraire.DroitsAuteur;
				}
				else if (codeNature == "07")
				{
					retour = dadsuHonoraire.DroitsInventeur;
				}
				else if (codeNature == "08")
				{
					retour = dadsuHonoraire.AutresRemunerations;
				}
				else if (codeNature == "11")
				{
					// Code 11 is the last mapped code, so any higher code also keeps the null
					// amount.
					retour = dadsuHonoraire.RetenueImpotsRevenu;
				}

				return NullableDecimalToString(retour);
			}
			return null;
		}
		#endregion

		#endregion

		#region Implémentation des méthodes de RubriqueDonnee
		protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
		{
			// valeurFinale is set before any branch so the out parameter is assigned on every
			// path. Only the base-class path can change it.
			valeurFinale = false;
			if (_nomDonneePaie == null)
			{
				// Items without a correspondence keep the base class's payroll lookup, including
				// the valeurFinale it reports.
				return base.GetFromPaie(objetPaie, out valeurFinale);
			}
			if (_nomDonneePaie == Champ_NIC)
			{
				return GetNIC();
			}
			if (_nomDonneePaie == Champ_AvantagesNature)
			{
				return GetAvantagesNature();
			}
			if (_nomDonneePaie == Champ_Indemnites)
			{
				return GetIndemnites();
			}
			if (_nomDonneePaie == Champ_Remunerations)
			{
				return GetRemunerations();
			}
			// A correspondence that names none of the four fields gives null rather than falling
			// back to the base class.
			return null;
		}

		/// <summary>
		/// Fee data is read-only through this mapping; every write is refused.
		/// </summary>
		protected override bool SetToPaie(IPaieTransactable objetPaie, string value)
		{
			// Unlike GetFromPaie, there is no fallback to the base class here, so even items
			// without a correspondence refuse writes.
			return false;
		}
	   #endregion

	}
}
