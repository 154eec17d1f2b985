/*
 * Email data field whose only addition is an SxxControleMail control registered at construction.
 */
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
  [Serializable]
  public class SxxDonneeEmail : SxxDonnee
  {
    public SxxDonneeEmail(SxxGroupe parent, XmlElement element)
      : base(parent, element)
    {
      this.Controles.Add(new SxxControleMail(this));
    }
  }
}
