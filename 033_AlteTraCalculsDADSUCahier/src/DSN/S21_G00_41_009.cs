using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Date effective de début de l'exposition longue
    /// </summary>
    [Serializable]
    public class S21_G00_41_009 : SxxDonnee
    {
        /// <summary>
        /// Field with no checks of its own; it relies entirely on the SxxDonnee base behaviour.
        /// </summary>
        public S21_G00_41_009(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
