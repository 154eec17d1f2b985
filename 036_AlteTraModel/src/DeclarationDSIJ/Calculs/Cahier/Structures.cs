using System;
using System.Xml.Serialization;
using AlteTra.Model.Main.Binding;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
	/// <summary>
	/// Base pour les données de paie.
	/// </summary>
	public class Structure_Base : PaieGenericDataSource
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		public Structure_Base()
		{
		}
	}

	/// <summary>
	/// Adresse géographique postale (3293).
	/// </summary>
	[Serializable()]
	public class Structure_AdresseGeoPostale : Structure_Base
	{
		/// <summary>
		/// Nom de la voie (3401).
		/// </summary>
		private Simple_NomVoie _nomVoie;

		/// <summary>
		/// Nom de la voie (3401).
		/// </summary>
		public string NomVoie
		{
			get
			{
				return _nomVoie;
			}
			set
			{
				SetValue(ref _nomVoie, (Simple_NomVoie) value, "NomVoie");
			}
		}

		//------------------------------------

		/// <summary>
		/// Mention de distribution (BATIMENT A).
		/// </summary>
		private Simple_LigneAdresse _mentionDistribution;

		/// <summary>
		/// Mention de distribution (BATIMENT A).
		/// </summary>
		public string MentionDistribution
		{
			get
			{
				return _mentionDistribution;
			}
			set
			{
				SetValue(ref _mentionDistribution, (Simple_LigneAdresse) value, "MentionDistribution");
			}
		}

		//------------------------------------

		private string _UI_CodePostal;

        /// <summary>
        /// Code postal (3254).
        /// </summary>
        [XmlIgnore]
        public string UI_CodePostal
		{
			get
			{
				return _UI_CodePostal;
			}
			set
			{
				SetValue(ref _UI_CodePostal, value, "UI_CodePostal");
			}
		}

		//------------------------------------

		private string _UI_Ville;

		/// <summary>
        /// Ville (3308 : ListeEtat 'Insee_commune').
		/// </summary>
        [XmlIgnore]
		public string UI_Ville
		{
			get
			{
				return _UI_Ville;
			}
			set
			{
				SetValue(ref _UI_Ville, value, "UI_Ville");
			}
		}

        /// <summary>
        /// Localité (LOCALITE = UI_CodePostal + UI_Ville) (3402).
        /// </summary>
        public Simple_LigneAdresse Localite
        {
            get
            {
                string l = UI_CodePostal;
                // Adds a single separating space unless the postal code already ends with one, for
                // example "75001" and "PARIS" give "75001 PARIS".
                if (!string.IsNullOrEmpty(l) && (l[l.Length-1] != ' '))
                {
                    l += " ";
                }
                // With an empty postal code the result is the city alone, with no leading space.
                l += UI_Ville;
                return l;
            }
            set
            {
                // Computed from UI_CodePostal and UI_Ville; the setter exists only so the property
                // is serialized, and assigning it throws.
                throw new Exception("Cannot set read-only property ");
            }
        }

		//------------------------------------

		/// <summary>
		/// Nom du Pays (code Eurotax). (3293).
		/// </summary>
		private Simple_LigneAdresse _nomPays;

        /// <summary>
        /// Nom du Pays (code Eurotax). (3293).
        /// </summary>
		public string NomPays
		{
			get
			{
				return _nomPays;
			}
			set
			{
				SetValue(ref _nomPays, (Simple_LigneAdresse) value, "NomPays");
			}
		}
	}

    /// <summary>
    /// Langue (#) utilisé(e) pour les communications en DSIJ (3337).
    /// </summary>
    [Serializable()]
    public class Structure_Langue
    {
    }

    /// <summary>
    /// Nationalité (3426).
    /// </summary>
    [Serializable()]
    public class Structure_Nationalite
    {
    }

	/// <summary>
	/// Composants du nom d'une personne physique.
	/// </summary>
	[Serializable()]
	public class Structure_Nom : Structure_Base
	{
		//------------------------------------

        /// <summary>
		/// Civilité (3191 : ListeEtat LT240).
        /// </summary>
		private Simple_CodeCivilite _civilite;

        /// <summary>
        /// Civilité (3191 : ListeEtat LT240).
        /// </summary>
        public string Civilite
		{
			get
			{
				return _civilite;
			}
			set
			{
				SetValue(ref _civilite, (Simple_CodeCivilite) value, "Civilite");
			}
		}

		//------------------------------------

		/// <summary>
		/// Nom d'usage (3398).
		/// </summary>
		private Base_3398 _usage;

		/// <summary>
		/// Nom d'usage (3398).
		/// </summary>
		public string Usage
		{
			get
			{
				return _usage;
			}
			set
			{
				SetValue(ref _usage, (Base_3398) value, "Usage");
			}
		}

		//------------------------------------

		/// <summary>
		/// Prénom(s) (3398).
		/// </summary>
		private Base_3398 _prenom;

		/// <summary>
		/// Prénom(s) (3398).
		/// </summary>
		public string Prenom
		{
			get
			{
				return _prenom;
			}
			set
			{
				SetValue(ref _prenom, (Base_3398) value, "Prenom");
			}
		}

		//------------------------------------

		/// <summary>
		/// Nom - Nom de naissance (3398).
		/// </summary>
		private Base_3398 _famille;

		/// <summary>
		/// Nom - Nom de naissance (3398).
		/// </summary>
		public string Famille
		{
			get
			{
				return _famille;
			}
			set
			{
				SetValue(ref _famille, (Base_3398) value, "Famille");
			}
		}
	}

	/// <summary>
	/// Objet associé (3180).
	/// </summary>
	[Serializable()]
	public class Structure_ObjetAssocie
	{
	}

	/// <summary>
    /// Plage horaire au format lisible (3149).
	/// </summary>
    [Serializable()]
    public class Structure_PlageHoraire
    {
    }

    /// <summary>
    /// Relevé d'identité bancaire (p.ex. pour un compte employeur) (4461).
    /// </summary>
    [Serializable()]
    public class Structure_RelevedIdentiteBancaire
    {
        //------------------------------------

        private Base_3192 _libelle = new Base_3192("Libelle", null);

        /// <summary>
        /// Each sub-field starts as its own object with a null value, so Libelle, IBAN and BIC are
        /// never null unless replaced.
        /// </summary>
        public Base_3192 Libelle { get { return _libelle; } set { _libelle = value; } }

        //------------------------------------

        private Base_3194 _IBAN = new Base_3194("IBAN", null);

        public Base_3194 IBAN { get { return _IBAN; } set { _IBAN = value; } }

        //------------------------------------

        private Base_3433 _BIC = new Base_3433("BIC", null);

        public Base_3433 BIC { get { return _BIC; } set { _BIC = value; } }
    }

	/// <summary>
	/// Coordonnées télécom (3147).
	/// </summary>
	[Serializable()]
	public class Structure_Telecommunication : Structure_Base
	{
		//------------------------------------

		private Base_3155 _type;

		/// <summary>
		/// Held in a Base_3155, so the value goes through that type's conversion on every
		/// assignment.
		/// </summary>
		public string Type
		{
			get
			{
				return _type;
			}
			set
			{
				SetValue(ref _type, (Base_3155) value, "Type");
			}
		}

		//------------------------------------

		private Base_3148 _numero;

		public string Numero
		{
			get
			{
				return _numero;
			}
			set
			{
				SetValue(ref _numero, (Base_3148) value, "Numero");
			}
		}
	}
}
