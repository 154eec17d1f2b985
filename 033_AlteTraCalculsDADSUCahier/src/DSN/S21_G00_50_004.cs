/*
 * Declares data item S21.G00.50.004 as a plain SxxDonnee built from its parent group and XML
 * element, with no checks.
 */
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Identifiant interne du bulletin
    /// </summary>
    [Serializable]
    public class S21_G00_50_004 : SxxDonnee
    {
        public S21_G00_50_004(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
