using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Accident du travail - Éligibilité aux allocations spéciales spectacle
    /// </summary>
    [Serializable]
    public class S21_G00_41_005 : SxxDonnee
    {
        /// <summary>
        /// Field with no checks of its own; it relies entirely on the generic SxxDonnee base
        /// behaviour.
        /// </summary>
        public S21_G00_41_005(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
