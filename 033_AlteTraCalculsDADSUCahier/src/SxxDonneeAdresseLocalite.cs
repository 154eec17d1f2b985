/*
 * Locality address field that limits its characters to the locality set and requires a value
 * depending on the kind of address. The constructor registers CCH01. On a blank value, CCH01 asks
 * the owning SxxDonneeAdresse whether the address makes the locality mandatory.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
  [Serializable]
  public class SxxDonneeAdresseLocalite : SxxDonneeAdresse
  {
    public SxxDonneeAdresseLocalite(SxxGroupe parent, XmlElement element)
      : base(parent, element)
    {
      this.Controles.Add(new SxxDonneeAdresseLocalite.CCH01(this));
    }

    protected override List<char> GetListeCaracteresAutorises()
    {
      // Returns the shared CaracteresAutorisesAdressesLocalites list as the allowed character set
      // for localities.
      return CaracteresAutorisesAdressesLocalites.Instance;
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
        // A filled value always passes this control.
        if (string.IsNullOrEmpty(valeur))
        {
          SxxDonneeAdresse donneeAdresse = (SxxDonneeAdresse) this.Rubrique;
          bool localiteObligatoire = rubrique.Numero == "S30.G01.00.008.012" ? donneeAdresse.EstAdresseFrancaiseSuisseOuBelge(rubrique, message, SxxBase.InitRubriquesFiltrees(rubrique), action) : donneeAdresse.EstAdresseFrancaise(rubrique, message, SxxBase.InitRubriquesFiltrees(rubrique), action);
          if (localiteObligatoire)
          {
            rubriqueErreur = this.CreateRubriqueErreur(rubrique, DADSUMessages.CodeErreurValeurObligatoire, DADSUMessages.ValeurObligatoire);
            return false;
          }
        }
        return true;
      }
    }
  }
}
