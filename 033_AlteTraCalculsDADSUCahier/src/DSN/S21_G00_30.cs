/*
 * Declares group S21.G00.30; when the fiches are built, each such group is added to the DSN as an
 * employee.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable()]
    public class S21_G00_30 : SxxGroupe
    {
        public S21_G00_30(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// Called once per group, so each S21.G00.30 group gives one employee. A dadsu that is not
        /// a DSNBase is ignored.
        /// </summary>
        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            DSNBase DSN = dadsu as DSNBase;
            if (DSN != null)
                DSN.AddSalarie(groupe);
        }
    }
}
