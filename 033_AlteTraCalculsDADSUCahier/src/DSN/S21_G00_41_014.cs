/*
 * Declares data item S21.G00.41.014 with no checks, passing its parent group and XML element to
 * the base.
 */
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Numéro RAD établissement
    /// </summary>
    [Serializable]
    public class S21_G00_41_014 : SxxDonnee
    {
        public S21_G00_41_014(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
