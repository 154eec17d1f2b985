/*
 * Abstract employee role holding a hire date and a seniority code. The hire date is written to XML
 * only when this instance, viewed as a Package_ContexteSalarie_Plus, reports the AT form type; for
 * other form types the element is omitted.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Sage.Shared.Core;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Un role.
    /// </summary>
    [Serializable]
    public abstract class Class_Salarie : Class_Role
    {
        private Package_ContexteSalarie_Plus _salarie;

        #region Fields + Properties Simples

        private Base_2380Date _embauche;
        public Class_Salarie(Class_Base parent) : base(parent) {
            // Casts the object itself, not the parent, so the XML getter reads the form type from
            // this same instance.
            _salarie = this as Package_ContexteSalarie_Plus;
        }

        [XmlElement("Embauche")]
        public Base_2380Date Embauche_ForXml
        {
            get
            {
                if (_salarie.GetTypeFormulaire != TypeFormulaireDSIJ.AT)
                    return null;
                return _embauche; 
            }
            // Writable only through Embauche; assigning here always throws.
            set { throw new Exception("Cannot set read-only property "); }
        }

        [XmlIgnore]
        public DateTime? Embauche
        {
            get { return _embauche; }
            set { this.SetValue<Base_2380Date>(ref _embauche, value, "Embauche"); }
        }

        private Simple_CodeAnciennete _anciennete;

        /// <summary>
        /// <c>Anciennete</c> (binded) du champ : <c>Simple_CodeAnciennete</c> par la Class_Salarie1.
        /// </summary>
        public string Anciennete
        {
            get { return (string)_anciennete; }
            set { this.SetValue<Simple_CodeAnciennete>(ref _anciennete, (Simple_CodeAnciennete)value, "Anciennete"); }
        }

        #endregion

        #region Spécifique classe

        protected override List<Class_Base> GetEnfants()
        {
            // Starts from a copy of the children returned by Class_Role; no employee-specific
            // children are added.
            List<Class_Base> lEnfants = new List<Class_Base>(base.GetEnfants());

            return lEnfants;
        }

        #endregion



    }

}
