/*
 * Country-code address field that leaves out the French country code from specific output and
 * reports no regular expression of its own.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
  [Serializable]
  public class SxxDonneeAdresseCodePays : SxxDonneeAdresse
  {
    public SxxDonneeAdresseCodePays(SxxGroupe parent, XmlElement element)
      : base(parent, element)
    {
    }

    protected override string ValeurPourFichierSpecifique(string valeur, RubriqueDonnee rubrique, MessageDADSU_Cahier message)
    {
      // A code recognised as France yields null, so nothing is written; any other code is passed
      // through unchanged.
      return DADSUAdresseHelper.EstCodePaysFrance(valeur) ? null : valeur;
    }

    public override string ExpressionReguliere
    {
      get
      {
        // The getter returns null whatever the setter stored in the base.
        return null;
      }
      set
      {
        base.ExpressionReguliere = value;
      }
    }

    protected override void ElementLu(XmlElement element)
    {
      if (!string.IsNullOrEmpty(this.ExpressionReguliere))
        throw new Exception("La rubrique " + this.Numero + " (code pays) ne devrait pas avoir d'expression régulière");
    }
  }
}
