using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects {
  #region GroupeVariableBindingManager
  /// <summary>
  /// Manager the binding layer uses for GroupeVariableBindingObject: it wraps transactables and
  /// serves select methods to data sources.
  /// </summary>
  public class GroupeVariableBindingManager : PaieDataBindingManager {
    #region Constructor
    public GroupeVariableBindingManager() {
    }
    #endregion

    #region KeyIdGroupeVariable
    /// <summary>
    /// Cle InstanceId
    /// </summary>
    public static string KeyIdGroupeVariable = "IdGroupeVariable";
    #endregion
    #region NewBindingObject
    // Creer un neuveau binding object le metier a charger
    /// <summary>
    /// Creation d'un nouveau Binding Object
    /// </summary>
    /// <param name="transactable">objet de persistence</param>
    /// <returns>objet de liaison</returns>
    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable) {
      // Always wraps in a GroupeVariableBindingObject, whatever the transactable's type; a
      // mismatch only appears as defaults in the getters.
      UbiDataBindingObject result = new GroupeVariableBindingObject();
      result.SetBusinessObject(transactable);
      return result;
    }
    #endregion
    #region DataBindingObjectType
    /// <summary>
    /// Le type de l'objet de liaison
    /// </summary>
    public override Type DataBindingObjectType {
      get {
        return typeof(GroupeVariableBindingObject);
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
      // Same lookup as GroupeVariableBindingObject.SelectObject; both must stay in step.
      if (!keys.Contains("InstanceId")) {
        return null;
      }
      Guid instanceId = (Guid)keys["InstanceId"];
      return PaieMainManager.PlanPaieManager.GetGroupeVariableByPK(instanceId);
    }
    #endregion

    #region Methodes storage
    #region Select
    /// <summary>
    /// Select All
    /// </summary>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public List<GroupeVariableBindingObject> SelectObjects() {
      // The cast assumes the base only returns GroupeVariableBindingObject items, which
      // NewBindingObject ensures.
      return base.SelectObjects().ConvertAll(item => (GroupeVariableBindingObject)item);
    }

    /// <summary>
    /// Selectionner un element par sa cle primaire
    /// </summary>
    /// <param name="keys">les cles primaires</param>
    /// <returns>le resultat</returns>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public new GroupeVariableBindingObject Select(System.Collections.IDictionary keys) {
      // "new" hides the base Select so data sources see a typed result; calls through a base
      // reference skip this method.
      return (GroupeVariableBindingObject)base.Select(keys);
    }
    #endregion
    #endregion
	}
    #endregion
}
