/*
 * Holds one report value for a single employee and one CICE element: a projected value and an
 * optional corrected value, with reads preferring the corrected one. The public constructor
 * attaches the report and loads both values from a projection bulletin line and a correction
 * bulletin line. The internal factories instead build an entry bound only to the employee, then
 * fill it by copying from another entry. All copying goes through one method that switches on an
 * action, and each action copies a different set of values.
 */
using System;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationCICE.Rapport
{
    [Serializable]
    public class RapportCICEElement : RapportCICEBase
    {
        /// <summary>
        /// The employee the entry belongs to. It is the first sort key, and it receives values
        /// written back when data entry is applied.
        /// </summary>
        private readonly RapportCICESalarie _salarie;
        /// <summary>
        /// The owning report, flagged as modified when the corrected value changes through Valeur.
        /// It stays null for entries built by the two-argument constructor unless set afterwards,
        /// as CreeDepuisSaisie does.
        /// </summary>
        private RapportCICE _rapport;

        /// <summary>
        /// En lecture, récupère la valeur corrigée si elle existe sinon la valeur en projet.
        /// En écriture, modifie la valeur corrigée si elle est différente de l'actuelle et met le rapport à modifié.
        /// </summary>
        public decimal? Valeur
        {
            get
            {
                if (_valeurProjectionCorrigee != null)
                {
                    return _valeurProjectionCorrigee;
                }
                return _valeurProjection;
            }
            set
            {
                if (_valeurProjectionCorrigee != value)
                {
                    _valeurProjectionCorrigee = value;
                    // Entries with no report attached, such as those duplicated for entry, change
                    // without flagging anything.
                    if (_rapport != null)
                    {
                        _rapport.Modifie = true;
                    }
                }
            }
        }

        private decimal? _valeurProjection;
        private decimal? _valeurProjectionCorrigee;

        private RapportCICEElement() { }

        public RapportCICEElement(RapportCICE rapport, RapportCICESalarie salarie, ElementCICE element,
            RapportCICEDetailBulletin ligneProjection, RapportCICEDetailBulletin ligneProjectionCorrection)
        {
            _rapport = rapport;
            _salarie = salarie;
            Charge(element, ligneProjection, ligneProjectionCorrection);
        }

        /// <summary>
        /// Leaves both values null and no report attached, so the caller must fill the values
        /// through one of the copy methods.
        /// </summary>
        private RapportCICEElement(RapportCICESalarie salarie, ElementCICE element)
        {
            _salarie = salarie;
            Element = element;
        }

        private void Charge(ElementCICE element, RapportCICEDetailBulletin ligneProjection,
            RapportCICEDetailBulletin ligneProjectionCorrection)
        {
            Element = element;
            // A correction line with no value for this element leaves the corrected value null, so
            // Valeur falls back to the projection; for example, projection 1200 and no correction
            // read as 1200.
            if (ligneProjectionCorrection != null && ligneProjectionCorrection.GetValeur(element) != null)
            {
                _valeurProjectionCorrigee = ligneProjectionCorrection.GetValeur(element);
            }
            if (ligneProjection != null)
            {
                _valeurProjection = ligneProjection.GetValeur(element);
            }
        }

        public ElementCICE Element { get; private set; }

        public string Libelle
        {
            get { return PaieUbiquisHelper.GetLabelFromEnum(Element); }
        }

        /// <summary>
        /// Orders by employee first, then by element, so one employee's entries sort together.
        /// </summary>
        public override int CompareTo(object other)
        {
            RapportCICEElement element = other as RapportCICEElement;
            int val = _salarie.CompareTo(element._salarie);
            if (val != 0)
            {
                return val;
            }
            return Element.CompareTo(element.Element);
        }

        private void CopieInfos(RapportCICEElement source, ActionCopie action)
        {
            // Takes both raw values so that the copy reads exactly like the source, correction
            // included.
            if (action == ActionCopie.DupliqueInfosPourSaisie)
            {
                _valeurProjection = source._valeurProjection;
                _valeurProjectionCorrigee = source._valeurProjectionCorrigee;
                return;
            }
            if (action == ActionCopie.AppliqueInfosSaisie)
            {
                // In simulation, the source's effective value becomes the projection. For example,
                // projection 1000 corrected to 1100 gives 1100. The employee is updated only when
                // that value is not null.
                if (_salarie.Simulation)
                {
                    if (source.Valeur != null)
                    {
                        _salarie.SetValeurProjection(Element, source.Valeur);
                    }
                    _valeurProjection = source.Valeur;
                    return;
                }
                // Outside simulation, only the correction is carried over; a null correction
                // clears the local one without touching the employee.
                if (source._valeurProjectionCorrigee != null)
                {
                    _salarie.SetValeurProjectionCorrection(Element, source._valeurProjectionCorrigee);
                }
                _valeurProjectionCorrigee = source._valeurProjectionCorrigee;
                return;
            }
            // Takes the model's effective value as the projection and leaves any local correction
            // in place.
            if (action == ActionCopie.RecopieInfosSalarieModele)
            {
                _valeurProjection = source.Valeur;
            }
        }

        private void InitialiseInfosVides()
        {
        }

        private void RecopieInfosSalarieModele(RapportCICEElement source)
        {
            CopieInfos(source, ActionCopie.RecopieInfosSalarieModele);
        }

        private void DupliqueInfosPourSaisie(RapportCICEElement source)
        {
            CopieInfos(source, ActionCopie.DupliqueInfosPourSaisie);
        }

        private void AppliqueInfosSaisie(RapportCICEElement source)
        {
            CopieInfos(source, ActionCopie.AppliqueInfosSaisie);
        }

        /// <summary>
        /// The copy has no report attached, so edits made on it do not mark the report modified.
        /// </summary>
        internal static RapportCICEElement DupliquePourSaisie(RapportCICESalarie salarie, RapportCICEElement source)
        {
            RapportCICEElement element = new RapportCICEElement(salarie, source.Element);
            element.DupliqueInfosPourSaisie(source);
            return element;
        }

        internal void AppliqueSaisie(RapportCICEElement source)
        {
            AppliqueInfosSaisie(source);
        }

        /// <summary>
        /// Both values stay null, so Valeur returns null.
        /// </summary>
        internal static RapportCICEElement ElementVide(RapportCICESalarie salarie, ElementCICE element)
        {
            RapportCICEElement elementVide = new RapportCICEElement(salarie, element);
            elementVide.InitialiseInfosVides();
            return elementVide;
        }

        internal void RecopieSalarieModele(RapportCICEElement modele)
        {
            RecopieInfosSalarieModele(modele);
        }

        internal static RapportCICEElement CreeDepuisSaisie(RapportCICE rapport, RapportCICESalarie salarie, RapportCICEElement saisie)
        {
            RapportCICEElement element = new RapportCICEElement(salarie, saisie.Element);
            // Applying the entry writes the fields directly rather than through Valeur, so this
            // call does not set Modifie.
            element._rapport = rapport;
            element.AppliqueSaisie(saisie);
            return element;
        }
    }
}
