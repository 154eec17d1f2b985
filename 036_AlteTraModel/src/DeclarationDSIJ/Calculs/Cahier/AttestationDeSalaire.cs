using System;
using System.Collections.Generic;

using System.Xml.Serialization;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{

#pragma warning disable 1591
    /// <summary>
    /// classe Class_Pmorale
    /// </summary>
    [Serializable()]
    public class Class_Pmorale : Class_Intervenant
    {
        private Base_3398 _raisonSociale;

        /// <summary>
        /// Private parameterless constructor, needed because XML serialization requires one; it
        /// passes a null parent.
        /// </summary>
        private Class_Pmorale()
            : this(null)
        {
        }

        /// <summary>
        /// Constructeur de Class_Pmorale
        /// </summary>
        public Class_Pmorale(Class_Base parent)
            : base(parent)
        {
        }

        public string RaisonSociale
        {
            get { return _raisonSociale; }
            set { SetValue(ref _raisonSociale, value, "RaisonSociale"); }
        }

        /// <summary>
        /// Retourne une liste des enfants de cet object
        /// </summary>
        protected override List<Class_Base> GetEnfants()
        {
            // Adds no children of its own, so the children are exactly the base intervenant's
            // list, copied.
            List<Class_Base> lElements = new List<Class_Base>(base.GetEnfants());
            return lElements;
        }
    }


    /// <summary>
    /// classe Class_AttestationDeSalaire
    /// </summary>
    [Serializable()]
    public abstract class Class_AttestationDeSalaire : Class_Base
    {
        #region Variables locales

        /// <summary>
        /// Backing fields are Base_* wrapper types, and the string and DateTime? properties below
        /// convert to and from them.
        /// </summary>
        private Base_1004 _identifiant;
        private Base_2380Date _date;
        private Base_4440 _info;

        /// <summary>
        /// Defaults to false, so Fonction produces "9" unless test mode is switched on.
        /// </summary>
        private bool _modeTest = false;

        #endregion

        #region Constructeur
        /// <summary>
        /// Constructeur de AttestationDeSalaire
        /// </summary>
        public Class_AttestationDeSalaire(Class_Base parent)
            : base(parent)
        {
        }
        #endregion

        #region Properties
        public string Identifiant
        {
            get { return _identifiant; }
            set { SetValue(ref _identifiant, value, "Identifiant"); }
        }

        /// <summary>
        /// Serialized as an xs:date, so only the date part of the value is written.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime? Date
        {
            get { return _date; }
            set { SetValue(ref _date, value, "Date"); }
        }

        /// <summary>
        /// Computed from ModeTest: "53" in test mode, otherwise "9". Assigning to it always throws,
        /// even though the XML serializer still sees a setter.
        /// </summary>
        public Base_1225 Fonction
        {
            get { return _modeTest ? "53" : "9"; }
            set { throw new Exception("Cannot set read-only property "); }
        }

        public string Info
        {
            get { return _info; }
            set { SetValue(ref _info, value, "Info"); }
        }

        /// <summary>
        /// Kept out of the XML; it only changes what Fonction returns.
        /// </summary>
        [XmlIgnore]
        public bool ModeTest
        {
            get { return _modeTest; }
            set { _modeTest = value; }
        }
        #endregion Properties

        /// <summary>
        /// Retourne une liste des enfants de cet object
        /// </summary>
        protected override List<Class_Base> GetEnfants()
        {
            // Always returns a new, empty list, so this abstract class contributes no child
            // elements.
            List<Class_Base> lElements = new List<Class_Base>();
            return lElements;
        }
    }
#pragma warning restore 1591
}

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Attestation de salaire DSIJ : racine du flux XML, avec le contexte du salarié.
    /// </summary>
    [Serializable()]
    public class AttestationDeSalaire : Package_AttestationDeSalaire
    {
        private Package_ContexteSalarie_Plus _contexteSalarie;

        /// <summary>
        /// Tables de référence de la DSIJ, lues par les rubriques pour leurs libellés.
        /// </summary>
        public static ListeTables ListeTables { get; set; }

        public AttestationDeSalaire() : base(null)
        {
            _contexteSalarie = new Package_ContexteSalarie_Plus(this);
        }

        public Package_ContexteSalarie_Plus ContexteSalarie
        {
            get { return _contexteSalarie; }
            set { throw new Exception("Cannot set read-only property "); }
        }

        /// <summary>
        /// L'attestation est initiale (ni rectificative, ni reprise).
        /// </summary>
        [XmlIgnore]
        public bool Initiale { get; set; }

        /// <summary>
        /// Calcule les rubriques du flux.
        /// </summary>
        public void CalculerFlux()
        {
            Calcule();
        }

        /// <summary>
        /// Retourne le message de la première rubrique incomplète, ou null.
        /// </summary>
        public string VerifierFlux()
        {
            return Verifie();
        }

        protected override List<Class_Base> GetEnfants()
        {
            return new List<Class_Base>(base.GetEnfants()) { _contexteSalarie };
        }
    }
}
