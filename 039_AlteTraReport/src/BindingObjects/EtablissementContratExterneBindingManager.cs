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
  /// Binding manager de l'objet <see cref="IEtablissementContratExterne"/>.
  /// </summary>
  public class EtablissementContratExterneBindingManager : ContratExterneBindingManager
  {
    #region Constructeurs
    /// <summary>
    /// Constructeur
    /// </summary>
    public EtablissementContratExterneBindingManager() : base()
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
      // Transactable is not checked; a mismatch shows up as a null instance accessor.
      UbiDataBindingObject obj = new EtablissementContratExterneBindingObject();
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
        return typeof(EtablissementContratExterneBindingObject);
      }
    }

    /// <summary>
    /// Implémentation pour la sélection par PrimaryKey.
    /// </summary>
    /// <param name="keys">Dictionnary des noms de champ et valeurs.</param>
    /// <returns>UbiTransactable</returns>
    public override UbiTransactable SelectObject(IDictionary keys)
    {
      // Keep in step with the binding object's SelectObject.
      if (keys.Contains("InstanceId"))
      {
        Guid instanceId = (Guid)keys["InstanceId"];
        return PaieMainManager.LienPaieExterneManager.GetEtablissementContratExterneByPK(instanceId);
      }
      else
        return null;
    }

    /// <summary>
    /// retourne la liste des objets métier 
    /// </summary>
    /// <returns></returns>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public List<EtablissementContratExterneBindingObject> SelectObjects()
    {
      // The cast fails if the base yields another binding type.
      return base.SelectObjects().ConvertAll<EtablissementContratExterneBindingObject>(
          item => (EtablissementContratExterneBindingObject)item);
    }

    /// <summary>
    /// retourne un objet métier
    /// </summary>
    /// <returns></returns>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public EtablissementContratExterneBindingObject Select(IDictionary keys)
    {
      // Null passes through when no record matches.
      return (EtablissementContratExterneBindingObject)base.Select(keys);
    }
  }
}
