/*
 * Declares a data item with no controls or obligation rule of its own; it relies entirely on
 * SxxDonnee.
 */
using System;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class S40_G10_10_007 : SxxDonnee
    {
        public S40_G10_10_007(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
        {
        }
    }
}
