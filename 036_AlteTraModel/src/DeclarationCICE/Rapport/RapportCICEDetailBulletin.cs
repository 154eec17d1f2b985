/*
 * Represents one payslip row of an employee in the CICE report. It is keyed by start, end and
 * validity dates, payslip number and value type, and holds one nullable value per ElementCICE. It
 * is built either from a stored payslip row, whose values are read in, or empty for a month index
 * or with no dates. GetValeur and SetValeur work per element, and ChargeSauvegarde hands key and
 * values to a RapportCICEBulletinSauvegarde. CompareTo orders rows by employee and then by the key
 * fields, and an overload compares against a stored row.
 */
using System;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using Valdera.Kernel;

namespace AlteTra.Model.DeclarationCICE.Rapport
{
    [Serializable]
    public class RapportCICEDetailBulletin : RapportCICEBase
    {
        private readonly RapportCICE _rapport;
        private readonly RapportCICESalarie _salarie;
        /// <summary>
        /// Id of the stored row. Only the constructor that reads a stored row sets it; otherwise it
        /// is null, and a save must match by key fields.
        /// </summary>
        private readonly Nullable<Guid> _idCICESalarieBulletin;
        private readonly TypeValeurCICE _typeValeur;
        private readonly Nullable<DateTime> _dateDebutBulletin;
        private readonly Nullable<DateTime> _dateFinBulletin;
        private readonly Nullable<DateTime> _dateValiditeBulletin;
        private readonly Nullable<int> _numeroBulletin;
        /// <summary>
        /// One slot per ElementCICE, indexed by the enum's integer value. Charge creates it in
        /// every public constructor.
        /// </summary>
        private Nullable<decimal>[] _valeursElements;

        private RapportCICEDetailBulletin() { }

        internal TypeValeurCICE TypeValeur
        {
            get
            {
                return this._typeValeur;
            }
        }

        internal Nullable<DateTime> DateDebutBulletin
        {
            get
            {
                return this._dateDebutBulletin;
            }
        }

        internal Nullable<DateTime> DateFinBulletin
        {
            get
            {
                return this._dateFinBulletin;
            }
        }

        internal Nullable<DateTime> DateValiditeBulletin
        {
            get
            {
                return this._dateValiditeBulletin;
            }
        }

        internal Nullable<int> NumeroBulletin
        {
            get
            {
                return this._numeroBulletin;
            }
        }

        #region Accesseurs
        /// <summary>
        /// Récupère la valeur correspondant à l'élément spécifié pour l'afficher dans le rapport.
        /// </summary>
        /// <param name="element">Index de l'élément.</param>
        /// <returns>Valeur de l'élément pour l'affichage direct dans le rapport.</returns>
        public Nullable<decimal> GetValeur(ElementCICE element)
        {
            return _valeursElements[(int)element];
        }
        /// <summary>
        /// Enregistre la valeur représentée par un élément spécifique.
        /// </summary>
        /// <param name="element">Index de l'élément.</param>
        /// <param name="valeur">Valeur de l'élément pour l'affichage direct dans le rapport.</param>
        public void SetValeur(ElementCICE element, Nullable<decimal> valeur)
        {
            _valeursElements[(int)element] = valeur;
        }
        #endregion

        private void Charge(ICICESalarieBulletin ciceSalarieBulletin)
        {
            // The array covers every ElementCICE and every one is read from the stored row, so
            // a save writes back the values of elements the report does not show. All values
            // stay null when there is no stored row.
            this._valeursElements = new Nullable<decimal>[PaieUbiquisHelper.GetCountEnum(typeof(ElementCICE))];
            if (ciceSalarieBulletin != null)
            {
                // Pour les colonnes additionnelles on importe les valeurs des éléments CICE paramétrés dans les moyens de paiements
                foreach (ElementCICE element in PaieUbiquisHelper.GetListEnum(typeof(ElementCICE)))
                {
                    this._valeursElements[(int)element] = RapportCICEHelper.GetValeurLigne(ciceSalarieBulletin, element);
                }
            }
        }

        /// <summary>
        /// Hands over the values array itself, not a copy. Later SetValeur calls on this row
        /// therefore also show up in the save object.
        /// </summary>
        internal void ChargeSauvegarde(RapportCICEBulletinSauvegarde sauvegarde)
        {
            sauvegarde.SetProperties(
                this._idCICESalarieBulletin,
                this.DateDebutBulletin,
                this.DateFinBulletin,
                this.DateValiditeBulletin,
                this.NumeroBulletin,
                this.TypeValeur,
                this._valeursElements);
        }

