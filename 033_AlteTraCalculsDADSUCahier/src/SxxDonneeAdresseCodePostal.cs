/*
 * Postal-code address field with two presence rules tied to the kind of address. The constructor
 * adds CCH02 and CCH05 to the inherited Controles list. CCH02 requires a value on a French
 * address. CCH05 forbids a value when the address is foreign, or when the sibling foreign
 * distribution code field is filled. Both controls get the address kind and the sibling values
 * through the owning SxxDonneeAdresse and the fields filtered by SxxBase.InitRubriquesFiltrees.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
  [Serializable]
  public class SxxDonneeAdresseCodePostal : SxxDonneeAdresse
  {
    public SxxDonneeAdresseCodePostal(SxxGroupe parent, XmlElement element)
      : base(parent, element)
    {
      this.Controles.Add(new SxxDonneeAdresseCodePostal.CCH02(this));
      this.Controles.Add(new SxxDonneeAdresseCodePostal.CCH05(this));
    }

    [Serializable]
    private class CCH02 : SxxControleAdresse
    {
      internal CCH02(SxxDonnee rubrique)
        : base(rubrique)
      {
      }

      internal override ControleGenerique TypeControle
      {
        get
        {
          return ControleGenerique.CCH;
        }
      }

      internal override int Gravite
      {
        get
        {
          return 0;
        }
      }

      protected override int Indice
      {
        get
        {
          return 2;
        }
      }

      protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
      {
        // A blank postal code fails only on a French address; a blank on any other address passes.
        if (string.IsNullOrEmpty(valeur) && ((SxxDonneeAdresse) this.Rubrique).EstAdresseFrancaise(rubrique, message, SxxBase.InitRubriquesFiltrees(rubrique), action))
        {
          rubriqueErreur = this.CreateRubriqueErreur(rubrique, DADSUMessages.CodeErreurValeurObligatoire, DADSUMessages.ValeurObligatoire);
          return false;
        }
        return true;
      }
    }

    [Serializable]
    private class CCH05 : SxxControleAdresse
    {
      internal CCH05(SxxDonnee rubrique)
        : base(rubrique)
      {
      }

      internal override ControleGenerique TypeControle
      {
        get
        {
          return ControleGenerique.CCH;
        }
      }

      internal override int Gravite
      {
        get
        {
          return 0;
        }
      }

      protected override int Indice
      {
        get
        {
          return 5;
        }
      }

      protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
      {
        // An empty value skips both checks below and passes.
        if (!string.IsNullOrEmpty(valeur))
        {
          SxxDonneeAdresse rubrique1 = (SxxDonneeAdresse) this.Rubrique;
          // First ground for rejection: a foreign address may not carry a postal code.
          if (rubrique1.EstAdresseEtrangere(rubrique, message, SxxBase.InitRubriquesFiltrees(rubrique), action))
          {
            rubriqueErreur = this.CreateRubriqueErreur(rubrique, DADSUMessages.CodeErreurRubriqueNonAutorisee, DADSUMessages.RubriqueNonAutorisee);
            return false;
          }
          // Second ground: a filled sibling field numbered
          // NumeroRuriqueAdresseCodeDistributionEtranger also makes the postal code not allowed,
          // so the two fields cannot both hold values. Both failures use the same error code and
          // message.
          if (!string.IsNullOrEmpty(rubrique.FindValeurDonneeSoeur_AsString(rubrique1.NumeroRuriqueAdresseCodeDistributionEtranger, message, SxxBase.InitRubriquesFiltrees(rubrique), action)))
          {
            rubriqueErreur = this.CreateRubriqueErreur(rubrique, DADSUMessages.CodeErreurRubriqueNonAutorisee, DADSUMessages.RubriqueNonAutorisee);
            return false;
          }
        }
        return true;
      }
    }
  }
}
