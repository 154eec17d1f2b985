/*
 * Maps the S21.G00.61.004 field onto the base data behaviour with no control or change handling of
 * its own.
 */
using AlteTra.CalculsDADSU.Donnees;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_61_004 : SxxDonnee
    {
        #region Constructors
        public S21_G00_61_004(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
        #endregion
    }
}
