/*
 * Declares S21.G00.40.016 with only the base constructor, so no control, value-change handling or
 * conditional requirement is added here.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    #region Controles
    [Serializable]
    public class S21_G00_40_016 : SxxDonnee
    {
        #region Constructeurs

        public S21_G00_40_016(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #endregion
    }
    #endregion
}
