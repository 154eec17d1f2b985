/*
 * Declares S48.G55.00.014 with no controls or conditional rules; only the SxxDonnee base
 * constructor runs for its parent and element.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
    #region S48.G55.00.014
    /// <summary>
    /// Classe de normalisation de la donnée S48.G55.00.014
    /// </summary>
    [Serializable]
    public class S48_G55_00_014 : SxxDonnee
    {
        #region Constructeur

        public S48_G55_00_014(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }

        #endregion
    }
    #endregion
}
