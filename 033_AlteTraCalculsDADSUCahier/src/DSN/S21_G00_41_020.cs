/*
 * Declares S21.G00.41.020 as a plain SxxDonnee, built from the parent group and XML element,
 * without any checks.
 */
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Montant net des indemnités versées
    /// </summary>
    [Serializable]
    public class S21_G00_41_020 : SxxDonnee
    {
        public S21_G00_41_020(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
