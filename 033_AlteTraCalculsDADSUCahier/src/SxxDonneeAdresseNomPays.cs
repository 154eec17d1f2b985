/*
 * Country-name address field with no behaviour beyond the base address field.
 */
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
  [Serializable]
  public class SxxDonneeAdresseNomPays : SxxDonneeAdresse
  {
    public SxxDonneeAdresseNomPays(SxxGroupe parent, XmlElement element)
      : base(parent, element)
    {
    }
  }
}
