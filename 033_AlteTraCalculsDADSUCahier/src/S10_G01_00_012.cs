/*
 * A data item whose ValeurCahierTechnique override always returns the fixed string "01".
 * Everything else, construction included, comes from SxxDonnee.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S10_G01_00_012 : SxxDonnee
    {
        public S10_G01_00_012(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        public override string ValeurCahierTechnique()
        {
            return "01";
        }
    }
}
