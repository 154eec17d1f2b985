/*
 * Declares the data item S21_G00_85_003, which takes all its behavior from
 * SxxDonneeAdresseDSNVoie; the constructor only passes the parent group and XML element to it.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main.DSN;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_85_003
        :
            SxxDonneeAdresseDSNVoie
    {
        #region "Constructeurs"

        public S21_G00_85_003(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }

        #endregion
    }
}
