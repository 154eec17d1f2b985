/*
 * Declares the intermittent-job field; it adds no controls or conditional rules, and its
 * constructor only passes parent and XML element to SxxDonnee.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// Métier intermittent (*)
    [Serializable]
    public class S40_G15_00_024 : SxxDonnee
    {
        public S40_G15_00_024(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
