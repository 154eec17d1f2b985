/*
 * Reads and writes the fee-beneficiary items of a declaration against the payroll data. The
 * constructor looks up the item's number once in the beneficiary correspondence table of the
 * DADSUPaie. GetFromPaie and SetToPaie then compare the stored name with the Champ_ constants to
 * pick one private getter or setter. Every getter and setter fetches its record again from
 * DadsuPaie on each call, so nothing is cached between reads and writes. A missing beneficiary
 * gives null on read and false on write, and SetToPaie passes that result back to its caller.
 */
using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees
{
	///<summary>
	///	Type
	///</summary>
	[Serializable]
	public class RubriqueDonneeHonoraireBeneficiaire : RubriqueDonneePaie
	{
		#region Attributes

		/// <summary>
		/// Null when the item number has no entry in the beneficiary correspondence table; reads
		/// then fall back to the base class.
		/// </summary>
		private readonly string _nomDonneePaie;

		#endregion

		#region Constructors

		/// <summary>
		/// These are the values the correspondence table must hold for an item to be handled here.
		/// The dispatch compares them with ordinal string equality, so a name that differs in case
		/// or spelling is treated as unknown: null on read and false on write.
		/// </summary>
		public const string Champ_ProfessionOuQualite = "HonoraireBeneficiaire_ProfessionOuQualite";
		public const string Champ_Nom = "HonoraireBeneficiaire_Nom";
		public const string Champ_Prenom = "HonoraireBeneficiaire_Prenom";
		public const string Champ_RaisonSociale = "HonoraireBeneficiaire_RaisonSociale";
		public const string Champ_Siren = "HonoraireBeneficiaire_Siren";
		public const string Champ_Nic = "HonoraireBeneficiaire_Nic";
		public const string Champ_CodeRetenueSource = "HonoraireBeneficiaire_CodeRetenueSource";
		public const string Champ_TVADroitsAuteurs = "HonoraireBeneficiaire_TVADroitsAuteurs";

		/// <summary>
		/// Dadsu must be a DADSUPaie for the cast to give a table to look in. When the number has
		/// no entry, TryGetValue leaves the field null and the item stays unmapped for the life of
		/// the object.
		/// </summary>
		public RubriqueDonneeHonoraireBeneficiaire(AlteTra.CalculsDADSU.Donnees.RubriqueGroupe parent, SxxBase rubriqueCahierTechnique, DADSURubriqueCached rubriqueCached)
			: base(parent, rubriqueCahierTechnique, rubriqueCached)
		{
			(Dadsu as DADSUPaie).CorrespondancesHonoraireBeneficiaireDADSUPaie.TryGetValue(Numero, out _nomDonneePaie);
		}

		#endregion

		#region Getter & setter

		#region ProfessionOuQualite

		private string GetProfessionOuQualite()
		{
			// The beneficiary is asked for on every call. When there is none the getter gives
			// null, just as an empty field would, so callers cannot tell the two cases apart.
			var ibeneficiaire = DadsuPaie.GetBeneficiaire();
			if (ibeneficiaire != null)
			{
				return ibeneficiaire.Activite;
			}
			return null;
		}

		private bool SetProfessionOuQualite(string value)
		{
			// False tells SetToPaie the value had nowhere to go; every setter below follows the
			// same rule.
			var ibeneficiaire = DadsuPaie.GetBeneficiaire();
			if (ibeneficiaire != null)
			{
				ibeneficiaire.Activite = value;
				return true;
			}
			return false;
		}

		#endregion ProfessionOuQualite

		#region Nom

		private string GetNom()
		{
			var ibeneficiaire = DadsuPaie.GetBeneficiaire();
			if (ibeneficiaire != null)
			{
				return ibeneficiaire.Nom;
			}
			return null;
		}

		private bool SetNom(string value)
		{
			var ibeneficiaire = DadsuPaie.GetBeneficiaire();
			if (ibeneficiaire != null)
			{
				ibeneficiaire.Nom = value;
				return true;
			}
			return false;
		}

		#endregion Nom

		#region Prenom

		private string GetPrenom()
		{
			var ibeneficiaire = DadsuPaie.GetBeneficiaire();
			if (ibeneficiaire != null)
			{
				return ibeneficiaire.Prenom;
			}
			return null;
		}

		private bool SetPrenom(string value)
		{
			var ibeneficiaire = DadsuPaie.GetBeneficiaire();
			if (ibeneficiaire != null)
			{
				ibeneficiaire.Prenom = value;
				return true;
			}
			return false;
		}

		#endregion Prenom

		#region RaisonSociale

		private string GetRaisonSociale()
		{
			var ibeneficiaire = DadsuPaie.GetBeneficiaire();
			if (ibeneficiaire != null)
			{
				return ibeneficiaire.RaisonSociale;
			}
			return null;
		}

		private bool SetRaisonSociale(string value)
		{
			var ibeneficiaire = DadsuPaie.GetBeneficiaire();
			if (ibeneficiaire != null)
			{
				ibeneficiaire.RaisonSociale = value;
				return true;
			}
			return false;
		}

		#endregion RaisonSociale

		#region Siren

		/// <summary>
		/// Siren and Nic are passed through as plain strings, with no check on length or digits
		/// here.
		/// </summary>
		private string GetSiren()
		{
			var ibeneficiaire = DadsuPaie.GetBeneficiaire();
			if (ibeneficiaire != null)
			{
				return ibeneficiaire.Siren;
			}
			return null;
		}

		private bool SetSiren(string value)
		{
			var ibeneficiaire = DadsuPaie.GetBeneficiaire();
			if (ibeneficiaire != null)
			{
				ibeneficiaire.Siren = value;
				return true;
			}
			return false;
		}

		#endregion Siren

		#region Nic

		private string GetNic()
		{
			var ibeneficiaire = DadsuPaie.GetBeneficiaire();
			if (ibeneficiaire != null)
			{
				return ibeneficiaire.Nic;
			}
			return null;
		}

		private bool SetNic(string value)
		{
			var ibeneficiaire = DadsuPaie.GetBeneficiaire();
			if (ibeneficiaire != null)
			{
				ibeneficiaire.Nic = value;
				return true;
			}
			return false;
		}

		#endregion Nic

		#region CodeRetenueSource

		/// <summary>
		/// RetenueSource.Aucun is shown as no value, so the declaration carries an empty field
		/// rather than a code for it.
		/// </summary>
		private string GetCodeRetenueSource()
		{
			var ibeneficiaire = DadsuPaie.GetBeneficiaire();
			if (ibeneficiaire != null)
			{
				// Example: a beneficiary whose code is Aucun reads as null. Any other code is
				// turned into its text by EnumToString, and SetCodeRetenueSource turns that text
				// back through StringToEnum.
				if (ibeneficiaire.CodeRetenueSource == RetenueSource.Aucun)
				{
					return null;
				}
				return PaieUbiquisHelper.EnumToString(ibeneficiaire.CodeRetenueSource);
			}
			return null;
		}

		private bool SetCodeRetenueSource(string value)
		{
			var ibeneficiaire = DadsuPaie.GetBeneficiaire();
			if (ibeneficiaire != null)
			{
				// Null and empty both map back to Aucun, so an empty value written and read again
				// stays empty.
				if (string.IsNullOrEmpty(value))
				{
					ibeneficiaire.CodeRetenueSource = RetenueSource.Aucun;
				}
				else
				{
					// Any non-empty text is handed to StringToEnum and the result is cast, so the
					// text must be one that the helper maps to a RetenueSource member.
					ibeneficiaire.CodeRetenueSource = (RetenueSource) PaieUbiquisHelper.StringToEnum(typeof(RetenueSource), value);
				}
				return true;
			}
			return false;
		}

		#endregion CodeRetenueSource	

		#region TVADroitsAuteurs

		/// <summary>
		/// Reads from the fee record, not from the beneficiary; the result is not checked for null,
		/// unlike the other getters here.
		/// </summary>
		private string GetTVADroitsAuteurs()
		{
			var honoraire = DadsuPaie.GetDADSUHonoraire();

			// NullableDecimalToString comes from the base class and turns the optional amount into
			// the declaration text.
			return NullableDecimalToString(honoraire.TVADroitsAuteurs);
		}

		/// <summary>
		/// Always reports success; the converted amount, possibly null, replaces the previous
		/// value.
		/// </summary>
		private bool SetTVADroitsAuteurs(string value)
		{
			var honoraire = DadsuPaie.GetDADSUHonoraire();
			// The fee record itself is passed to ConvertToMontant along with the text.
			honoraire.TVADroitsAuteurs = PaieUbiquisHelper.ConvertToMontant(honoraire, value);
			return true;
		}

		#endregion TVADroitsAuteurs

		#endregion

		#region Implémentation des méthodes de RubriqueDonnee
		/// <summary>
		/// valeurFinale is only set by the base fallback for unmapped items.
		/// </summary>
		protected override string GetFromPaie(IPaieTransactable objetPaie, out bool valeurFinale)
		{
			// This is set before any branch because C# requires every out parameter to be
			// assigned, so mapped items always report false.
			valeurFinale = false;
			if (_nomDonneePaie == null)
			{
				// Unmapped items are read the way the base class reads them, while SetToPaie
				// refuses to write them. Such an item can therefore be read here but never
				// changed.
				return base.GetFromPaie(objetPaie, out valeurFinale);
			}
			if (_nomDonneePaie == Champ_ProfessionOuQualite)
			{
				return GetProfessionOuQualite();
			}
			if (_nomDonneePaie == Champ_Nom)
			{
				return GetNom();
			}
			if (_nomDonneePaie == Champ_Prenom)
			{
				return GetPrenom();
			}
			if (_nomDonneePaie == Champ_RaisonSociale)
			{
				return GetRaisonSociale();
			}
			if (_nomDonneePaie == Champ_Siren)
			{
				return GetSiren();
			}
			if (_nomDonneePaie == Champ_Nic)
			{
				return GetNic();
			}
			if (_nomDonneePaie == Champ_CodeRetenueSource)
			{
				return GetCodeRetenueSource();
			}
			if (_nomDonneePaie == Champ_TVADroitsAuteurs)
			{
				return GetTVADroitsAuteurs();
			}
			else return null;
		}

		/// <summary>
		/// Unmapped items are refused rather than passed to the base class.
		/// </summary>
		protected override bool SetToPaie(IPaieTransactable objetPaie, string value)
		{
			if (_nomDonneePaie == null)
			{
				return false;
			}

			if (_nomDonneePaie == Champ_ProfessionOuQualite)
			{
				return SetProfessionOuQualite(value);
			}
			if (_nomDonneePaie == Champ_Nom)
			{
				return SetNom(value);
			}
			if (_nomDonneePaie == Champ_Prenom)
			{
				return SetPrenom(value);
			}
			if (_nomDonneePaie == Champ_RaisonSociale)
			{
				return SetRaisonSociale(value);
			}
			if (_nomDonneePaie == Champ_Siren)
			{
				return SetSiren(value);
			}
			if (_nomDonneePaie == Champ_Nic)
			{
				return SetNic(value);
			}
			if (_nomDonneePaie == Champ_CodeRetenueSource)
			{
				return SetCodeRetenueSource(value);
			}
			if (_nomDonneePaie == Champ_TVADroitsAuteurs)
			{
				return SetTVADroitsAuteurs(value);
			}
			// Writes follow the same rule: a mapped name outside the constants is refused.
			return false;
		}
		#endregion

	}
}
