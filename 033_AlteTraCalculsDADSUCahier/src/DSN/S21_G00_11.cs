/*
 * Declares group S21.G00.11; when the fiches are built, each such group is added to the DSN as an
 * establishment.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable()]
    public class S21_G00_11 : SxxGroupe
    {
        public S21_G00_11(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        /// <summary>
        /// Called once per group, so several S21.G00.11 groups give several establishments. A dadsu
        /// that is not a DSNBase is ignored.
        /// </summary>
        internal override void CreationFiche(DADSUBase dadsu, RubriqueGroupe groupe)
        {
            DSNBase DSN = dadsu as DSNBase;
            if (DSN != null)
                DSN.AddEtablissement(groupe);
        }
    }
}
