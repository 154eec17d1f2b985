/*
 * Declares S21.G00.41.008 as a plain SxxDonnee that adds no checks and only forwards its
 * constructor arguments.
 */
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Durée d'exposition longue
    /// </summary>
    [Serializable]
    public class S21_G00_41_008 : SxxDonnee
    {
        public S21_G00_41_008(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
