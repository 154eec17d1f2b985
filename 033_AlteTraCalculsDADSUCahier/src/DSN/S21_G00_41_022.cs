/*
 * Declares data item S21.G00.41.022 with no checks, handing parent group and XML element to the
 * base constructor.
 */
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Taux accorde
    /// </summary>
    [Serializable]
    public class S21_G00_41_022 : SxxDonnee
    {
        public S21_G00_41_022(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
