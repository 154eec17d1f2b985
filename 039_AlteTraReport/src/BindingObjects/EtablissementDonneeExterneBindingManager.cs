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
  /// Binding manager de l'objet <see cref="IEtablissementDonneeExterne"/>.
  /// </summary>
  public class EtablissementDonneeExterneBindingManager : DonneeExterneBindingManager
  {
    #region Constructeurs
    /// <summary>
    /// Constructeur
    /// </summary>
    public EtablissementDonneeExterneBindingManager() : base()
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
      // Fixed concrete type, no factory dispatch as in the base manager.
      UbiDataBindingObject obj = new EtablissementDonneeExterneBindingObject();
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
        return typeof(EtablissementDonneeExterneBindingObject);
      }
    }

    /// <summary>
    /// Implémentation pour la sélection par PrimaryKey.
    /// </summary>
    /// <param name="keys">Dictionnary des noms de champ et valeurs.</param>
    /// <returns>UbiTransactable</returns>
    public override UbiTransactable SelectObject(IDictionary keys)
    {
      if (keys.Contains("InstanceId"))
      {
        Guid instanceId = (Guid)keys["InstanceId"];
        // Same lookup as the binding object; change both together.
        return PaieMainManager.LienPaieExterneManager.GetEtablissementDonneeExterne(instanceId);
      }
      else
        return null;
    }

    /// <summary>
    /// retourne la liste des objets métier 
    /// </summary>
    /// <returns></returns>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public List<EtablissementDonneeExterneBindingObject> SelectObjects()
    {
      // The cast throws on items of another binding type.
      return base.SelectObjects().ConvertAll<EtablissementDonneeExterneBindingObject>(
          item => (EtablissementDonneeExterneBindingObject)item);
    }

    /// <summary>
    /// retourne un objet métier
    /// </summary>
    /// <returns></returns>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public EtablissementDonneeExterneBindingObject Select(IDictionary keys)
    {
      // Null when nothing matches the key.
      return (EtablissementDonneeExterneBindingObject)base.Select(keys);
    }
  }
}
