/*
 * Declares the data item S21_G00_80_003 as a plain SxxDonnee with no controls or overrides; its
 * constructor only passes the parent group and XML element on.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_80_003
        :
            SxxDonnee
    {
        #region "Constructeurs"

        public S21_G00_80_003(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
 
        #endregion
    }
}
