/*
 * Declares S21.G00.41.004 as a bare SxxDonnee whose constructor hands the parent group and XML
 * element to the base.
 */
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Nombre d'heures
    /// </summary>
    [Serializable]
    public class S21_G00_41_004 : SxxDonnee
    {
        public S21_G00_41_004(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
