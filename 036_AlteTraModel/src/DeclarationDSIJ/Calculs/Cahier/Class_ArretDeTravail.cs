/*
 * Holds one work stoppage: the reason code, start, end and last worked day, plus UI_ fields that
 * XmlIgnore keeps out of the XML. Setters go through SetValue with the property name. The form
 * type is not stored but worked out from the stoppage type on each read, and Verifie refuses a
 * stoppage with no reason before the base checks run.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Arrêt de travail : motif, dates et dernier jour travaillé ; le type d'arrêt donne le formulaire.
    /// </summary>
    [Serializable]
    public abstract class Class_ArretDeTravail : Class_Base
    {
        private Simple_CodeMotifArret _motif;
        private Base_2380Date _debut;
        private Base_2380Date _fin;
        private Base_2380Date _djt;
        private TypeArretDSIJ _UI_TypeArret;
        private bool _UI_TravailNuit;
        private bool? _UI_RisquesParticuliers;

        public Class_ArretDeTravail(Class_Base parent) : base(parent)
        {
        }

        /// <summary>
        /// Le salarié de l'arrêt.
        /// </summary>
        [XmlIgnore]
        public Package_ContexteSalarie_Plus Salarie
        {
            // This is null when the parent is not a Package_ContexteSalarie_Plus, since the as
            // cast gives null instead of throwing.
            get { return Parent as Package_ContexteSalarie_Plus; }
        }

        public string Motif
        {
            get { return _motif; }
            set { SetValue(ref _motif, value, "Motif"); }
        }

        /// <summary>
        /// DataType "date" makes XmlSerializer write only the date part, so any time of day on
        /// Debut, Fin or DJT is dropped in the XML.
        /// </summary>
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

        /// <summary>
        /// Dernier jour travaillé.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime? DJT
        {
            get { return _djt; }
            set { SetValue(ref _djt, value, "DJT"); }
        }

        [XmlIgnore]
        public TypeArretDSIJ UI_TypeArret
        {
            get { return _UI_TypeArret; }
            set { SetValue(ref _UI_TypeArret, value, "UI_TypeArret"); }
        }

        /// <summary>
        /// Le formulaire suit le type d'arrêt.
        /// </summary>
        [XmlIgnore]
        public TypeFormulaireDSIJ UI_TypeFormulaire
        {
            // This is read-only and computed from UI_TypeArret on every read, so changing the
            // stoppage type changes the form with no stored value to keep in step.
            get { return DSIJPaieHelper.GetFormulaireFromArret(UI_TypeArret); }
        }

        [XmlIgnore]
        public bool UI_TravailNuit
        {
            get { return _UI_TravailNuit; }
            set { SetValue(ref _UI_TravailNuit, value, "UI_TravailNuit"); }
        }

        [XmlIgnore]
        public bool? UI_RisquesParticuliers
        {
            get { return _UI_RisquesParticuliers; }
            set { SetValue(ref _UI_RisquesParticuliers, value, "UI_RisquesParticuliers"); }
        }

        protected override List<Class_Base> GetEnfants()
        {
            return new List<Class_Base>();
        }

        public override string MessageChampObligatoire(string propertyName)
        {
            if (propertyName == "Motif")
            {
                return " - Arrêt de travail : le motif est obligatoire.";
            }
            return base.MessageChampObligatoire(propertyName);
        }

        protected override string Verifie()
        {
            // This is checked before base.Verifie, so a null or empty Motif returns only the
            // reason message and the base checks are not reached.
            if (string.IsNullOrEmpty(Motif))
            {
                return MessageChampObligatoire("Motif");
            }
            return base.Verifie();
        }
    }
}
