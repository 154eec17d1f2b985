/*
 * Holds one break in activity as an income element: dates, reason, salary maintenance code, lost
 * gross and contributions, and worked time with the restored salary. Properties are stored in
 * coded wrappers through SetValue, and EstDansFlux decides from them whether the element is sent
 * at all.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Interruption d'activité : période, motif et montants perdus (AT), ou temps travaillé et
    /// salaire rétabli d'un salaire mensuel (interruption de plus de six mois).
    /// </summary>
    [Serializable]
    public class Class_InterruptiondActivite : Class_ElementDeRevenu
    {
        private Base_2380Date _debut;
        private Base_2380Date _fin;
        private Simple_CodeMotifArret _motif;
        private Simple_CodeMaintienSalaire _maintienSalaire;
        /// <summary>
        /// Amounts use Simple_Montant and durations use Base_2380Duration_HeuresMinutes; both are
        /// exposed as decimal?.
        /// </summary>
        private Simple_Montant _brutPerdu;
        private Simple_Montant _cotisations;
        private Base_2380Duration_HeuresMinutes _travailleReel;
        private Base_2380Duration_HeuresMinutes _travailleTheorique;
        private Simple_Montant _salaireRetabli;

        /// <summary>
        /// This private parameterless constructor builds an instance with no parent.
        /// </summary>
        private Class_InterruptiondActivite() : this(null)
        {
        }

        public Class_InterruptiondActivite(Class_Base parent) : base(parent)
        {
        }

        /// <summary>
        /// This constructor writes the fields directly instead of through SetValue, so whatever
        /// SetValue does on a change does not happen for these initial values. The decimal?
        /// arguments go through the wrappers' implicit conversions.
        /// </summary>
        public Class_InterruptiondActivite(Class_Base parent, string motif, decimal? travailleReel, decimal? travailleTheorique, decimal? salaireRetabli) : base(parent)
        {
            _motif = motif;
            _travailleReel = travailleReel;
            _travailleTheorique = travailleTheorique;
            _salaireRetabli = salaireRetabli;
        }

        [XmlElement(DataType = "date")]
        public DateTime? Debut
        {
            get { return _debut; }
            set { SetValue(ref _debut, value, "Debut"); }
        }

        [XmlElement(DataType = "date")]
        public DateTime? Fin
        {
            get { return _fin; }
            set { SetValue(ref _fin, value, "Fin"); }
        }

        public string Motif
        {
            get { return _motif; }
            set { SetValue(ref _motif, value, "Motif"); }
        }

        public string MaintienSalaire
        {
            get { return _maintienSalaire; }
            set { SetValue(ref _maintienSalaire, value, "MaintienSalaire"); }
        }

        public decimal? BrutPerdu
        {
            get { return _brutPerdu; }
            set { SetValue(ref _brutPerdu, value, "BrutPerdu"); }
        }

        public decimal? Cotisations
        {
            get { return _cotisations; }
            set { SetValue(ref _cotisations, value, "Cotisations"); }
        }

        public decimal? TravailleReel
        {
            get { return _travailleReel; }
            set { SetValue(ref _travailleReel, value, "TravailleReel"); }
        }

        public decimal? TravailleTheorique
        {
            get { return _travailleTheorique; }
            set { SetValue(ref _travailleTheorique, value, "TravailleTheorique"); }
        }

        public decimal? SalaireRetabli
        {
            get { return _salaireRetabli; }
            set { SetValue(ref _salaireRetabli, value, "SalaireRetabli"); }
        }

        /// <summary>
        /// Une interruption sans aucune donnée n'est pas transmise.
        /// </summary>
        public override bool EstDansFlux()
        {
            // Fin and MaintienSalaire are not tested, so an element holding only an end date or
            // only a maintenance code is left out. For example, Fin set with every tested value
            // null gives false, while TravailleReel 120 alone gives true.
            return Debut.HasValue || Motif != null || BrutPerdu.HasValue || Cotisations.HasValue
                || TravailleReel.HasValue || TravailleTheorique.HasValue || SalaireRetabli.HasValue;
        }
    }
}
