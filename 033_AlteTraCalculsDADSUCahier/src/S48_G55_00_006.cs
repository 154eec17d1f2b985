using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Cahier
{
    #region S48.G55.00.006
    /// <summary>
    /// Classe de normalisation de la donnée S48.G55.00.006
    /// </summary>
    [Serializable]
    public class S48_G55_00_006 : SxxDonnee
    {
        /// <summary>
        /// No control or conditional rule; only the base class behaviour applies.
        /// </summary>
        public S48_G55_00_006(SxxGroupe parent, XmlElement element) : base(parent, element)
        {
        }
    }
    #endregion
}
