using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects {
  #region ModuleScriptBindingManager
  /// <summary>
  /// Manager the binding layer uses for ModuleScriptBindingObject: it wraps transactables and
  /// serves select methods.
  /// </summary>
  public class ModuleScriptBindingManager : PaieDataBindingManager {
    #region Constructor
    public ModuleScriptBindingManager() {
    }
    #endregion
    #region NewBindingObject
    // Creer un neuveau binding object le metier a charger
    /// <summary>
    /// Creation d'un nouveau Binding Object
    /// </summary>
    /// <param name="transactable">objet de persistence</param>
    /// <returns>objet de liaison</returns>
    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable) {
      // Always wraps in a ModuleScriptBindingObject; a transactable of another type only shows as
      // defaults.
      UbiDataBindingObject result = new ModuleScriptBindingObject();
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
        return typeof(ModuleScriptBindingObject);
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
      // Same lookup as ModuleScriptBindingObject.SelectObject; both must stay in step.
      if (!keys.Contains("InstanceId")) {
        return null;
      }
      Guid instanceId = (Guid)keys["InstanceId"];
      return PaieMainManager.PlanPaieManager.GetModuleScriptByPK(instanceId);
    }
    #endregion

    #region Methodes storage
    #region Select
    /// <summary>
    /// Select All
    /// </summary>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public List<ModuleScriptBindingObject> SelectObjects() {
      // The cast assumes the base returns only items made by NewBindingObject.
      return base.SelectObjects().ConvertAll(item => (ModuleScriptBindingObject)item);
    }

    /// <summary>
    /// Selectionner un element par sa cle primaire
    /// </summary>
    /// <param name="keys">les cles primaires</param>
    /// <returns>le resultat</returns>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public new ModuleScriptBindingObject Select(System.Collections.IDictionary keys) {
      // "new" hides the base Select for typed data sources; calls through a base reference skip
      // it.
      return (ModuleScriptBindingObject)base.Select(keys);
    }
    #endregion
    #endregion
	}
    #endregion
}
