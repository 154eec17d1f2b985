/*
 * Abstract base for a salary entry of an income package, holding its period, due date, gross
 * amount, AT-only figures and interruption details used by the screens. Each figure is stored in a
 * wrapper field and exposed as a nullable value through SetValue with the property name. The
 * AT-only figures are XmlIgnore'd and re-exposed by _ForXml getters that return null unless the
 * form type is AT, while Echeance applies that same test in its own getter. Verifie rejects a null
 * or zero gross amount using MessageChampObligatoire, and UI_LabelPeriode marks periods that end
 * after the work-stoppage DJT.
 */
using System;
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Serializable]
    public abstract class Class_Salaire : Class_ElementDeRevenu
    {
        /// <summary>
        /// Set only when the parent is a Package_Revenu; UI_LabelPeriode dereferences it without a
        /// check, so that label needs such a parent.
        /// </summary>
        private Package_Revenu _revenu;

        private Base_2380Date _echeance;

        private Base_2380Date _debut;
        private Base_2380Date _fin;
        private Simple_Montant _montant;
        private Simple_Montant _avantages;
        private Simple_Montant _gratifications;
        private Simple_Montant _cotisations;
        private Simple_Montant _fraisProfessionnels;
        private Simple_Taux _deductions;

        /// <summary>
        /// All interruption properties below are XmlIgnore'd, so these values live only in memory
        /// and are not written to XML.
        /// </summary>
        private Base_2380Duration_HeuresMinutes _interruption_travailleReel;
        private Base_2380Duration_HeuresMinutes _interruption_travailleTheorique;
        private Simple_Montant _interruption_salaireRetabli;
        /// <summary>
        /// Starts as an empty list, so UI_Interruption_Motifs returns a list unless a caller has
        /// assigned null to it.
        /// </summary>
        private List<string> _interruption_motifs = new List<string>();

        #region Constructeur

        /// <summary>
        /// Constructeur de la classe Salaire
        /// </summary>
        public Class_Salaire(Class_Base parent) : base(parent) 
        {
            _revenu = parent as Package_Revenu;
        }

        #endregion Constructeur

        #region Propriétés

        [System.Xml.Serialization.XmlElement(DataType = "date")]
        public DateTime? Echeance
        {
            get
            {
                // Unlike the other AT-only values, the filter sits in the getter itself: the
                // setter stores a due date for any form, but reading it, in code or during
                // serialization, yields null unless the form type is AT.
                return GetTypeFormulaire == TypeFormulaireDSIJ.AT ? _echeance : null;
            }
            set
            {
                SetValue<Base_2380Date>(ref _echeance, value, "Echeance");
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
                // The marker is added only when DJT and Fin are both set and DJT is strictly
                // before Fin; a DJT equal to or after Fin, or a missing DJT or Fin, gives the
                // plain label.
                if (_revenu.Salarie.ArretDeTravail.DJT == null ||
                    Fin == null ||
                    _revenu.Salarie.ArretDeTravail.DJT.Value >= Fin.Value)
                {
                    return string.Format("{0} - {1}",
                        Debut.HasValue ? Debut.Value.ToShortDateString() : null,
                        Fin.HasValue ? Fin.Value.ToShortDateString() : null);
                }
                // Same text as the plain label with " (*)" appended; an unset Debut still formats
                // as empty.
                return string.Format("{0} - {1} (*)",
                        Debut.HasValue ? Debut.Value.ToShortDateString() : null,
                        Fin.HasValue ? Fin.Value.ToShortDateString() : null);
            }
        }

        /// <summary>
        /// Montant brut
        /// </summary>
        [AlteTra.Model.Main.Binding.PaieFieldDescriptor(Mandatory = true)]
        public decimal? Montant
        {
            // Not marked XmlIgnore, so the gross amount is written for every form type, unlike the
            // AT-only figures below.
            get
            {
                return _montant;
            }
            set
            {
                SetValue<Simple_Montant>(ref _montant, value, "Montant");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public decimal? Avantages
        {
            get
            {
                return _avantages;
            }
            set
            {
                SetValue<Simple_Montant>(ref _avantages, value, "Avantages");
            }
        }
        [System.Xml.Serialization.XmlElement("Avantages")]
        public Simple_Montant Avantages_ForXml
        {
            get
            {
                // Returning null for non-AT forms keeps XmlSerializer from writing the element;
                // the throwing setter exists because XmlSerializer only writes public read-write
                // properties, and reading back XML that contains this element would throw.
                if (GetTypeFormulaire != TypeFormulaireDSIJ.AT)
                {
                    return null;
                }
                return _avantages;
            }
            // Ne peut pas être supprimée.
            set { throw new Exception("Cannot set read-only property "); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public decimal? Gratifications
        {
            get
            {
                return _gratifications;
            }
            set
            {
                SetValue<Simple_Montant>(ref _gratifications, value, "Gratifications");
            }
        }
        [System.Xml.Serialization.XmlElement("Gratifications")]
        public Simple_Montant Gratifications_ForXml
        {
            get
            {
                if (GetTypeFormulaire != TypeFormulaireDSIJ.AT)
                {
                    return null;
                }
                return _gratifications;
            }
            // Ne peut pas être supprimée.
            set { throw new Exception("Cannot set read-only property "); }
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

        [System.Xml.Serialization.XmlIgnore]
        public decimal? FraisProfessionnels
        {
            get
            {
                return _fraisProfessionnels;
            }
            set
            {
                SetValue<Simple_Montant>(ref _fraisProfessionnels, value, "FraisProfessionnels");
            }
        }
        [System.Xml.Serialization.XmlElement("FraisProfessionnels")]
        public Simple_Montant FraisProfessionnels_ForXml
        {
            get
            {
                if (GetTypeFormulaire != TypeFormulaireDSIJ.AT)
                {
                    return null;
                }
                return _fraisProfessionnels;
            }
            // Ne peut pas être supprimée.
            set { throw new Exception("Cannot set read-only property "); }
        }

        /// <summary>
        /// Stored as Simple_Taux rather than Simple_Montant; the Scale and Precision values go to
        /// PaieFieldDescriptor as given and nothing in this class reads them.
        /// </summary>
        [AlteTra.Model.Main.Binding.PaieFieldDescriptor(Scale = 0, Precision = 3)]
        [System.Xml.Serialization.XmlIgnore]
        public decimal? Deductions
        {
            get
            {
                return _deductions;
            }
            set
            {
                SetValue<Simple_Taux>(ref _deductions, value, "Deductions");
            }
        }
        [System.Xml.Serialization.XmlElement("Deductions")]
        public Simple_Taux Deductions_ForXml
        {
            get
            {
                if (GetTypeFormulaire != TypeFormulaireDSIJ.AT)
                {
                    return null;
                }
                return _deductions;
            }
            // Ne peut pas être supprimée.
            set { throw new Exception("Cannot set read-only property "); }
        }

        [System.Xml.Serialization.XmlIgnore]
        public List<string> UI_Interruption_Motifs
        {
            get
            {
                // Returns the live list, so items added or removed by callers change this entry's
                // reasons directly.
                return _interruption_motifs;
            }
            set
            {
                // The only setter in this class that bypasses SetValue; the new list replaces the
                // field as is, and a null can be stored.
                _interruption_motifs = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public decimal? UI_Interruption_TravailleReel
        {
            get
            {
                // The duration wrapper field is read and written as a decimal? through conversions
                // between the two types.
                return _interruption_travailleReel;
            }
            set
            {
                SetValue<Base_2380Duration_HeuresMinutes>(ref _interruption_travailleReel, value, "UI_Interruption_TravailleReel");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public decimal? UI_Interruption_TravailleTheorique
        {
            get
            {
                return _interruption_travailleTheorique;
            }
            set
            {
                SetValue<Base_2380Duration_HeuresMinutes>(ref _interruption_travailleTheorique, value, "UI_Interruption_TravailleTheorique");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public decimal? UI_Interruption_SalaireRetabli
        {
            get
            {
                return _interruption_salaireRetabli;
            }
            set
            {
                SetValue<Simple_Montant>(ref _interruption_salaireRetabli, value, "UI_Interruption_SalaireRetabli");
            }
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

        /// <summary>
        /// Retourne le message d'erreur
        /// </summary>
        public override string MessageChampObligatoire(string propertyName)
        {
            // A date that is not set is shown empty in the missing-amount message.
            if (propertyName == "Montant")
            {
                return string.Format(" - Salaire du {0} au {1} : le montant est obligatoire.",
                    Debut.HasValue ? Debut.Value.ToShortDateString() : null,
                    Fin.HasValue ? Fin.Value.ToShortDateString() : null);
            }
            else
            {
                // Any property other than Montant gets the base class message.
                return base.MessageChampObligatoire(propertyName);
            }
        }

        protected override string Verifie()
        {
            // Zero is treated like a missing amount; in either case only this message is returned
            // and the base checks are skipped, otherwise the base result decides.
            if (Montant == null || Montant.Value == 0) return MessageChampObligatoire("Montant");
            return base.Verifie();
        }
        #endregion Méthodes
    }
}
