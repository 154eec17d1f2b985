/*
 * Wraps a variable-group business object (IGroupeVariable) so report data binding can read and
 * edit it. Scalar properties pass straight through to the attached instance, and their getters
 * fall back to an empty string or false when no instance is attached. Each related collection is
 * rebuilt on every read by wrapping each model item in its own binding object. The association
 * collections also get a creation delegate whose new entries are already linked to this group's
 * InstanceId. Lookup by key and creation of new groups both go through
 * PaieMainManager.PlanPaieManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects {

  #region GroupeVariable
  /// <summary>
  /// Serializable, and tied by attribute to GroupeVariableBindingManager and to the factory name
  /// IGroupeVariable; that manager's NewBindingObject creates this type and attaches the
  /// transactable it is given.
  /// </summary>
  [Serializable]
    [UbiDataBindingManagerType(typeof(GroupeVariableBindingManager))]
  [UbiDataBindingFactoryName("IGroupeVariable")]
  public sealed class GroupeVariableBindingObject : PaieDataBindingObject {
    #region Constructor
    /// <summary>
    /// Leaves the object unattached; GroupeVariableInstance stays null until SetBusinessObject
    /// supplies a transactable.
    /// </summary>
    public GroupeVariableBindingObject() {
    }
    /// <summary>
    /// La suppression de l'objet de gestion
    /// </summary>
    public override bool IsEditCommandValid {
      get {
        // Edit is allowed unconditionally, whatever the attached instance holds.
        return true;
      }
    }
    /// <summary>
    /// L'objet de gestion d'instance
    /// </summary>
    public IGroupeVariable GroupeVariableInstance {
      get {
        // The as cast gives null both when nothing is attached and when the transactable is not an
        // IGroupeVariable, which is why every getter below checks for null.
        return Transactable as IGroupeVariable;
      }
    }
    #endregion

    #region Code
    /// <summary>
    /// Code de l'objet de gestion
    /// </summary>
    public string Code {
      get {
        // The ?. and ?? pair returns an empty string whether the instance is missing or its Code
        // is null, so bound controls never receive null from this getter.
        return GroupeVariableInstance?.Code ?? String.Empty;
      }
      set {
        // Setters have no null check: an instance must be attached before a value is assigned, or
        // the dereference throws.
        GroupeVariableInstance.Code = value;
      }
    }
    #endregion
    #region Libelle
    /// <summary>
    /// Libelle de l'objet de gestion
    /// </summary>
    public string Libelle {
      get {
        // Same empty-string fallback as Code.
        return GroupeVariableInstance?.Libelle ?? String.Empty;
      }
      set {
        GroupeVariableInstance.Libelle = value;
      }
    }
    #endregion
    #region Description
    /// <summary>
    /// Description de l'objet de gestion
    /// </summary>
    public string Description {
      get {
        return GroupeVariableInstance?.Description ?? String.Empty;
      }
      set {
        // As with Code, writing needs an attached instance.
        GroupeVariableInstance.Description = value;
      }
    }
    #endregion
        #region FrontOuvert
        /// <summary>
        /// FrontOuvert de l'objet de gestion
        /// </summary>
        public bool FrontOuvert {
            get {
                // An unattached object reads as false instead of throwing.
                return (GroupeVariableInstance == null)
                    ? false
                    : GroupeVariableInstance.FrontOuvert;
            }
            set {
                // Writing still needs an attached instance.
                GroupeVariableInstance.FrontOuvert = value;
            }
        }
        #endregion
        #region Variables
        /// <summary>
        /// Les liens vers les Variables
        /// </summary>
        /// <returns>la valeur</returns>
        public UbiDataBindingLinkProperty<VariableBindingObject> Variables {
      get {
        // Built without a creation delegate, unlike the association lists below. Every read
        // allocates a new list and a new wrapper per item, so two reads return distinct objects.
        UbiDataBindingLinkProperty<VariableBindingObject> result = new UbiDataBindingLinkProperty<VariableBindingObject>();
        // Null when no instance is attached or the group has no list; the loop is then skipped and
        // an empty collection is returned.
        UbiList<IVariable> items = GroupeVariableInstance?.Variables;
        if (items != null) {
          foreach (IVariable item in items) {
            // Each model item gets its own VariableBindingObject, attached before it is added, in
            // the order the model list yields them.
            VariableBindingObject bindingObject = new VariableBindingObject();
            bindingObject.SetBusinessObject(item);
            result.Add(bindingObject);
          }
        }
        return result;
      }
    }
    #endregion
    #region NewAssociationsGroupeVariable
    /// <summary>
    /// Creation d'un nouveau AssociationGroupeVariable
    /// </summary>
    /// <returns>instance</returns>
    public AssociationGroupeVariableBindingObject NewAssociationsGroupeVariable() {
      // Builds an association wrapper for this group: the wrapper's own CreateObject makes the new
      // business object, which is attached before the foreign key is written.
      AssociationGroupeVariableBindingObject result = new AssociationGroupeVariableBindingObject();
      result.SetBusinessObject(result.CreateObject());
      // Copies this group's InstanceId, so an association created from group G carries
      // IdGroupeVariable = G.
      result.IdGroupeVariable = InstanceId;
      return result;
    }
    #endregion
    #region AssociationsGroupeVariable
    /// <summary>
    /// Les liens vers les AssociationsGroupeVariable
    /// </summary>
    /// <returns>la valeur</returns>
    public UbiDataBindingLinkProperty<AssociationGroupeVariableBindingObject> AssociationsGroupeVariable {
      get {
        // NewAssociationsGroupeVariable is passed as the list's NewDataBindingObject delegate, so
        // the list has a way to create entries already keyed to this group.
        UbiDataBindingLinkProperty<AssociationGroupeVariableBindingObject> result = new UbiDataBindingLinkProperty<AssociationGroupeVariableBindingObject>(
                    new UbiDataBindingLinkProperty<AssociationGroupeVariableBindingObject>.NewDataBindingObject(
                        NewAssociationsGroupeVariable));
        // Existing associations are wrapped one by one; with no instance attached the list stays
        // empty but still holds its creation delegate.
        UbiList<IAssociationGroupeVariable> items = GroupeVariableInstance?.AssociationsGroupeVariable;
        if (items != null) {
          foreach (IAssociationGroupeVariable item in items) {
            AssociationGroupeVariableBindingObject bindingObject = new AssociationGroupeVariableBindingObject();
            bindingObject.SetBusinessObject(item);
            result.Add(bindingObject);
          }
        }
        return result;
      }
    }
    #endregion
    #region Rubriques
    /// <summary>
    /// Les liens vers les Rubriques
    /// </summary>
    /// <returns>la valeur</returns>
    public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubriques {
      get {
        // Same pattern as Variables: no creation delegate, and new wrappers on each read.
        UbiDataBindingLinkProperty<RubriqueBindingObject> result = new UbiDataBindingLinkProperty<RubriqueBindingObject>();
        UbiList<IRubrique> items = GroupeVariableInstance?.Rubriques;
        if (items != null) {
          foreach (IRubrique item in items) {
            RubriqueBindingObject bindingObject = new RubriqueBindingObject();
            bindingObject.SetBusinessObject(item);
            result.Add(bindingObject);
          }
        }
        return result;
      }
    }
    #endregion
    #region NewAssociationsGroupeRubrique
    /// <summary>
    /// Creation d'un nouveau AssociationGroupeRubrique
    /// </summary>
    /// <returns>instance</returns>
    public AssociationGroupeRubriqueBindingObject NewAssociationsGroupeRubrique() {
      // Same steps as NewAssociationsGroupeVariable, for a rubrique association: create, attach,
      // then set IdGroupeVariable.
      AssociationGroupeRubriqueBindingObject result = new AssociationGroupeRubriqueBindingObject();
      result.SetBusinessObject(result.CreateObject());
      result.IdGroupeVariable = InstanceId;
      return result;
    }
    #endregion
    #region AssociationsGroupeRubrique
    /// <summary>
    /// Les liens vers les AssociationsGroupeRubrique
    /// </summary>
    /// <returns>la valeur</returns>
    public UbiDataBindingLinkProperty<AssociationGroupeRubriqueBindingObject> AssociationsGroupeRubrique {
      get {
        // Pairs the AssociationsGroupeRubrique list with NewAssociationsGroupeRubrique as its
        // creation delegate.
        UbiDataBindingLinkProperty<AssociationGroupeRubriqueBindingObject> result = new UbiDataBindingLinkProperty<AssociationGroupeRubriqueBindingObject>(
                    new UbiDataBindingLinkProperty<AssociationGroupeRubriqueBindingObject>.NewDataBindingObject(
                        NewAssociationsGroupeRubrique));
        UbiList<IAssociationGroupeRubrique> items = GroupeVariableInstance?.AssociationsGroupeRubrique;
        if (items != null) {
          foreach (IAssociationGroupeRubrique item in items) {
            AssociationGroupeRubriqueBindingObject bindingObject = new AssociationGroupeRubriqueBindingObject();
            bindingObject.SetBusinessObject(item);
            result.Add(bindingObject);
          }
        }
        return result;
      }
    }
    #endregion
    #region Compteurs
    /// <summary>
    /// Les liens vers les Compteurs
    /// </summary>
    /// <returns>la valeur</returns>
    public UbiDataBindingLinkProperty<CompteurBindingObject> Compteurs {
      get {
        // Counters are mirrored like Variables, without a creation delegate.
        UbiDataBindingLinkProperty<CompteurBindingObject> result = new UbiDataBindingLinkProperty<CompteurBindingObject>();
        UbiList<ICompteur> items = GroupeVariableInstance?.Compteurs;
        if (items != null) {
          foreach (ICompteur item in items) {
            CompteurBindingObject bindingObject = new CompteurBindingObject();
            bindingObject.SetBusinessObject(item);
            result.Add(bindingObject);
          }
        }
        return result;
      }
    }
    #endregion
    #region NewAssociationsGroupeCompteur
    /// <summary>
    /// Creation d'un nouveau AssociationGroupeCompteur
    /// </summary>
    /// <returns>instance</returns>
    public AssociationGroupeCompteurBindingObject NewAssociationsGroupeCompteur() {
      // Creates a counter association tied to this group's InstanceId, attaching its business
      // object first.
      AssociationGroupeCompteurBindingObject result = new AssociationGroupeCompteurBindingObject();
      result.SetBusinessObject(result.CreateObject());
      result.IdGroupeVariable = InstanceId;
      return result;
    }
    #endregion
    #region AssociationsGroupeCompteur
    /// <summary>
    /// Les liens vers les AssociationsGroupeCompteur
    /// </summary>
    /// <returns>la valeur</returns>
    public UbiDataBindingLinkProperty<AssociationGroupeCompteurBindingObject> AssociationsGroupeCompteur {
      get {
        // The creation delegate is NewAssociationsGroupeCompteur; existing counter associations
        // are wrapped below.
        UbiDataBindingLinkProperty<AssociationGroupeCompteurBindingObject> result = new UbiDataBindingLinkProperty<AssociationGroupeCompteurBindingObject>(
                    new UbiDataBindingLinkProperty<AssociationGroupeCompteurBindingObject>.NewDataBindingObject(
                        NewAssociationsGroupeCompteur));
        UbiList<IAssociationGroupeCompteur> items = GroupeVariableInstance?.AssociationsGroupeCompteur;
        if (items != null) {
          foreach (IAssociationGroupeCompteur item in items) {
            AssociationGroupeCompteurBindingObject bindingObject = new AssociationGroupeCompteurBindingObject();
            bindingObject.SetBusinessObject(item);
            result.Add(bindingObject);
          }
        }
        return result;
      }
    }
    #endregion
    #region Cumuls
    /// <summary>
    /// Les liens vers les Cumuls
    /// </summary>
    /// <returns>la valeur</returns>
    public UbiDataBindingLinkProperty<CumulBindingObject> Cumuls {
      get {
        // Cumuls mirror the group's list with no creation delegate.
        UbiDataBindingLinkProperty<CumulBindingObject> result = new UbiDataBindingLinkProperty<CumulBindingObject>();
        UbiList<ICumul> items = GroupeVariableInstance?.Cumuls;
        if (items != null) {
          foreach (ICumul item in items) {
            CumulBindingObject bindingObject = new CumulBindingObject();
            bindingObject.SetBusinessObject(item);
            result.Add(bindingObject);
          }
        }
        return result;
      }
    }
    #endregion
    #region NewAssociationsGroupeCumul
    /// <summary>
    /// Creation d'un nouveau AssociationGroupeCumul
    /// </summary>
    /// <returns>instance</returns>
    public AssociationGroupeCumulBindingObject NewAssociationsGroupeCumul() {
      // New cumul associations get this group's InstanceId as IdGroupeVariable.
      AssociationGroupeCumulBindingObject result = new AssociationGroupeCumulBindingObject();
      result.SetBusinessObject(result.CreateObject());
      result.IdGroupeVariable = InstanceId;
      return result;
    }
    #endregion
    #region AssociationsGroupeCumul
    /// <summary>
    /// Les liens vers les AssociationsGroupeCumul
    /// </summary>
    /// <returns>la valeur</returns>
    public UbiDataBindingLinkProperty<AssociationGroupeCumulBindingObject> AssociationsGroupeCumul {
      get {
        // The NewAssociationsGroupeCumul delegate gives the list a way to create cumul
        // associations keyed to this group.
        UbiDataBindingLinkProperty<AssociationGroupeCumulBindingObject> result = new UbiDataBindingLinkProperty<AssociationGroupeCumulBindingObject>(
                    new UbiDataBindingLinkProperty<AssociationGroupeCumulBindingObject>.NewDataBindingObject(
                        NewAssociationsGroupeCumul));
        UbiList<IAssociationGroupeCumul> items = GroupeVariableInstance?.AssociationsGroupeCumul;
        if (items != null) {
          foreach (IAssociationGroupeCumul item in items) {
            AssociationGroupeCumulBindingObject bindingObject = new AssociationGroupeCumulBindingObject();
            bindingObject.SetBusinessObject(item);
            result.Add(bindingObject);
          }
        }
        return result;
      }
    }
    #endregion
    #region Themes
    /// <summary>
    /// Les liens vers les Themes
    /// </summary>
    /// <returns>la valeur</returns>
    public UbiDataBindingLinkProperty<ThemeVariableBindingObject> Themes {
      get {
        // Themes use ThemeVariableBindingObject wrappers and, like the other plain lists, no
        // creation delegate.
        UbiDataBindingLinkProperty<ThemeVariableBindingObject> result = new UbiDataBindingLinkProperty<ThemeVariableBindingObject>();
        UbiList<IThemeVariable> items = GroupeVariableInstance?.Themes;
        if (items != null) {
          foreach (IThemeVariable item in items) {
            ThemeVariableBindingObject bindingObject = new ThemeVariableBindingObject();
            bindingObject.SetBusinessObject(item);
            result.Add(bindingObject);
          }
        }
        return result;
      }
    }
    #endregion
    #region NewAssociationsThemeGroupe
    /// <summary>
    /// Creation d'un nouveau AssociationThemeGroupe
    /// </summary>
    /// <returns>instance</returns>
    public AssociationThemeGroupeBindingObject NewAssociationsThemeGroupe() {
      // Theme associations are keyed the same way, through IdGroupeVariable.
      AssociationThemeGroupeBindingObject result = new AssociationThemeGroupeBindingObject();
      result.SetBusinessObject(result.CreateObject());
      result.IdGroupeVariable = InstanceId;
      return result;
    }
    #endregion
    #region AssociationsThemeGroupe
    /// <summary>
    /// Les liens vers les AssociationsThemeGroupe
    /// </summary>
    /// <returns>la valeur</returns>
    public UbiDataBindingLinkProperty<AssociationThemeGroupeBindingObject> AssociationsThemeGroupe {
      get {
        // The last association list, paired with NewAssociationsThemeGroupe.
        UbiDataBindingLinkProperty<AssociationThemeGroupeBindingObject> result = new UbiDataBindingLinkProperty<AssociationThemeGroupeBindingObject>(
                    new UbiDataBindingLinkProperty<AssociationThemeGroupeBindingObject>.NewDataBindingObject(
                        NewAssociationsThemeGroupe));
        UbiList<IAssociationThemeGroupe> items = GroupeVariableInstance?.AssociationsThemeGroupe;
        if (items != null) {
          foreach (IAssociationThemeGroupe item in items) {
            AssociationThemeGroupeBindingObject bindingObject = new AssociationThemeGroupeBindingObject();
            bindingObject.SetBusinessObject(item);
            result.Add(bindingObject);
          }
        }
        return result;
      }
    }
    #endregion
    #region SelectObject
    /// <summary>
    /// Selectionner l'instance en rapport avec les cles
    /// </summary>
    /// <param name="keys">les cles</param>
    /// <returns>l'instance</returns>
    public override UbiTransactable SelectObject(System.Collections.IDictionary keys) {
      // Without an InstanceId key there is nothing to look up, so null is returned without
      // querying.
      if (!keys.Contains("InstanceId")) {
        return null;
      }
      // Unboxing to Guid throws if the value is null or of another type, such as a string form of
      // the id.
      Guid instanceId = (Guid)keys["InstanceId"];
      // The group is fetched from PlanPaieManager by primary key, the same lookup
      // GroupeVariableBindingManager.SelectObject performs.
      return PaieMainManager.PlanPaieManager.GetGroupeVariableByPK(instanceId);
    }
    #endregion

    #region IsPrimaryKeyInValues
    /// <summary>
    /// Determiner si la cle primaire est dans les valeurs
    /// </summary>
    /// <param name="values">les valeurs</param>
    /// <returns>le resulatat</returns>
    public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values) {
      // The && short-circuits, so the Guid cast runs only when the key exists. If this object's
      // InstanceId is G, {InstanceId: G} gives true, {InstanceId: H} gives false, and a dictionary
      // without the key gives false.
      return values.Contains("InstanceId")
              && ((Guid)values["InstanceId"]).Equals(InstanceId);
    }
    #endregion

    #region CreateObject
    /// <summary>
    /// Creer l'instance
    /// </summary>
    /// <returns>l'instance</returns>
    public override UbiTransactable CreateObject() {
      // New groups come from PlanPaieManager.CreateGroupeVariable, the same manager that
      // SelectObject queries.
      return PaieMainManager.PlanPaieManager.CreateGroupeVariable();
    }
    #endregion
  }
    #endregion
}
