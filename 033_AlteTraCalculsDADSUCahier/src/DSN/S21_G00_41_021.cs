using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Montant total des cotisations et contributions sociales dues patronales
    /// </summary>
    [Serializable]
    public class S21_G00_41_021 : SxxDonnee
    {
        /// <summary>
        /// Field with no checks of its own; it relies entirely on the generic SxxDonnee base
        /// behaviour.
        /// </summary>
        public S21_G00_41_021(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
