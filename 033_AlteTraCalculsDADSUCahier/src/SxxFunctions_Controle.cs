using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
  /// <summary>
  /// Classe de base abstraite des controles de données de rubrique.
  /// </summary>
  [Serializable]
  internal abstract class SxxControleDonnee : SxxControle
  {
    /// <summary>Valeurs retournées par Validation.</summary>
    protected const Boolean DONNEE_VALIDE = true, DONNEE_INVALIDE = false;

    /// <summary>
    /// Validation d'une rubrique.
    /// </summary>
    /// <param name="valeur">Valeur.</param>
    /// <param name="rubriqueErreur">Rubrique d'erreur.</param>
    /// <param name="rubrique">Rubrique d'erreur.</param>
    /// <param name="message">Message associé.</param>
    /// <returns></returns>
    protected abstract Boolean Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, Boolean pourEclatement);

    /// <summary>
    /// Constructeur par initialisation.
    /// </summary>
    /// <param name="rubrique">Rubrique associée au contrôle.</param>
    internal SxxControleDonnee(SxxDonnee rubrique)
      : base(rubrique)
    { }

    /// <summary>
    /// Validation d'une rubrique.
    /// </summary>
    /// <param name="valeur">Valeur.</param>
    /// <param name="rubriqueErreur">Rubrique d'erreur.</param>
    /// <param name="rubrique">Rubrique d'erreur.</param>
    /// <param name="message">Message associé.</param>
    /// <returns></returns>
    internal Boolean Valide(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message)
    {
      // The action is always Controle here. PourEclatement is worked out from the message, so that
      // Validation implementations can tell whether the call is for splitting.
      return Validation(valeur, ref rubriqueErreur, rubrique, message, SxxBase.Action.Controle, rubrique.Dadsu.PourEclatement(message));
    }
  }

  /// <summary>
  /// Classe de base abstraite des controles des rubriques chaines à zéro.
  /// </summary>
  [Serializable]
  internal abstract class SxxControleChaineAZero : SxxControleDonnee
  {
    internal override string CodeErreur
    {
      get
      {
        return DADSUMessages.CodeErreurChaineAZero;
      }
    }

    /// <summary>
    /// Constructeur par initialisation.
    /// </summary>
    /// <param name="rubrique">Rubrique associée au contrôle.</param>
    internal SxxControleChaineAZero(SxxDonnee rubrique)
      : base(rubrique)
    { }

    /// <summary>
    /// Validation d'une rubrique.
    /// </summary>
    /// <param name="valeur">Valeur.</param>
    /// <param name="rubriqueErreur">Rubrique d'erreur.</param>
    /// <param name="rubrique">Rubrique d'erreur.</param>
    /// <param name="message">Message associé.</param>
    /// <returns></returns>
    protected override Boolean Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, Boolean pourEclatement)
    {
      // Null and empty values pass every rule here, so presence has to be enforced by a separate
      // control.
      if (!String.IsNullOrEmpty(valeur))
      {
        // "^0+$" matches only strings made entirely of '0' characters. "000" fails this check,
        // while "0010" and " 0" pass it.
        System.Text.RegularExpressions.Regex exprChaineAZero = new System.Text.RegularExpressions.Regex("^0+$");

        if (exprChaineAZero.IsMatch(valeur))
        {
          // The two-argument overload always raises a blocking error
          // (NatureErreur.ErreurBloquante) with the code from CodeErreurChaineAZero.
          rubriqueErreur = CreateRubriqueErreur(rubrique, DADSUMessages.ChaineAZero);
          return false;
        }
      }
      return true;
    }
  }

  /// <summary>
  /// Classe de base abstraite des controles des rubriques adresse.
  /// </summary>
  [Serializable]
  internal abstract class SxxControleAdresse : SxxControleDonnee
  {
    internal override String CodeErreur
    {
      get
      {
        // Address controls share an "Adresse." prefix instead of the rubrique number, so one code
        // covers every address rubrique.
        return "Adresse." + CodeControle;
      }
    }

    /// <summary>
    /// Constructeur par initialisation.
    /// </summary>
    /// <param name="rubrique">Rubrique associée au contrôle.</param>
    internal SxxControleAdresse(SxxDonnee rubrique)
      : base(rubrique)
    { }
  }

  /// <summary>
  /// Classe de base abstraite des controles des rubriques NIC.
  /// </summary>
  [Serializable]
  internal abstract class SxxControleNic : SxxControleDonnee
  {
    /// <summary>
    /// Numéro de rubrique SIREN.
    /// </summary>
    protected abstract String NumeroRubriqueSiren { get; }

    /// <summary>
    /// Numéro de groupe contenant les SIREN.
    /// </summary>
    protected virtual String NumeroGroupeContientSiren { get { return null; } }

    internal override String CodeErreur
    {
      get
      {
        return DADSUMessages.CodeErreurNICInvalide;
      }
    }

    /// <summary>
    /// Constructeur par initialisation.
    /// </summary>
    /// <param name="rubrique">Rubrique associée au contrôle.</param>
    internal SxxControleNic(SxxDonnee rubrique)
      : base(rubrique)
    { }

    /// <summary>
    /// Validation d'une rubrique.
    /// </summary>
    /// <param name="valeur">Valeur.</param>
    /// <param name="rubriqueErreur">Rubrique d'erreur.</param>
    /// <param name="rubrique">Rubrique d'erreur.</param>
    /// <param name="message">Message associé.</param>
    /// <returns></returns>
    protected override Boolean Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, Boolean pourEclatement)
    {
      // The check runs only when the declaration asks for SIRET checks. When it does not, any
      // non-empty NIC is accepted without being looked at.
      if (!String.IsNullOrEmpty(valeur) && rubrique.Dadsu.ControleSiretDemande())
      {
        List<RubriqueBase> rubriquesFiltrees = SxxBase.InitRubriquesFiltrees(rubrique);
        // The NIC cannot be checked on its own. It is validated together with the SIREN found near
        // this rubrique, so the lookup scope set by NumeroGroupeContientSiren decides which SIREN
        // is paired with it.
        String siren = FindSiren(rubrique, message, rubriquesFiltrees, action);

        // If no SIREN is found, or it is empty, the NIC is accepted rather than rejected.
        if (!String.IsNullOrEmpty(siren))
        {
          // The SIRET is built as SIREN followed by NIC, in that order. For example, a 9-character
          // SIREN and a 5-character NIC give the 14-character string that is checked.
          if (!Valdera.Kernel.Core.Helper.UbiString.VerifyFrenchSIRET(siren + valeur))
          {
            rubriqueErreur = CreateRubriqueErreur(rubrique, DADSUMessages.NICInvalide);
            return false;
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Appel de la fonction de recherche des SIREN du groupe contenant la rubrique en cours.
    /// </summary>
    /// <param name="rubrique">Rubrique.</param>
    /// <param name="message">Origine de l'appel.</param>
    /// <returns>SIREN.</returns>
    protected virtual String FindSiren(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
    {
      String ret = null;
      // When a group number is given, the SIREN is searched among the descendants of that ancestor
      // group. Otherwise it is searched only among the sibling rubriques.
      if (NumeroGroupeContientSiren != null)
      {
        // recherche d'une rubrique de type groupe de valeur NumeroGroupeContientSiren
        RubriqueGroupe rubriqueGroupeContientSiren = rubrique.FindAncetre(NumeroGroupeContientSiren);
        // An ancestor group that is not found gives null, and the NIC check is then skipped.
        if(rubriqueGroupeContientSiren != null)
        {
          // recherche d'une rubrique de type donnée de valeur NumeroRubriqueSiren en descendance
          RubriqueDonnee rubriqueSiren = rubriqueGroupeContientSiren.FindDonneeDescendant(this.NumeroRubriqueSiren, message, rubriquesFiltrees, action);
          if (rubriqueSiren != null)
            ret = rubriqueSiren.Valeur;
        }
      }
      else
      {
        // recherche d'une rubrique de type donnée de valeur NumeroRubriqueSiren en soeur
        RubriqueDonnee rubriqueSiren = rubrique.FindDonneeSoeur(this.NumeroRubriqueSiren, message, rubriquesFiltrees, action);
        if(rubriqueSiren != null)
          ret = rubriqueSiren.Valeur;
      }
      return ret;
    }
  }

  /// <summary>
  /// Classe de base abstraite des controles des rubriques SIREN.
  /// </summary>
  [Serializable]
  internal abstract class SxxControleSiren : SxxControleDonnee
  {
    internal override String CodeErreur
    {
      get
      {
        return DADSUMessages.CodeErreurSIRENInvalide;
      }
    }

    /// <summary>
    /// Constructeur par initialisation.
    /// </summary>
    /// <param name="rubrique">Rubrique associée au contrôle.</param>
    internal SxxControleSiren(SxxDonnee rubrique)
      : base(rubrique)
    { }

    /// <summary>
    /// Validation d'une rubrique.
    /// </summary>
    /// <param name="valeur">Valeur.</param>
    /// <param name="rubriqueErreur">Rubrique d'erreur.</param>
    /// <param name="rubrique">Rubrique d'erreur.</param>
    /// <param name="message">Message associé.</param>
    /// <returns></returns>
    protected override Boolean Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, Boolean pourEclatement)
    {
      // SIREN validation depends on the same SIRET-check switch as NIC validation.
      if (!String.IsNullOrEmpty(valeur) && rubrique.Dadsu.ControleSiretDemande())
      {
        if (!Valdera.Kernel.Core.Helper.UbiString.VerifyFrenchSIREN(valeur))
        {
          rubriqueErreur = CreateRubriqueErreur(rubrique, DADSUMessages.SIRENInvalide);
          return false;
        }
      }
      return true;
    }
  }

  /// <summary>
  /// Classe de base abstraite des controles des rubriques NIR.
  /// </summary>
  [Serializable]
  internal abstract class SxxControleNir : SxxControleDonnee
  {
    internal override String CodeErreur
    {
      get
      {
        return DADSUMessages.CodeErreurNIRInvalide;
      }
    }

    /// <summary>
    /// Constructeur par initialisation.
    /// </summary>
    /// <param name="rubrique">Rubrique associée au contrôle.</param>
    internal SxxControleNir(SxxDonnee rubrique)
      : base(rubrique)
    { }

    /// <summary>
    /// Validation d'une rubrique.
    /// </summary>
    /// <param name="valeur">Valeur.</param>
    /// <param name="rubriqueErreur">Rubrique d'erreur.</param>
    /// <param name="rubrique">Rubrique d'erreur.</param>
    /// <param name="message">Message associé.</param>
    /// <returns></returns>
    protected override Boolean Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, Boolean pourEclatement)
    {
      // The NIR check has no switch and always runs on any non-empty value.
      if (!String.IsNullOrEmpty(valeur))
      {
        if (!Valdera.Kernel.Core.Helper.UbiString.VerifyFrenchNIR(valeur))
        {
          rubriqueErreur = CreateRubriqueErreur(rubrique, DADSUMessages.NIRInvalide);
          return false;
        }
      }
      return true;
    }
  }

  /// <summary>
  /// Classe de base abstraite des controles de groupe de rubrique.
  /// </summary>
  [Serializable]
  internal abstract class SxxControleGroupe : SxxControle
  {
    /// <summary>
    /// Validation d'une rubrique.
    /// </summary>
    /// <param name="rubriqueErreur">Rubrique d'erreur.</param>
    /// <param name="rubrique">Rubrique d'erreur.</param>
    /// <param name="message">Message associé.</param>
    /// <returns></returns>
    protected abstract Boolean Validation(ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, Boolean pourEclatement);

    /// <summary>
    /// Constructeur par initialisation.
    /// </summary>
    /// <param name="rubrique">Rubrique associée au contrôle.</param>
    internal SxxControleGroupe(SxxGroupe rubrique)
      : base(rubrique)
    { }

    /// <summary>
    ///  Validation d'une rubrique.
    /// </summary>
    /// <param name="rubriqueErreur">Rubrique d'erreur.</param>
    /// <param name="rubrique">Rubrique d'erreur.</param>
    /// <param name="message">Message associé.</param>
    /// <returns></returns>
    internal Boolean Valide(ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message)
    {
      // Same entry point as for data controls, but without a value, because a group control works
      // on the rubrique tree.
      return Validation(ref rubriqueErreur, rubrique, message, SxxBase.Action.Controle, rubrique.Dadsu.PourEclatement(message));
    }
  }

  /// <summary>
  /// Classe de base abstraite des controles de rubriques.
  /// </summary>
  [Serializable]
  internal abstract class SxxControle : System.IComparable
  {
    /// <summary>
    /// Rubrique.
    /// </summary>
    protected SxxBase Rubrique { get; }

    /// <summary>
    /// Gravité.
    /// </summary>
    internal abstract Int32 Gravite { get; }

    /// <summary>
    /// Indice.
    /// </summary>
    protected abstract Int32 Indice { get; }

    internal virtual ControleGenerique TypeControle
    {
      get
      {
        return ControleGenerique.CUnknown;
      }
    }

    internal virtual String CodeControle
    {
      get
      {
        // The code is the control type followed by a dash, then the gravity and the index with no
        // separator. For example, type X with gravity 2 and index 15 gives "X-215". This means
        // gravity 21 with index 5 gives the same string.
        return String.Format("{0}-{1}{2}", TypeControle, Gravite, Indice);
      }
    }

    internal virtual String CodeErreur
    {
      get
      {
        // The default error code puts the rubrique number in front of the control code, for
        // example "S10.G01.00.001.X-215".
        return Rubrique.Numero + "." + CodeControle;
      }
    }

    /// <summary>
    /// Constructeur masqué.
    /// </summary>
    private SxxControle()
    { }

    /// <summary>
    /// Constructeur par initialisation.
    /// </summary>
    /// <param name="rubrique">Rubrique associée au contrôle.</param>
    internal SxxControle(SxxBase rubrique)
    {
      Rubrique = rubrique;
    }

    /// <summary>
    /// Création d'une instance de RubriqueErreur.
    /// </summary>
    /// <param name="rubrique">Rubrique associée.</param>
    /// <returns></returns>
    internal RubriqueErreur CreateRubriqueErreur(RubriqueBase rubrique)
    {
      // This overload leaves the nature and the message to the defaults of RubriqueErreur. The
      // other overloads set them explicitly.
      return new RubriqueErreur(rubrique, CodeControle, CodeErreur);
    }

    /// <summary>
    /// Création d'une instance de RubriqueErreur.
    /// </summary>
    /// <param name="rubrique">Rubrique associée.</param>
    /// <param name="messageErreur">Message d'erreur.</param>
    internal RubriqueErreur CreateRubriqueErreur(RubriqueBase rubrique, String messageErreur)
    {
      return new RubriqueErreur(rubrique, CodeControle, CodeErreur, NatureErreur.Erreur, messageErreur);
    }

    /// <summary>
    /// Création d'une instance de RubriqueErreur.
    /// </summary>
    /// <param name="rubrique">Rubrique associée.</param>
    /// <param name="natureErreur">Nature d'erreur.</param>
    /// <param name="messageErreur">Message d'erreur.</param>
    internal RubriqueErreur CreateRubriqueErreur(RubriqueBase rubrique, NatureErreur natureErreur, String messageErreur)
    {
      return new RubriqueErreur(rubrique, CodeControle, CodeErreur, natureErreur, messageErreur);
    }

    /// <summary>
    /// Création d'une instance de RubriqueErreur.
    /// </summary>
    /// <param name="rubrique">Rubrique associée.</param>
    /// <param name="codeErreur">Code d'erreur.</param>
    /// <param name="natureErreur">Nature d'erreur.</param>
    /// <param name="messageErreur">Message d'erreur.</param>
    internal RubriqueErreur CreateRubriqueErreur(RubriqueBase rubrique, String codeErreur, NatureErreur natureErreur, String messageErreur)
    {
      // The caller supplies the error code, which replaces CodeErreur. The control code still
      // comes from this control.
      return new RubriqueErreur(rubrique, CodeControle, codeErreur, natureErreur, messageErreur);
    }

    /// <summary>
    /// Création d'une instance de RubriqueErreur.
    /// </summary>
    /// <param name="rubrique">Rubrique associée.</param>
    /// <param name="codeErreur">Code d'erreur.</param>
    /// <param name="messageErreur">Message d'erreur.</param>
    /// <param name="args">Arguments.</param>
    internal RubriqueErreur CreateRubriqueErreur(RubriqueBase rubrique, String codeErreur, String messageErreur, params Object[] args)
    {
      return new RubriqueErreur(rubrique, CodeControle, codeErreur, messageErreur, args);
    }

    /// <summary>
    /// Comparaison pour le tri.
    /// </summary>
    /// <param name="obj">Objet.</param>
    /// <returns>Résultat.</returns>
    public int CompareTo(object obj)
    {
      // Sorting is by gravity first, then by index, then by control type.
      SxxControle control = obj as SxxControle;

      if (control != null)
      {
        Int32 result;

        result = Gravite.CompareTo(control.Gravite);
        if (result != 0)
          return result;

        result = Indice.CompareTo(control.Indice);
        if (result != 0)
          return result;

        return TypeControle.CompareTo(control.TypeControle);
      }
      else
        throw new Exception(String.Format("Invalid type : '{0}', is not a SxxControl.", obj));
    }
  }
}
