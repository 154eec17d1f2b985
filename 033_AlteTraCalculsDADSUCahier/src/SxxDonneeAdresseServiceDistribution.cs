/*
 * Delivery service address item that keeps the address character list, filtering and checks
 * unchanged.
 */
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class SxxDonneeAdresseServiceDistribution : SxxDonneeAdresse
    {
        public SxxDonneeAdresseServiceDistribution(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
