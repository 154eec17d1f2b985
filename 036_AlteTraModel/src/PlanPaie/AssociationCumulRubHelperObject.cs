using Valdera.Kernel.Core.Tag;
using Valdera.Kernel.Core;

namespace AlteTra.Model.PlanPaie
{
  #region class AssociationCumulRubHelperObject
  [UbiClassDefinition()]
  public sealed class AssociationCumulRubHelperObject : Main.PaieHelperObject
  {
    #region constructeur
    /// <summary>
    /// Fonction de construction d'un objet métier.
    /// </summary>
    /// <param name="associationCumulRub"></param>
    public AssociationCumulRubHelperObject(IAssociationCumulRub associationCumulRub)
      : base(associationCumulRub)
    {
    }
    #endregion

    /// <summary>
    /// Code cumul.
    /// </summary>
    public string CodeCumul
    {
      get
      {
        // An empty cumul identifier means no linked total, so null is returned rather than
        // dereferencing Cumul.
        return (AssociationCumulRub.IdCumul != System.Guid.Empty) ? AssociationCumulRub.Cumul.Code : null;
      }
    }

    /// <summary>
    /// Code rubrique.
    /// </summary>
    public string CodeRubrique
    {
      get
      {
        // Same rule for the item: an empty identifier gives null instead of touching Rubrique.
        return (AssociationCumulRub.IdRubrique != System.Guid.Empty) ? AssociationCumulRub.Rubrique.Code : null;
      }
    }

    /// <summary>
    /// Retourne la version en cours
    /// </summary>
    public IAssociationCumulRubVersion VersionEnCours
    {
      get
      {
        // The version is chosen from the current period through the main manager, so the result
        // depends on the period active at call time.
        return (IAssociationCumulRubVersion)GetVersionPeriodeEnCours(AssociationCumulRub, AssociationCumulRub.MainManager);
      }
      set
      {
        // The setter never stores the given version; it only records its start date as the plan
        // update in progress for this thread. A null value fails here.
        Main.PaieVariablesThread.SetMiseAJourPlanPaieEnCours(value.MiseAJourPlanPaieDebut);
      }
    }

    /// <summary>
    /// Retourne l'element de l'association du cumulrub avec la période d'application.
    /// </summary>
    public ElementEnum GetElement(EnumGetterDelegate getterDelegate)
    {
      // si on a déjà accédé à cette association ce process, ou si on ne veut pas déclencher l'entité complète, on utilise la valeur en mémoire.
      if (AccedeEntite())
      {
        // The in-memory value from the delegate is used when AccedeEntite allows it, avoiding
        // loading the versioned entity.
        return (ElementEnum)getterDelegate();
      }

      // cas ou l'association(cumul-rub) existe mais n'a pas de version associé a la période.
      if (AssociationCumulRub.VersionEnCours == null)
        return (ElementEnum)getterDelegate();
      return AssociationCumulRub.VersionEnCours.Element;
    }

    /// <summary>
    /// Définit l'element de l'association du cumulrub avec la période d'application.
    /// </summary>
    public void SetElement(EnumSetterDelegate setterDelegate, ElementEnum valueToSet)
    {
      // During a transfer the value is written straight to the base object, bypassing all version
      // handling.
      if (Main.PaieVariablesThread.TypeTraitement == Main.TypeTraitementEnum.EnTransfert)
      {
        setterDelegate(valueToSet);
        return;
      }

      // A new period version is created only when none exists or the element actually changes, so
      // setting an identical value adds no version.
      if (AssociationCumulRub.VersionEnCours == null || AssociationCumulRub.VersionEnCours.Element != valueToSet)
      {
        UpdatePeriodeVersion();
      }
      AssociationCumulRub.VersionEnCours.Element = valueToSet;
      // The base field is also updated only when the current version has no null start date check
      // passing, keeping the base value in step with an unversioned record.
      if (AssociationCumulRub.VersionEnCours.MiseAJourPlanPaieDebut.Date == UbiValue.Null)
        setterDelegate(valueToSet);
    }

    /// <summary>
    /// Retourne le sens de l'association du cumulrub avec la période d'application.
    /// </summary>
    public AjoutEnum GetSens(EnumGetterDelegate getterDelegate)
    {
      // si on a déjà accédé à cette association ce process, ou si on ne veut pas déclencher l'entité complète, on utilise la valeur en mémoire.
      if (AccedeEntite())
      {
        // Same rule as GetElement: the delegate's in-memory value is preferred when AccedeEntite
        // allows it.
        return (AjoutEnum)getterDelegate();
      }

      // cas ou l'association(cumul-rub) existe mais n'a pas de version associé a la période.
      if (AssociationCumulRub.VersionEnCours == null)
        return (AjoutEnum)getterDelegate();
      return AssociationCumulRub.VersionEnCours.Sens;
    }

    /// <summary>
    /// Définit le sens de l'association du cumulrub avec la période d'application.
    /// </summary>
    public void SetSens(EnumSetterDelegate setterDelegate, AjoutEnum valueToSet)
    {
      // Transfers write the direction directly, with no versioning.
      if (Main.PaieVariablesThread.TypeTraitement == Main.TypeTraitementEnum.EnTransfert)
      {
        setterDelegate(valueToSet);
        return;
      }

      // As for the element, a version is added only when missing or when the direction differs.
      if (AssociationCumulRub.VersionEnCours == null || AssociationCumulRub.VersionEnCours.Sens != valueToSet)
      {
        UpdatePeriodeVersion();
      }
      AssociationCumulRub.VersionEnCours.Sens = valueToSet;
      if (AssociationCumulRub.VersionEnCours.MiseAJourPlanPaieDebut.Date == UbiValue.Null)
        setterDelegate(valueToSet);
    }

    #region Propriétés
    /// <summary>
    /// Objet métier de base.
    /// </summary>
    public IAssociationCumulRub AssociationCumulRub
    {
      get { return (IAssociationCumulRub)this.Transactable; }
    }
    #endregion
  }
  #endregion
}
