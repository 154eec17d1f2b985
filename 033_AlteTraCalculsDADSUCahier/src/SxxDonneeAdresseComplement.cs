/*
 * Address complement item that keeps the address character list, filtering and checks unchanged.
 */
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class SxxDonneeAdresseComplement : SxxDonneeAdresse
    {
        public SxxDonneeAdresseComplement(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
