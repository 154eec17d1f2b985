using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using static AlteTra.CalculsDADSU.Cahier.SxxBase;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using Action = AlteTra.CalculsDADSU.Cahier.SxxBase.Action;

namespace AlteTra.CalculsDADSU.Fiches
{
	#region Informations contractuelles des salariés (S40.G10)
	/// <summary>
	/// Périodes d'activité du salarié
	/// </summary>
	[Serializable]
	public class FSalariePeriodeActivite : FAncetre
	{
		/// <summary>
		/// Owning employee, resolved from the enclosing S30.G01.00 group when the period is built.
		/// </summary>
		public FSalarie Salarie
		{
			get;
			private set;
		}

		public List<FSalarieContratOrganismePeriode> ContratsOrganismes
		{
			get;
			private set;
		}

		/// <summary>
		/// Registers this period with its employee at construction, so the employee's list fills as
		/// groups are read; building the same group twice would register it twice.
		/// </summary>
		public FSalariePeriodeActivite(DADSUBase dadsu, RubriqueGroupe groupe)
			: base(dadsu, groupe)
		{
			// Caractérisation
			Salarie = dadsu.GetSalarieOfGroupe(groupe.FindAncetre("S30.G01.00"));
            
            // Throws if no employee is found for the S30.G01.00 ancestor, since the result is used
            // unchecked.
            Salarie.AddPeriodeActivite(this);

			ContratsOrganismes = new List<FSalarieContratOrganismePeriode>();
		}

		public string DateDebutAffichee
		{
			get
			{
				return DADSUDateHelper.AfficheDate(DateDebut);
			}
		}

		/// <summary>
		/// Rubrique S40.G01.00.001 : Date de début de la période d'activité
		/// </summary>
		public string DateDebut
		{
			get
			{
				return GetValeur("S40.G01.00.001");
			}
		}

		public string DateDebutInitiale
		{
			get
			{
				return DADSUDateHelper.NullableDateTimeToString(Groupe.DebutPeriode);
			}
		}

		/// <summary>
		/// Rubrique S40.G01.00.002.001 : Motif de début
		/// </summary>
		public string MotifDebut
		{
			get
			{
				return GetValeur("S40.G01.00.002.001");
			}
		}

		public string DateFinAffichee
		{
			get
			{
				return DADSUDateHelper.AfficheDate(DateFin);
			}
		}

		/// <summary>
		/// Rubrique S40.G01.00.003 : Date de fin de la période d'activité
		/// </summary>
		public string DateFin
		{
			get
			{
				return GetValeur("S40.G01.00.003");
			}
		}

		public string DateFinInitiale
		{
			get
			{
				return DADSUDateHelper.NullableDateTimeToString(Groupe.FinPeriode);
			}
		}

		/// <summary>
		/// Rubrique S40.G01.00.004.001 : Motif de fin
		/// </summary>
		public string MotifFin
		{
			get
			{
				return GetValeur("S40.G01.00.004.001");
			}
		}

		/// <summary>
		/// Rubrique S40.G01.00.005 : NIC de l'établissement
		/// </summary>
		public string NicEtablissement
		{
			get
			{
				return GetValeur("S40.G01.00.005");
			}
		}

		/// <summary>
		/// Rubrique S40.G10.00.005 : Code population
		/// </summary>
		public string CodePopulation
		{
			get
			{
				return GetValeur("S40.G10.00.005");
			}
		}

		/// <summary>
		/// Rubrique S40.G10.00.009.001 Code décalage de la paie
		/// </summary>
		public string CodeDecalagePaie
		{
			get
			{
				return GetValeur("S40.G10.00.009.001");
			}
		}

		/// <summary>
		/// Rubrique S40.G10.05.011.001 Numéro de la catégorie socioprofessionnelle correspondant (PCS-ESE)
		/// </summary>
		public string CodePCS_ESE
		{
			get
			{
				return GetValeur("S40.G10.05.011.001");
			}
		}

