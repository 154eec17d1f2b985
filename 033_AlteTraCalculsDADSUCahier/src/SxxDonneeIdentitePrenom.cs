/*
 * First-name field that adds to the identity checks a ban on two adjacent separators among space,
 * hyphen and apostrophe. It reports the same error code as the surname field.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
  [Serializable]
  public class SxxDonneeIdentitePrenom : SxxDonneeIdentite
  {
    public SxxDonneeIdentitePrenom(SxxGroupe parent, XmlElement element)
      : base(parent, element)
    {
    }

    protected override bool ValideChaineSpecifique(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message)
    {
      // The base checks run first. When they fail, their result and error are returned unchanged.
      bool chaineValide = base.ValideChaineSpecifique(valeur, ref rubriqueErreur, rubrique, message);
      if (chaineValide)
      {
        List<char> chList = new List<char>() { ' ', '-', '\'' };
        // An empty pair list is passed, so no pair gets the special treatment that the surname
        // field's double-name mode gives to "--".
        if (DADSUChaineHelper.DeuxCaracteresInterditsConsecutifs(valeur, chList, new string[0]))
        {
          rubriqueErreur = new RubriqueErreur(rubrique, null, DADSUMessages.CodeErreurIdentiteNomCaracteresConsecutifsInvalide);
          return false;
        }
      }
      return chaineValide;
    }
  }
}
