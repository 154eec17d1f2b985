/*
 * Concrete employee package that builds the work stoppage, income, activity, accident,
 * occupational doctor and two rights-proof entries (indices 0 and 1). What reaches XML depends on
 * the form type read from the work stoppage. Activity is written only for Maladie, and accident
 * and doctor only for AT. The proofs are the first one alone for Maladie, and only when it is in
 * the flow; both for InterruptionSup6Mois; and none for any other form. The UI_Sup6Mois
 * contribution and hour properties copy each change into the proof at index 0 or 1. Two flags,
 * CasGeneral and CasParticulier, are kept as exact opposites.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
	/// <summary>
	/// Le salarié.
	/// </summary>
	[Serializable()]
    public class Package_ContexteSalarie_Plus : Package_ContexteSalarie
	{
		/// <summary>
		/// Constructeur par défaut requis par la sérialisation.
		/// </summary>
		private Package_ContexteSalarie_Plus() : this(null)
		{
		}

		/// <summary>
        /// Constructeur.
		/// </summary>
        /// <param name="parent"></param>
        public Package_ContexteSalarie_Plus(Class_Base parent) : base(parent)
		{
			_arretDeTravail = new Package_ArretDeTravail(this);
            _revenu = new Package_Revenu(this);
            _activite = new Package_Activite(this);
            _accident = new Package_Accident(this);
            _medecinDuTravail = new Package_MedecinDuTravail(this);
            // Exactly two proofs are created, each given its index. The UI_Sup6Mois setters index
            // 0 and 1 directly and need both to exist. The list itself comes from a field
            // initializer, so it exists before this loop runs.
            for (int k = 0; k < 2; k++)
            {
                JustificatifsDeDroits.Add(new Package_JustificatifDeDroits(this, k));
            }
		}

		//------------------------------------

        [XmlElement(ElementName = "Activite")]
        public Package_Activite Activite_ForXml
        {
            get
            {
                // A null return leaves the activity out of the XML for every form except Maladie.
                if (_arretDeTravail.UI_TypeFormulaire != TypeFormulaireDSIJ.Maladie)
                {
                    return null;
                }
                else
                {
                    return _activite;
                }
            }
            set
            {
                throw new Exception("Cannot set read-only property ");
            }
        }

		//------------------------------------

		private Package_Activite _activite;

        [XmlIgnore]
        public Package_Activite Activite
		{
			get
			{
				return _activite;
			}
			set
			{
				throw new Exception("Cannot set read-only property ");
			}
		}

		//------------------------------------

        [XmlElement(ElementName = "Accident")]
        public Package_Accident Accident_ForXml
        {
            get
            {
                // The accident is written only for the AT form.
                if (_arretDeTravail.UI_TypeFormulaire != TypeFormulaireDSIJ.AT)
                {
                    return null;
                }
                else
                {
                    return _accident;
                }
            }
            set
            {
                throw new Exception("Cannot set read-only property ");
            }
        }

		//------------------------------------

		private Package_Accident _accident;

        [XmlIgnore]
        public Package_Accident Accident
		{
			get
			{
				return _accident;
			}
		}

		//------------------------------------

        private Package_ArretDeTravail _arretDeTravail;

		public Package_ArretDeTravail ArretDeTravail
		{
			get
			{
				return _arretDeTravail;
			}
			set
			{
				throw new Exception("Cannot set read-only property ");
			}
		}

		//------------------------------------

		private Package_MedecinDuTravail _medecinDuTravail;

        [XmlIgnore]
        public Package_MedecinDuTravail MedecinDuTravail
		{
			get
			{
				return _medecinDuTravail;
			}
		}

        [XmlElement(ElementName = "MedecinDuTravail")]
        public Package_MedecinDuTravail MedecinDuTravail_ForXml
        {
            get
            {
                // The doctor is written only for the AT form, like the accident.
                if (_arretDeTravail.UI_TypeFormulaire != TypeFormulaireDSIJ.AT)
                {
                    return null;
                }
                else
                {
                    return _medecinDuTravail;
                }
            }
            set
            {
                throw new Exception("Cannot set read-only property ");
            }
        }

		//------------------------------------

		private Package_Revenu _revenu;

		public Package_Revenu Revenu
		{
			get
			{
				return _revenu;
			}
			set
			{
				throw new Exception("Cannot set read-only property ");
			}
		}

        #region UI

        #region version InterruptionSup6Mois : CasGeneral/CasParticulier et SalairesMensuels, ...

        private decimal? _UI_Sup6Mois_Cotisations12M;

        [XmlIgnore]
        public decimal? UI_Sup6Mois_Cotisations12M
        {
            get
            {
                return _UI_Sup6Mois_Cotisations12M;
            }
            set
            {
                // Twelve-month contributions go to proof 0, only when the value changed. The copy
                // runs one way: editing the proof directly does not update this field.
                if (SetValue(ref _UI_Sup6Mois_Cotisations12M, value, "UI_Sup6Mois_Cotisations12M"))
                {
                    JustificatifsDeDroits[0].Cotisations = value;
                }
            }
        }

        //------------------------------------

        private decimal? _UI_Sup6Mois_Cotisations6M;

        [XmlIgnore]
        public decimal? UI_Sup6Mois_Cotisations6M
        {
            get
            {
                return _UI_Sup6Mois_Cotisations6M;
            }
            set
            {
                if (SetValue(ref _UI_Sup6Mois_Cotisations6M, value, "UI_Sup6Mois_Cotisations6M"))
                {
                    // Six-month contributions go to proof 1.
                    JustificatifsDeDroits[1].Cotisations = value;
                }
            }
        }

        //------------------------------------

        private decimal? _UI_Sup6Mois_Heures12M;

        [XmlIgnore]
        public decimal? UI_Sup6Mois_Heures12M
        {
            get
            {
                return _UI_Sup6Mois_Heures12M;
            }
            set
            {
                if (SetValue(ref _UI_Sup6Mois_Heures12M, value, "UI_Sup6Mois_Heures12M"))
                {
                    // Twelve-month hours go to proof 0, paired with the twelve-month
                    // contributions.
                    JustificatifsDeDroits[0].HeuresTravaillees = value;
                }
            }
        }

        //------------------------------------

        private decimal? _UI_Sup6Mois_Heures3M;

        [XmlIgnore]
        public decimal? UI_Sup6Mois_Heures3M
        {
            get
            {
                return _UI_Sup6Mois_Heures3M;
            }
            set
            {
                if (SetValue(ref _UI_Sup6Mois_Heures3M, value, "UI_Sup6Mois_Heures3M"))
                {
                    // Three-month hours go to proof 1, paired with the six-month contributions.
                    JustificatifsDeDroits[1].HeuresTravaillees = value;
                }
            }
        }

        //------------------------------------

        private bool _UI_Sup6Mois_CasGeneral = true;

        [XmlIgnore]
        public bool UI_Sup6Mois_CasGeneral
        {
            get
            {
                return _UI_Sup6Mois_CasGeneral;
            }
            set
            {
                // The two flags stay opposites. The other one's field is set through SetValue, not
                // through its property, so each flag raises its own notification without calling
                // back here. Example: setting CasGeneral from true to false makes CasParticulier
                // true.
                if (SetValue(ref _UI_Sup6Mois_CasGeneral, value, "UI_Sup6Mois_CasGeneral"))
                {
                    SetValue(ref _UI_Sup6Mois_CasParticulier, !value, "UI_Sup6Mois_CasParticulier");
                }
            }
        }

        //------------------------------------

        private bool _UI_Sup6Mois_CasParticulier;

        [XmlIgnore]
        public bool UI_Sup6Mois_CasParticulier
        {
            get
            {
                return _UI_Sup6Mois_CasParticulier;
            }
            set
            {
                if (SetValue(ref _UI_Sup6Mois_CasParticulier, value, "UI_Sup6Mois_CasParticulier"))
                {
                    SetValue(ref _UI_Sup6Mois_CasGeneral, !value, "UI_Sup6Mois_CasGeneral");
                }
            }
        }

        //------------------------------------

        private ListeJustificatifDeDroits _justificatifsDeDroits = new ListeJustificatifDeDroits();

        [XmlIgnore]
        public ListeJustificatifDeDroits JustificatifsDeDroits
        {
            get
            {
                return _justificatifsDeDroits;
            }
        }

        /// <summary>
        /// A new list is built on each read. For Maladie it holds proof 0 only if that proof exists
        /// and is in the flow. For InterruptionSup6Mois the stored list itself is returned. Any
        /// other form gets an empty list, so nothing is written.
        /// </summary>
        [XmlElement(ElementName = "JustificatifDeDroits")]
        public ListeJustificatifDeDroits JustificatifsDeDroitsReels
        {
            get
            {
                ListeJustificatifDeDroits l = new ListeJustificatifDeDroits();
                switch (GetTypeFormulaire)
                {
                    case TypeFormulaireDSIJ.Maladie:
                        {
                            if (_justificatifsDeDroits.Count > 0)
                            {
                                if (_justificatifsDeDroits[0].EstDansFlux())
                                {
                                    l.Add(_justificatifsDeDroits[0]);
                                }
                            }
                        } break;
                    case TypeFormulaireDSIJ.InterruptionSup6Mois:
                        {
                            // Returns the stored list itself, not a copy, so changes made through
                            // it reach the model.
                            l = _justificatifsDeDroits;
                        } break;
                }

                return l;
            }
        }

        #endregion version InterruptionSup6Mois : CasGeneral/CasParticulier et SalairesMensuels, ...

        public TypeFormulaireDSIJ GetTypeFormulaire { get { return ArretDeTravail.UI_TypeFormulaire; } }

        #endregion UI

        private static Converter<Package_JustificatifDeDroits, Class_Base> cp;

        //------------------------------------ Class_Base

        protected override List<Class_Base> GetEnfants()
        {
            // Unlike the XML properties, the child list contains every package and both proofs
            // whatever the form type. ConvertAll only upcasts each proof to Class_Base.
            List<Class_Base> l = new List<Class_Base>(base.GetEnfants());
            l.Add(_arretDeTravail);
            l.Add(_revenu);
            l.Add(_activite);
            l.Add(_accident);
            l.Add(_medecinDuTravail);
            l.AddRange(JustificatifsDeDroits.ConvertAll<Class_Base>(item => item));
            return l;
        }
	}
}