		/// <summary>
		/// Rubrique S40.G10.05.015.001 Statut conventionnel
		/// </summary>
		public string StatutConventionnel
		{
			get
			{
				return GetValeur("S40.G10.05.015.001");
			}
		}

		/// <summary>
		/// Rubrique S40.G10.05.015.002 Statut conventionnel ARRCO
		/// </summary>
		public string StatutAgircArrco
		{
			get
			{
				return GetValeur("S40.G10.05.015.002");
			}
		}
		
		/// <summary>
		/// Rubrique S40.G10.00.019 Matricule interne
		/// </summary>
		public string MatriculeSalarie
		{
			get
			{
				return GetValeur("S40.G10.00.019");
			}
		}

		/// <summary>
		/// Rubrique S40.G20.00.018.002 Code régime risque maladie
		/// </summary>
		public string CodeRegimeMaladie
		{
			get
			{
				return GetValeur("S40.G20.00.018.002");
			}
		}

		/// <summary>
		/// Rubrique S40.G20.00.018.003 Code régime risque AT, MP (assurance accidents du travail, maladies professionnelles)
		/// </summary>
		public string CodeRegimeAT
		{
			get
			{
				return GetValeur("S40.G20.00.018.003");
			}
		}

		/// <summary>
		/// Rubrique S40.G20.00.018.004 Code régime risque vieillesse (retraite de base)
		/// </summary>
		public string CodeRegimeViellesse
		{
			get
			{
				return GetValeur("S40.G20.00.018.004");
			}
		}

		/// <summary>
		/// Rubrique S40.G10.05.012.003 Code intitulé contrat de travail
		/// </summary>
		public string CodeIntituleContratTravailDroitPrive 
		{
			get
			{
				return GetValeur("S40.G10.05.012.003");
			}
		}
		
		/// <summary>
		/// Rubrique S40.G10.05.012.001 Nature de contrat de travail
		/// </summary>
		public string NatureContratTravailDroitPrive
		{
			get
			{
				return GetValeur("S40.G10.05.012.001");
			}
		}

		/// <summary>
		/// Rubrique S48.G10.00.018 Salaire Brut Assurance Chômage
		/// </summary>
		public string SalaireBrutAssuranceChomage
		{
			get
			{
				return GetValeur("S48.G10.00.018");
			}
		}

		/// <summary>
		/// Rubrique S40.G10.00.034.001 Code travail frontalier ou étranger
		/// </summary>
		public string CodeTravailFrontalierOuEtranger
		{
			get
			{
				return GetValeur("S40.G10.00.034.001");
			}
		}

		/// <summary>
		/// Rubrique S40.G10.10.002.001 Code statut fonction publique
		/// </summary>
		public string CodeStatutFonctionPublique
		{
			get 
			{
				return GetValeur("S40.G10.10.002.001");
			}
		}

		/// <summary>
		/// Rubrique S40.G10.00.008.002 : Code emplois multiples - géré aussi par Liasse Fiscale
		/// </summary>
		public string CodeEmploisMultiples
		{
			get 
			{ 
				return GetValeur("S40.G10.00.008.002");   
			}
		}

		/// <summary>
		/// Rubrique S40.G15.00.001 Unité d'expression de la quantité de travail
		/// </summary>
		public string CodeUniteExpressionTempsTravail
		{
			get
			{
				return GetValeur("S40.G15.00.001");
			}
		}

        /// <summary>
        /// Rubrique S40.G10.10.002.002 Statut juridique de l'agent
        /// </summary>
        public string StatutJuridique
        {
            get
            {
                return GetValeur("S40.G10.10.002.002");
            }
        }

        /// <summary>
        /// Rubrique S40.G10.10.024 Position statutaire
        /// </summary>
        public string PositionStatutaire
        {
            get
            {
                return GetValeur("S40.G10.10.024");
            }
        }

