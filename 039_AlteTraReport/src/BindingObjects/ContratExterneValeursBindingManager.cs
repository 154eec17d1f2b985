using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.LienPaieExterne;

namespace AlteTra.Report.BindingObjects
{
  /// <summary>
  /// Binding manager de l'objet <see cref="IContratExterneValeurs"/>.
  /// </summary>
  public class ContratExterneValeursBindingManager : PaieDataBindingManager
  {
    #region Constructeurs
    /// <summary>
    /// Constructeur
    /// </summary>
    public ContratExterneValeursBindingManager() : base()
    {
    }
    #endregion

    /// <summary>
    /// Retourne un Binding Object.
    /// </summary>
    /// <param name="transactable">Transactable encapsulé.</param>
    /// <returns>UbiDataBindingObject</returns>
    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
    {
      // Always wraps in this concrete type; the transactable is not type-checked here, so a
      // mismatch only shows as a null ContratExterneValeursInstance.
      UbiDataBindingObject obj = new ContratExterneValeursBindingObject();
      obj.SetBusinessObject(transactable);
      return obj;
    }

    /// <summary>
    /// Retourne le type du binding object associé à ce binding manager.
    /// </summary>
    public override Type DataBindingObjectType
    {
      get
      {
        return typeof(ContratExterneValeursBindingObject);
      }
    }

    /// <summary>
    /// Implémentation pour la sélection par PrimaryKey.
    /// </summary>
    /// <param name="keys">Dictionnary des noms de champ et valeurs.</param>
    /// <returns>UbiTransactable</returns>
    public override UbiTransactable SelectObject(IDictionary keys)
    {
      // Duplicates the binding object's lookup; keep both in step when the key changes.
      if (keys.Contains("InstanceId"))
      {
        Guid instanceId = (Guid)keys["InstanceId"];
        return PaieMainManager.LienPaieExterneManager.GetContratExterneValeursByPK(instanceId);
      }
      else
        return null;
    }

    /// <summary>
    /// retourne la liste des objets métier 
    /// </summary>
    /// <returns></returns>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public List<ContratExterneValeursBindingObject> SelectObjects()
    {
      // The cast throws if the base returns an item of another binding type.
      return base.SelectObjects().ConvertAll<ContratExterneValeursBindingObject>(
          item => (ContratExterneValeursBindingObject)item);
    }

    /// <summary>
    /// retourne un objet métier
    /// </summary>
    /// <returns></returns>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public ContratExterneValeursBindingObject Select(IDictionary keys)
    {
      // Null from the base stays null through this cast.
      return (ContratExterneValeursBindingObject)base.Select(keys);
    }
  }
}