        /// <summary>
        /// Copies the stored row's id and key fields, then reads every element value from it.
        /// </summary>
        public RapportCICEDetailBulletin(RapportCICE rapport, RapportCICESalarie rapportSalarie, ICICESalarieBulletin ciceSalarieBulletin)
        {
            this._idCICESalarieBulletin = ciceSalarieBulletin.InstanceId;
            this._rapport = rapport;
            this._salarie = rapportSalarie;
            this._dateDebutBulletin = UbiDate.ToNullableDateTime(ciceSalarieBulletin.DateDebutBulletin);
            this._dateFinBulletin = UbiDate.ToNullableDateTime(ciceSalarieBulletin.DateFinBulletin);
            this._dateValiditeBulletin = UbiDate.ToNullableDateTime(ciceSalarieBulletin.DateValiditeBulletin);
            this._numeroBulletin = ciceSalarieBulletin.NumeroBulletin;
            this._typeValeur = ciceSalarieBulletin.TypeValeur;
            this.Charge(ciceSalarieBulletin);
        }

        /// <summary>
        /// Row for month index mois with no stored counterpart. Its dates span that month
        /// (GetDateMois with true for the start, false for the end), with no validity date or
        /// number and all values null.
        /// </summary>
        public RapportCICEDetailBulletin(RapportCICE rapport, RapportCICESalarie rapportSalarie, int mois, TypeValeurCICE typeValeur)
        {
            this._rapport = rapport;
            this._salarie = rapportSalarie;
            this._dateDebutBulletin = UbiDate.ToNullableDateTime(RapportCICEHelper.GetDateMois(mois, this._rapport.Exercice, true));
            this._dateFinBulletin = UbiDate.ToNullableDateTime(RapportCICEHelper.GetDateMois(mois, this._rapport.Exercice, false));
            this._dateValiditeBulletin = null;
            this._numeroBulletin = null;
            this._typeValeur = typeValeur;
            this.Charge(null);
        }

        /// <summary>
        /// Row with no dates and no number, and all values null; only the value type distinguishes
        /// it.
        /// </summary>
        public RapportCICEDetailBulletin(RapportCICE rapport, RapportCICESalarie rapportSalarie, TypeValeurCICE typeValeur)
        {
            this._rapport = rapport;
            this._salarie = rapportSalarie;
            this._dateDebutBulletin = null;
            this._dateFinBulletin = null;
            this._dateValiditeBulletin = null;
            this._numeroBulletin = null;
            this._typeValeur = typeValeur;
            this.Charge(null);
        }

        /// <summary>
        /// Orders by start date, end date, validity date, payslip number and finally value type,
        /// and the first difference decides. Nulls are handled by
        /// PaieOutils.CompareNullableProperty.
        /// </summary>
        private int Compare(UbiDate dateDebutBulletin, UbiDate dateFinBulletin, UbiDate dateValiditeBulletin, Nullable<int> numeroBulletin, TypeValeurCICE typeValeur)
        {
            int resultat = PaieOutils.CompareNullableProperty(UbiDate.FromNullableDateTime(this.DateDebutBulletin), dateDebutBulletin);
            if (resultat != 0)
                return resultat;
            resultat = PaieOutils.CompareNullableProperty(UbiDate.FromNullableDateTime(this.DateFinBulletin), dateFinBulletin);
            if (resultat != 0)
                return resultat;
            resultat = PaieOutils.CompareNullableProperty(UbiDate.FromNullableDateTime(this.DateValiditeBulletin), dateValiditeBulletin);
            if (resultat != 0)
                return resultat;
            resultat = PaieOutils.CompareNullableProperty(this.NumeroBulletin, numeroBulletin);
            if (resultat != 0)
                return resultat;
            return this.TypeValeur.CompareTo(typeValeur);
        }

        #region RapportCICEBase
        public override int CompareTo(Object other)
        {
            // other must be a RapportCICEDetailBulletin, since its employee is read right away.
            RapportCICEDetailBulletin otherBulletin = other as RapportCICEDetailBulletin;

            // Rows of different employees are ordered first by the employee's own comparison.
            int resultat = this._salarie.CompareTo(otherBulletin._salarie);
            if (resultat != 0)
                return resultat;
            return this.Compare(UbiDate.FromNullableDateTime(otherBulletin.DateDebutBulletin), UbiDate.FromNullableDateTime(otherBulletin.DateFinBulletin), UbiDate.FromNullableDateTime(otherBulletin.DateValiditeBulletin), otherBulletin.NumeroBulletin, otherBulletin.TypeValeur);
        }

        /// <summary>
        /// Permet de comparer un bulletin du rapport à un bulletin stocké en base
        /// </summary>
        public int CompareTo(ICICESalarieBulletin other)
        {
            // The employee is not compared, so the caller must already limit stored rows to this
            // row's employee.
            return this.Compare(other.DateDebutBulletin, other.DateFinBulletin, other.DateValiditeBulletin, other.NumeroBulletin, other.TypeValeur);
        }
        #endregion
    }
}