		/// <summary>
		/// Rubrique S40.G40.00.063.001 Montant du revenus net soumis à impôt
		/// </summary>
		public string RevenusNet
		{
			get
			{
				return GetValeur("S40.G40.00.063.001");
			}
		}
		/// <summary>
		/// Rubrique S40.G40.00.066.001 AUTRES REVENUS SOUMIS A IMPOSITION
		/// </summary>
		public string AutresRevenus
		{
			get
			{
				return GetValeur("S40.G40.00.066.001");
			}
		}		

		public override string Label
		{
			get
			{
				return "Du " + DateDebutAffichee + " au " + DateFinAffichee;
			}
		}

		/// <summary>
		/// Returns the first establishment whose NIC matches this period's NIC, or null when the
		/// NIC is null or nothing matches.
		/// </summary>
		public FEtablissement GetFicheEtablissement()
		{
			FEtablissement ficheEtablissement = null;
			// On a le Nic, il faut trouver l'établissement
			string nic = this.NicEtablissement;
			if(nic != null)
			{
				ICollection<FEtablissement> etablissements = Dadsu.GetAllEtablissements();
				foreach(FEtablissement etablissement in etablissements)
				{
					if(etablissement.Nic == nic)
					{
						ficheEtablissement = etablissement;
						break;
					}
				}
			}
			return ficheEtablissement;
		}

		#region Indicateurs Population
		/// <summary>
		/// Returns the cached answer only while a search is open (BeginRecherche called more often
		/// than EndRecherche); outside a search it always queries the group tree again and leaves
		/// the cache untouched.
		/// </summary>
		private bool _existGroupe(ref bool? existGroupe, string numeroGroupe, MessageDADSU_Cahier message,
			List<RubriqueBase> rubriquesFiltrees, Action action)
		{
			if(existGroupe == null
				|| !_rechercheEnCours())
			{
				bool result = Groupe.ExistsGroupeDescendant(numeroGroupe, message, rubriquesFiltrees, action);
				// Outside a search the result is returned without being stored, so a later search
				// never sees a value computed before it began.
				if(!_rechercheEnCours())
					return result;
				existGroupe = result;
			}

			return existGroupe.Value;
		}

		/// <summary>
		/// Same caching rule as _existGroupe, but the descendant group must also hold the given
		/// value in the given rubric.
		/// </summary>
		private bool _existGroupeContenantValeur(ref bool? existGroupe, string numeroGroupe, string numeroRubriqueValeur, string valeur, MessageDADSU_Cahier message,
			List<RubriqueBase> rubriquesFiltrees, Action action)
		{
			if(existGroupe == null
				|| !_rechercheEnCours())
			{
				bool result = Groupe.ExistsGroupeDescendantContenantValeur(numeroGroupe, numeroRubriqueValeur, valeur, 
					message, rubriquesFiltrees, action);
				if(!_rechercheEnCours())
					return result;
				existGroupe = result;
			}

			return existGroupe.Value;
		}

