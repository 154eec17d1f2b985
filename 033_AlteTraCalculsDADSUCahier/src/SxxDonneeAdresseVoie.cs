/*
 * Street address item that keeps the address character list, filtering and checks unchanged.
 */
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    [Serializable]
    public class SxxDonneeAdresseVoie : SxxDonneeAdresse
    {
        public SxxDonneeAdresseVoie(SxxGroupe parent, XmlElement element)
            : base(parent, element)
        {
        }
    }
}
