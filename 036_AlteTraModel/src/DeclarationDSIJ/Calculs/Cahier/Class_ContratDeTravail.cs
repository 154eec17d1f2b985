/*
 * Holds a contract's number and start date on a DSIJ form node, decides whether the node is
 * emitted, and validates both fields as mandatory. EstDansFlux counts the node as present once
 * either field is filled, while Verifie then requires both, so a half-filled contract is emitted
 * but fails validation.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    [Serializable]
    public class Class_ContratDeTravail : Class_Base
    {

        #region Fields + Properties Simples

        private Base_7434 _identifiant;

        // ctor for xml deserialization only
        private Class_ContratDeTravail() 
            : this(null)
        {
        }

        /// <summary>
        /// Parent may be null, since the deserialization constructor passes null.
        /// </summary>
        public Class_ContratDeTravail(
            Class_Base parent) : base(parent)
        {
        }
        /// <summary>
        /// <c>Identifiant</c> (binded) du champ : <c></c> par la Class_ContratDeTravail1.
        /// </summary>
        public string Identifiant
        {
            get { return _identifiant; }
            // The property name passed to SetValue is the same "Identifiant" key that
            // MessageChampObligatoire matches.
            set { this.SetValue<Base_7434>(ref _identifiant, value, "Identifiant"); }
        }

        private Base_2380Date _date;

        /// <summary>
        /// <c>Date</c> (binded) du champ : <c></c> par la Class_ContratDeTravail1.
        /// </summary>
        [XmlElement(DataType="date")]
        public DateTime? Date
        {
            get { return _date; }
            set { this.SetValue<Base_2380Date>(ref _date, value, "Date"); }
        }

        #endregion

        #region Spécifique classe

        protected override List<Class_Base> GetEnfants()
        {
            List<Class_Base> lEnfants = new List<Class_Base>();
            return lEnfants;
        }

        public override bool EstDansFlux()
        {
            if (!String.IsNullOrEmpty(Identifiant))
                return true;
            // This is reached only when Identifiant is null or empty, so the date alone decides.
            return Date.HasValue; // smic
        }

        public override string MessageChampObligatoire(string propertyName)
        {
            if (propertyName == "Date") return " - Salaire minimum : la date de début de contrat est obligatoire.";
            if (propertyName == "Identifiant") return " - Salaire minimum : le n° de contrat est obligatoire.";

            return base.MessageChampObligatoire(propertyName);
        }

        protected override string Verifie()
        {
            // Date is tested first. With both fields missing, only the date message is returned,
            // and the contract number is reported on the next check.
            if (!Date.HasValue) return MessageChampObligatoire("Date");
            if (String.IsNullOrEmpty(Identifiant)) return MessageChampObligatoire("Identifiant");

            return base.Verifie();
        }
        #endregion

    }

}