		bool? _estFonctionnaire = null;
		internal bool EstFonctionnaire(MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
		{
			return _existGroupe(ref _estFonctionnaire, "S47.G05.05", message, rubriquesFiltrees, action);
		}

		bool? _estAgircArrco = null;
		internal bool EstAgircArrco(MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
		{
            return _existGroupe(ref _estAgircArrco, "S44.G03.05", message, rubriquesFiltrees, action);
		}

		bool? _estIrcantec = null;
		internal bool EstIrcantec(MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
		{
            return _existGroupe(ref _estIrcantec, "S42.G05.05", message, rubriquesFiltrees, action);
		}

		bool? _estCNRACL = null;
		internal bool EstCNRACL(MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
		{
            return _existGroupeContenantValeur(ref _estCNRACL, "S43.G05.05", "S43.G05.05.001.001", "01", message, rubriquesFiltrees, action);
		}

		bool? _estFSPOEIE = null;
		internal bool EstFSPOEIE(MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
		{
            return _existGroupeContenantValeur(ref _estFSPOEIE, "S43.G05.05", "S43.G05.05.001.001", "02", message, rubriquesFiltrees, action);
		}

		internal bool EstCNRACL_Ou_FSPOEIE(MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
		{
            if (_rechercheEnCours() && ((_estCNRACL == true) || (_estFSPOEIE == true)))
            {
                return true;
            }
            if(_rechercheEnCours())
            {
                return EstCNRACL(message, rubriquesFiltrees, action) || EstFSPOEIE(message, rubriquesFiltrees, action);
            }
            else
            {
                return Groupe.ExistsGroupeDescendant("S43.G05.05", message, rubriquesFiltrees, action);
            }
		}

		bool? _estCNBF = null;
		internal bool EstCNBF(MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
		{
            return _existGroupe(ref _estCNBF, "S54.G05.05", message, rubriquesFiltrees, action);
		}

		bool? _estPrevoyance = null;
		internal bool EstPrevoyance(MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
		{
			return _existGroupe(ref _estPrevoyance, "S45.G01.00", message, rubriquesFiltrees, action);
		}

		bool? _estCIBTP = null;
		internal bool EstCIBTP(MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action)
		{
			return _existGroupe(ref _estCIBTP, "S56.G01.00", message, rubriquesFiltrees, action);
		}
		#endregion

		#region Assiette smic
		public RubriqueGroupe GroupeSmicFillonCICE { get; set; }

		public decimal MontantCice { get; set; }

		public bool MontantCiceCalcule { get; set; }

		#endregion

		#region CONTRATS ORGANISMES DES SALARIES (S41.G13)
		
		internal void AddContratOrganisme(FSalarieContratOrganismePeriode contratOrganisme)
		{
			ContratsOrganismes.Add(contratOrganisme);
		}

		#endregion

		#region Contrôles
		/// <summary>
		/// True only when the start reason is "095" and the end reason is "096".
		/// </summary>
		internal bool EstSommeIsolee()
		{
			return (MotifDebut == "095" && MotifFin == "096");
		}

		/// <summary>
		/// True when either the start reason is "143" or the end reason is "144"; one side is
		/// enough.
		/// </summary>
		internal bool EstMaintienPrevoyance()
		{
			return (MotifDebut == "143" || MotifFin == "144");
		}
		#endregion

		#region Cache
		/// <summary>
		/// Nesting depth of open searches; the cached indicators are valid only while it is above
		/// zero.
		/// </summary>
		private int _nbRecherches = 0;

		public void BeginRecherche()
		{
			_nbRecherches++;
		}

		/// <summary>
		/// Clears every cached indicator when the last open search closes. The counter is not
		/// clamped, so an extra call leaves it negative and the next BeginRecherche does not open a
		/// search.
		/// </summary>
		public void EndRecherche()
		{
			if(--_nbRecherches <= 0)
			{
				_estFonctionnaire = null;
				_estAgircArrco = null;
				_estIrcantec = null;
				_estCNRACL = null;
				_estFSPOEIE = null;
				_estCNBF = null;
				_estPrevoyance = null;
				_estCIBTP = null;
			}
		}

		bool _rechercheEnCours()
		{
			return _nbRecherches > 0;
		}
		#endregion
        #region S43.G11.11.007 pour erreurs CCH 11
        /// <summary>
        /// Stored on the establishment matched by NIC, not on the period: reads give null and
        /// writes are dropped when no establishment matches, and all periods of that establishment
        /// share the flag.
        /// </summary>
        public bool? Erreur_S40_G40_00_063_001_CCH11
        {
            get
            {
                FEtablissement ficheEtablissement = GetFicheEtablissement();
                if (ficheEtablissement != null)
                {
                    return ficheEtablissement.Erreur_S40_G40_00_063_001_CCH11;
                }
                return null;
            }
            set
            {
                FEtablissement ficheEtablissement = GetFicheEtablissement();
                if (ficheEtablissement != null)
                {
                    ficheEtablissement.Erreur_S40_G40_00_063_001_CCH11 = value;
                }
            }
        }
        #endregion
    }
	#endregion
}
