using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// nc14 Nombre de trimestres de surcote acquis au 1er janvier 2011  (S40.G01.10) 
    /// </summary>
    [Serializable]
    public class S40_G10_15_002_004 : SxxDonnee
    {
        #region Constructeur

        public S40_G10_15_002_004(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #endregion
    }
}
