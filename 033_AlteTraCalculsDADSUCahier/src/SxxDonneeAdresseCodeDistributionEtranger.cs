/*
 * Address field for the foreign distribution code, checked by two rules that depend on whether the
 * address is foreign or French. The constructor adds both controls to the inherited Controles
 * list. Each control casts Rubrique to the owning SxxDonneeAdresse and asks it about the address
 * kind, using the sibling fields returned by SxxBase.InitRubriquesFiltrees. CCH01 requires a value
 * on a foreign address, and CCH02 rejects a value on a French address.
 */
using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
  [Serializable]
  public class SxxDonneeAdresseCodeDistributionEtranger : SxxDonneeAdresse
  {
    public SxxDonneeAdresseCodeDistributionEtranger(SxxGroupe parent, XmlElement element)
      : base(parent, element)
    {
      // Indices 1 and 2 label these two checks. Each returns true with no error when its condition
      // does not apply.
      this.Controles.Add(new SxxDonneeAdresseCodeDistributionEtranger.CCH01(this));
      this.Controles.Add(new SxxDonneeAdresseCodeDistributionEtranger.CCH02(this));
    }

    [Serializable]
    private class CCH01 : SxxControleAdresse
    {
      internal CCH01(SxxDonnee rubrique)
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
          return 1;
        }
      }

      protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
      {
        // Emptiness is tested first, so the address lookup runs only for a blank field. A blank
        // field on an address that is not foreign passes.
        if (string.IsNullOrEmpty(valeur) && ((SxxDonneeAdresse) this.Rubrique).EstAdresseEtrangere(rubrique, message, SxxBase.InitRubriquesFiltrees(rubrique), action))
        {
          rubriqueErreur = this.CreateRubriqueErreur(rubrique, DADSUMessages.CodeErreurValeurObligatoire, DADSUMessages.ValeurObligatoire);
          return false;
        }
        return true;
      }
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
        // This mirrors CCH01: a filled value fails only on a French address, and a blank value or
        // any other address kind passes.
        if (!string.IsNullOrEmpty(valeur) && ((SxxDonneeAdresse) this.Rubrique).EstAdresseFrancaise(rubrique, message, SxxBase.InitRubriquesFiltrees(rubrique), action))
        {
          rubriqueErreur = this.CreateRubriqueErreur(rubrique, DADSUMessages.CodeErreurRubriqueNonAutorisee, DADSUMessages.RubriqueNonAutorisee);
          return false;
        }
        return true;
      }
    }
  }
}
