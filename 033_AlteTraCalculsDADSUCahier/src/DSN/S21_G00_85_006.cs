/*
 * Declares the data item S21_G00_85_006, which takes all its behavior from
 * SxxDonneeAdresseDSNCodePays; its constructor only passes the parent group and XML element on.
 */
using System;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    [Serializable]
    public class S21_G00_85_006
        :
            SxxDonneeAdresseDSNCodePays
    {
        #region "Constructeurs"

        public S21_G00_85_006(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }

        #endregion
    }
}
