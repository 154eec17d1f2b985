/*
 * Holds one back-pay entry of an income package: a gross amount, a period, a due date and
 * contributions. Each value is stored in a wrapper field and exposed as a nullable value through
 * SetValue with the property name. Due date and contributions are XmlIgnore'd and re-exposed by
 * _ForXml getters that return null unless the form type is AT, so they are written only for AT
 * forms. EstDansFlux decides from the amount alone whether the entry counts.
 */
using System;
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Serializable]
    public class Class_RappelDeSalaire : Class_ElementDeRevenu
    {
        /// <summary>
        /// Set only when the constructor's parent is a Package_Revenu; any other parent, or null,
        /// leaves it null.
        /// </summary>
        private Package_Revenu _revenu;

        private Base_2380Date _echeance;
        private Simple_Montant _montant;
        private Base_2380Date _debut;
        private Base_2380Date _fin;
        private Simple_Montant _cotisations;

        #region Constructeur

        /// <summary>
        /// Chains to the public constructor with a null parent, so an instance built this way has a
        /// null Revenu.
        /// </summary>
        private Class_RappelDeSalaire()
            : this(null)
        {
        }

        internal Package_Revenu Revenu
        {
            get { return _revenu; }
        }

        public Class_RappelDeSalaire(Class_Base parent) : base(parent) 
        {
            _revenu = parent as Package_Revenu;
        }

        #endregion Constructeur

        #region Propriétés

        [System.Xml.Serialization.XmlIgnore]
        public DateTime? Echeance
        {
            get
            {
                return _echeance;
            }
            set
            {
                SetValue<Base_2380Date>(ref _echeance, value, "Echeance");
            }
        }

        [System.Xml.Serialization.XmlElement("Echeance")]
        public Base_2380Date Echeance_ForXml
        {
            get
            {
                // The form type is read on each call, so the same object writes or omits the
                // element depending on its current form type.
                if (GetTypeFormulaire != TypeFormulaireDSIJ.AT)
                {
                    return null;
                }
                return _echeance;
            }
            // Ne peut pas être supprimée.
            set { throw new Exception("Cannot set read-only property "); }
        }

        /// <summary>
        /// Montant brut
        /// </summary>
        public decimal? Montant
        {
            // Not marked XmlIgnore, so the gross amount is written for every form type, unlike the
            // due date and contributions.
            get
            {
                return _montant;
            }
            set
            {
                SetValue<Simple_Montant>(ref _montant, value, "Montant");
            }
        }

        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public DateTime? Debut
        {
            get
            {
                return _debut;
            }
            set
            {
                SetValue<Base_2380Date>(ref _debut, value, "Debut");
            }
        }

        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public DateTime? Fin
        {
            get
            {
                return _fin;
            }
            set
            {
                SetValue<Base_2380Date>(ref _fin, value, "Fin");
            }
        }

        public string UI_LabelPeriode
        {
            get
            {
                // An unset date formats as an empty string, so a period with only Debut reads as
                // that date followed by " - "; dates use the current culture's short format.
                return string.Format("{0} - {1}",
                    Debut.HasValue ? Debut.Value.ToShortDateString() : null,
                    Fin.HasValue ? Fin.Value.ToShortDateString() : null);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public decimal? Cotisations
        {
            get
            {
                return _cotisations;
            }
            set
            {
                SetValue<Simple_Montant>(ref _cotisations, value, "Cotisations");
            }
        }
        [System.Xml.Serialization.XmlElement("Cotisations")]
        public Simple_Montant Cotisations_ForXml
        {
            get
            {
                if (GetTypeFormulaire != TypeFormulaireDSIJ.AT)
                {
                    return null;
                }
                return _cotisations;
            }
            // Ne peut pas être supprimée.
            set { throw new Exception("Cannot set read-only property "); }
        }

        #endregion Propriétés

        #region Méthodes

        protected override List<Class_Base> GetEnfants()
        {
            // A new copy of the base list is returned with nothing added, so callers may change it
            // without touching the base list.
            List<Class_Base> enfants = new List<Class_Base>(base.GetEnfants());
            return enfants;
        }

        public override bool EstDansFlux()
        {
            // Null and zero both count as absent: null fails HasValue and 0 fails the second test,
            // so only a non-zero amount returns true.
            return (Montant.HasValue && Montant != 0);
        }
        #endregion Méthodes
    }
}
