/*
 * Address field for the recipient's identity, with no behaviour beyond the base address field.
 */
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
  [Serializable]
  public class SxxDonneeAdresseIdentiteDestinataire : SxxDonneeAdresse
  {
    public SxxDonneeAdresseIdentiteDestinataire(SxxGroupe parent, XmlElement element)
      : base(parent, element)
    {
    }
  }
}
