/*
 * A data item that hands its parent group and XML element to SxxDonnee and overrides nothing, so
 * the base behaviour applies as is.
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
    public class S10_G01_00_004 : SxxDonnee
    {
        public S10_G01_00_004(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
