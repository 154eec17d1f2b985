/*
 * Surname field that adds two kinds of rule to the identity checks: one on consecutive separators
 * and one on leading civility titles. Two flags fixed at construction decide which rules apply.
 * doubleNom switches the consecutive-separator check to its double-name form, and
 * debutCiviliteInterdit rejects values that begin with a title.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
  [Serializable]
  public class SxxDonneeIdentiteNom : SxxDonneeIdentite
  {
    /// <summary>
    /// When true, "--" is passed to the consecutive-separator check and the value may contain it at
    /// most once. Otherwise an empty pair list is passed.
    /// </summary>
    private readonly bool doubleNom;
    private readonly bool debutCiviliteInterdit;

    public SxxDonneeIdentiteNom(SxxGroupe parent, XmlElement element, bool doubleNom, bool debutCiviliteInterdit)
      : base(parent, element)
    {
      this.doubleNom = doubleNom;
      this.debutCiviliteInterdit = debutCiviliteInterdit;
    }

    protected override bool ValideChaineSpecifique(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message)
    {
      // The base first and last character checks run first, and their error is returned unchanged
      // when they fail.
      bool chaineValide = base.ValideChaineSpecifique(valeur, ref rubriqueErreur, rubrique, message);
      if (!chaineValide)
        return chaineValide;
      List<char> chList1 = new List<char>() { ' ', '-', '\'' };
      if (this.doubleNom)
      {
        // The "--" pair is passed to DeuxCaracteresInterditsConsecutifs along with the separator
        // list of space, hyphen and apostrophe.
        if (DADSUChaineHelper.DeuxCaracteresInterditsConsecutifs(valeur, chList1, new string[1]{ "--" }))
        {
          rubriqueErreur = new RubriqueErreur(rubrique, null, DADSUMessages.CodeErreurIdentiteNomCaracteresConsecutifsInvalide);
          return false;
        }
        // Splitting on "--" gives more than two parts when the pair occurs twice. For example,
        // "A--B--C" splits into three parts and fails, while "A--B" splits into two.
        if (valeur.Split(new string[1]{ "--" }, StringSplitOptions.None).Length > 2)
        {
          rubriqueErreur = new RubriqueErreur(rubrique, null, DADSUMessages.CodeErreurIdentiteNomCaracteresConsecutifsInvalide);
          return false;
        }
      }
      else if (DADSUChaineHelper.DeuxCaracteresInterditsConsecutifs(valeur, chList1, new string[0]))
      {
        rubriqueErreur = new RubriqueErreur(rubrique, null, DADSUMessages.CodeErreurIdentiteNomCaracteresConsecutifsInvalide);
        return false;
      }
      if (this.debutCiviliteInterdit)
      {
        // Each title ends with a space, so a title only matches when followed by another word. The
        // true argument is passed to DebutChaineInterdit as given.
        List<string> stringList = new List<string>() { "MR ", "MME ", "MLLE ", "MLE ", "MONSIEUR ", "MADAME ", "MADEMOISELLE " };
        if (DADSUChaineHelper.DebutChaineInterdit(valeur, stringList, true))
        {
          rubriqueErreur = new RubriqueErreur(rubrique, null, DADSUMessages.CodeErreurIdentiteNomDebutCiviliteInvalide);
          return false;
        }
      }
      return true;
    }
  }
}
