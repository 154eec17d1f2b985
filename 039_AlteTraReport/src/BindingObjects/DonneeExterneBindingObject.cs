/*
 * Serves as the abstract base for binding objects over IDonneeExterne. It exposes the fields
 * common to all external data and chooses the concrete subclass from the business object's class.
 * DonneeExterneBindingManager reaches the static factories here through NewEmptyBindingObject and
 * NewBindingObject, and the latter then wraps the transactable. Getters tolerate a missing
 * instance, while setters need one.
 */
using System;
using System.Collections;
using AlteTra.Model.LienPaieExterne;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
  /// <summary>
  /// Binding Object sur l'objet d'affaire <see cref="IDonneeExterne"/>.
  /// </summary>
  [Serializable]
  [UbiDataBindingManagerType(typeof(DonneeExterneBindingManager))]
  [UbiDataBindingFactoryName("IDonneeExterne")]
  public abstract class DonneeExterneBindingObject : PaieDataBindingObject
  {
    #region Constructors
    protected DonneeExterneBindingObject()
    {
    }
    #endregion

    #region Properties

    /// <summary>
    /// Accesseur sur l'objet d'affaire encapsulé, typé CRI.
    /// </summary>
    public IDonneeExterne DonneeExterneInstance
    {
      get
      {
        return Transactable as IDonneeExterne;
      }
    }


    public string Code
    {
      get
      {
        return (DonneeExterneInstance?.Code ?? "");
      }
      set
      {
        DonneeExterneInstance.Code = value;
      }
    }

    public UbiVariant Valeur
    {
      get
      {
        // Valeur is returned as-is and is null when nothing is wrapped.
        return DonneeExterneInstance?.Valeur;
      }
      set
      {
        DonneeExterneInstance.Valeur = value;
      }
    }

    public long? ValeurDomaine
    {
      get
      {
        return DonneeExterneInstance?.ValeurDomaine;
      }
      set
      {
        DonneeExterneInstance.ValeurDomaine = value;
      }
    }

    public object ValeurStockee
    {
      get
      {
        // Because of ?? "", binding consumers get an empty string, never null, even though the
        // declared type is object.
        return DonneeExterneInstance?.ValeurStockee ?? "";
      }
      set
      {
        DonneeExterneInstance.ValeurStockee = value;
      }
    }

    #endregion


    #region Binding implementation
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

    public override bool IsPrimaryKeyInValues(IDictionary values)
    {
      return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId);
    }

    public static DonneeExterneBindingObject NewConcreteDonneeExterneBindingObject(UbiClass cls)
    {
      // The interface checks run in order and the first match wins; bulletin classes go on to
      // their own factory, which receives the same UbiClass.
      if (typeof(IBulletinDonneeExterne).IsAssignableFrom(cls.Type))
        return BulletinDonneeExterneBindingObject.NewConcreteBulletinDonneeExterneBindingObject(cls);
      if (typeof(ISalarieDonneeExterne).IsAssignableFrom(cls.Type))
        return new SalarieDonneeExterneBindingObject();
      if (typeof(IEtablissementDonneeExterne).IsAssignableFrom(cls.Type))
        return new EtablissementDonneeExterneBindingObject();
      // A class matching none of the three interfaces throws UbiException with its name, so it
      // cannot be bound.
      throw new UbiException("Invalid type : '" + cls.Name + "', could not create a binding object.");
    }

    public static DonneeExterneBindingObject NewConcreteBindingObject(IDonneeExterne donneeExterne)
    {
      // The choice is made from the business object's own class via GetFactory(), so donneeExterne
      // must be non-null.
      return NewConcreteDonneeExterneBindingObject(donneeExterne.GetFactory());
    }
    #endregion
  }
}
