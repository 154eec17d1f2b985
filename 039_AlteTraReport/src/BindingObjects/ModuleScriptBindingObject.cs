using System;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects {
  #region ModuleScript
  /// <summary>
  /// Binding wrapper over an IModuleScript, found by the binding layer through its manager type and
  /// factory name.
  /// </summary>
  [Serializable]
    [UbiDataBindingManagerType(typeof(ModuleScriptBindingManager))]
  [UbiDataBindingFactoryName("IModuleScript")]
  public sealed class ModuleScriptBindingObject : PaieDataBindingObject {
    #region Constructor
    public ModuleScriptBindingObject() {
    }
    /// <summary>
    /// L'objet de gestion d'instance
    /// </summary>
    public IModuleScript ModuleScriptInstance {
      get {
        // Uses "as", so a transactable of another type gives null and the getters return defaults.
        return Transactable as IModuleScript;
      }
    }
    #endregion

    #region Nom
    /// <summary>
    /// Nom de l'objet de gestion
    /// </summary>
    public string Nom {
      get {
        // Empty string both for no instance and a null name.
        return ModuleScriptInstance?.Nom ?? String.Empty;
      }
      set {
        // Throws NullReferenceException if no business object is bound.
        ModuleScriptInstance.Nom = value;
      }
    }
    #endregion
    #region Script
    /// <summary>
    /// Script de l'objet de gestion
    /// </summary>
    public string Script {
      get {
        return ModuleScriptInstance?.Script ?? String.Empty;
      }
      set {
        ModuleScriptInstance.Script = value;
      }
    }
    #endregion
    #region TypeScript
    /// <summary>
    /// TypeScript de l'objet de gestion
    /// </summary>
    public TypeScriptEnum TypeScript {
      get {
        // Unbound wrappers report the enum's zero value, indistinguishable from a real script of
        // that type.
        return (ModuleScriptInstance == null)
            ? default(TypeScriptEnum)
            : ModuleScriptInstance.TypeScript;
      }
      set {
        ModuleScriptInstance.TypeScript = value;
      }

    }
    /// <summary>
    /// TypeScript localized label of the binding object
    /// </summary>
    public string TypeScriptLocalizedLabel {
      get {
        // Label follows TypeScript, so an unbound wrapper shows the label of the default value.
        return UbiCSharpEnum.Domain.GetEnumLabel(TypeScript);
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
      // Without an "InstanceId" key, null is returned instead of an exception.
      if (!keys.Contains("InstanceId")) {
        return null;
      }
      // The value must be a boxed Guid or the cast throws.
      Guid instanceId = (Guid)keys["InstanceId"];
      return PaieMainManager.PlanPaieManager.GetModuleScriptByPK(instanceId);
    }
    #endregion

    #region IsPrimaryKeyInValues
    /// <summary>
    /// Determiner si la cle primaire est dans les valeurs
    /// </summary>
    /// <param name="values">les valeurs</param>
    /// <returns>le resulatat</returns>
    public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values) {
      // The key must be present and equal this InstanceId; a non-Guid value throws.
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
      // Gives an unsaved module script from the plan manager.
      return PaieMainManager.PlanPaieManager.CreateModuleScript();
    }
    #endregion
  }
    #endregion
}
