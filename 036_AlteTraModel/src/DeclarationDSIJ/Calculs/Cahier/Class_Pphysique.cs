/*
 * Natural person in the DSIJ tree that adds a name structure and an optional birth date to the
 * identity and address of Class_Intervenant.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Core.Helper;
using AlteTra.Model.Main.Binding;
using System.Xml.Serialization;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Personne physique
    /// </summary>
    [Serializable]
    public class Class_Pphysique : Class_Intervenant
    {

        private Structure_Nom _nom = new Structure_Nom();
        private Base_2380Date _naissance;

        /// <summary>
        /// Builds a person with no parent, so none of the parent-based identity checks apply to it.
        /// </summary>
        private Class_Pphysique()
            : this(null)
        {
        }

        public Class_Pphysique(Class_Base parent) : base(parent)
        {
        }

        public Structure_Nom Nom
        {
            get { return _nom; }
            set { throw new System.Exception("Cannot set read-only property "); }
        }

        /// <summary>
        /// Serialized as xs:date, so only the date part is written.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime? Naissance
        {
			get { return _naissance; }
			set { SetValue(ref _naissance, value); }
		}

		protected override List<Class_Base> GetEnfants()
		{
			List<Class_Base> result = new List<Class_Base>();
			result.AddRange(base.GetEnfants());
			return result;
		}
	}

}
