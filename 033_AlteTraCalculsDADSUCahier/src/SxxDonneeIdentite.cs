/*
 * Identity data field that limits characters to the identity set. It strips forbidden punctuation
 * at the start and end of a value, and rejects values that still start or end with it.
 * FiltreCaracteresInterditsSpecifique cleans a value. ValideChaineSpecifique checks one, and the
 * surname and first-name subclasses call it before adding their own rules.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
  [Serializable]
  public class SxxDonneeIdentite : SxxDonnee
  {
    public SxxDonneeIdentite(SxxGroupe parent, XmlElement element)
      : base(parent, element)
    {
    }

    protected override List<char> GetListeCaracteresAutorises()
    {
      return CaracteresAutorisesIdentites.Instance;
    }

    protected override string FiltreCaracteresInterditsSpecifique(string valeur)
    {
      string str;
      // The passes repeat until a full round leaves the string unchanged. Removing one character
      // can expose another forbidden one at an edge, or create a new space-and-hyphen pair.
      do
      {
        str = valeur;
        valeur = SxxDonnee.FiltrePremierCaractere(valeur, "-");
        valeur = SxxDonnee.FiltrePremierCaractere(valeur, " ");
        valeur = SxxDonnee.FiltreDernierCaractere(valeur, "-");
        valeur = SxxDonnee.FiltreDernierCaractere(valeur, "'");
        valeur = SxxDonnee.FiltreDernierCaractere(valeur, " ");
        // Spaces on either side of a hyphen are folded into the hyphen alone.
        valeur = SxxDonnee.RemplaceCaracteres(valeur, " -", "-");
        valeur = SxxDonnee.RemplaceCaracteres(valeur, "- ", "-");
      }
      while (str != valeur);
      return valeur;
    }

    protected override bool ValideChaineSpecifique(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message)
    {
      // A leading hyphen or space is an error. The apostrophe is added only for the trailing
      // check, so it is forbidden at the end but allowed at the start.
      List<char> chList = new List<char>() { '-', ' ' };
      if (DADSUChaineHelper.PremierCaractereInterdit(valeur, chList))
      {
        rubriqueErreur = new RubriqueErreur(rubrique, null, DADSUMessages.CodeErreurIdentitePremierCaractereInvalide);
        return false;
      }
      chList.Add('\'');
      if (DADSUChaineHelper.DernierCaractereInterdit(valeur, chList))
      {
        rubriqueErreur = new RubriqueErreur(rubrique, null, DADSUMessages.CodeErreurIdentiteDernierCaractereInvalide);
        return false;
      }
      return true;
    }
  }
}
