/*
 * Parses and rebuilds a string of value pairs, where the two values in a pair are split on '=' and
 * the pairs are split on '|'.
 */
using System.Collections.Generic;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationCICE.Rapport
{
  public class ListeParametresBase : List<ParametreBase>
  {
    public ListeParametresBase()
    {
    }

    public ListeParametresBase(string parametres)
    {
      if (!string.IsNullOrEmpty(parametres))
      {
        var contenu = parametres.Split('|');
        foreach (var parametre in contenu)
        {
          var valeurs = parametre.Split('=');
          // A segment with no '=' or with more than one, such as 'a=b=c', is skipped.
          if (valeurs.Length == 2)
            Add(new ParametreBase(valeurs[0], valeurs[1]));
        }
      }
    }

    public string Convert()
    {
      // An empty list gives null, not an empty string.
      if (Count == 0)
        return null;

      var retVal = new string[Count];
      for (var i = 0; i < Count; i++)
      {
        var parametreBase = this[i];
        retVal[i] = PaieOutils.UnSplit(new[] { parametreBase.Valeur1, parametreBase.Valeur2 }, '=');
      }

      return PaieOutils.UnSplit(retVal, '|');
    }
  }
}
