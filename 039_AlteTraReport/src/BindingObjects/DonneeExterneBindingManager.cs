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
  /// Binding manager de l'objet <see cref="IDonneeExterne"/>.
  /// </summary>
  public class DonneeExterneBindingManager : PaieDataBindingManager
  {
    #region Constructeurs
    /// <summary>
    /// Constructeur
    /// </summary>
    public DonneeExterneBindingManager() : base()
    {
    }
    #endregion

    /// <summary>
    /// Retourne un Binding Object en fonction de la classe.
    /// </summary>
    /// <param name="cls">Classe de l'état paie associé.</param>
    /// <returns>UbiDataBindingObject</returns>
    public override UbiDataBindingObject NewEmptyBindingObject(UbiClass cls)
    {
      // Needed because the base type is abstract and cannot be created directly.
      return DonneeExterneBindingObject.NewConcreteDonneeExterneBindingObject(cls);
    }

    /// <summary>
    /// Retourne un Binding Object.
    /// </summary>
    /// <param name="transactable">Transactable encapsulé.</param>
    /// <returns>UbiDataBindingObject</returns>
    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
    {
      // Throws InvalidCastException if the transactable is not an IDonneeExterne.
      UbiDataBindingObject obj = DonneeExterneBindingObject.NewConcreteBindingObject((IDonneeExterne)transactable);
      // The factory only picks the type; the business object is attached here.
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
        return typeof(DonneeExterneBindingObject);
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
        return PaieMainManager.LienPaieExterneManager.GetDonneeExterneByPK(instanceId);
      }
      else
        return null;
    }

    /// <summary>
    /// retourne la liste des objets métier 
    /// </summary>
    /// <returns></returns>
    [DataObjectMethod(DataObjectMethodType.Select)]
    public List<DonneeExterneBindingObject> SelectObjects()
    {
      // Items are cast to the abstract base; each may be any concrete subtype.
      return base.SelectObjects().ConvertAll<DonneeExterneBindingObject>(
          item => (DonneeExterneBindingObject)item);
    }

    /// <summary>
    /// retourne un objet métier
    /// </summary>
    /// <returns></returns>
    [DataObjectMethod(DataObjectMethodType.Select)]
    public DonneeExterneBindingObject Select(IDictionary keys)
    {
      return (DonneeExterneBindingObject)base.Select(keys);
    }
  }
}
