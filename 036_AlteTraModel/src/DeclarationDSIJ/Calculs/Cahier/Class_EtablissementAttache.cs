/*
 * Abstract role carrying the RisqueSS code as a string, stored in a Simple_CodeRisqueSS field. It
 * declares no child nodes of its own.
 */
using System;
using System.Collections.Generic;
using Sage.Shared.Core;
using System.Xml.Serialization;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Un role.
    /// </summary>
    [Serializable]
    public abstract class Class_EtablissementAttache : Class_Role
    {
        #region Fields + Properties Simples

        private Simple_CodeRisqueSS _risqueSS;
        public Class_EtablissementAttache(Class_Base parent) : base(parent) { }


        /// <summary>
        /// <c>RisqueSS</c> (binded) du champ : <c>Simple_CodeRisqueSS</c> par la Class_EtablissementAttache1.
        /// </summary>
        public string RisqueSS
        {
            get { return _risqueSS; }
            set { this.SetValue<Simple_CodeRisqueSS>(ref _risqueSS, value, "RisqueSS"); }
        }

        #endregion

        #region Spécifique classe

        /// <summary>
        /// Unlike Class_Salarie, this does not include the children returned by Class_Role's
        /// GetEnfants.
        /// </summary>
        protected override List<Class_Base> GetEnfants()
        {
            List<Class_Base> lEnfants = new List<Class_Base>();
            return lEnfants;
        }
        #endregion

    }

}
