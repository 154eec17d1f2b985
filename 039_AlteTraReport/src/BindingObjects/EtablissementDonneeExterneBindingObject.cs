/*
 * Provides the concrete establishment-level binding object for external data. It adds the
 * establishment id and overrides lookup and creation.
 * DonneeExterneBindingObject.NewConcreteDonneeExterneBindingObject returns this type for any class
 * assignable to IEtablissementDonneeExterne.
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
  /// Binding Object sur l'objet d'affaire <see cref="IEtablissementDonneeExterne"/>.
  /// </summary>
  [Serializable]
  [UbiDataBindingManagerType(typeof(EtablissementDonneeExterneBindingManager))]
  [UbiDataBindingFactoryName("IEtablissementDonneeExterne")]
  public sealed class EtablissementDonneeExterneBindingObject : DonneeExterneBindingObject
  {
    #region Constructors
    public EtablissementDonneeExterneBindingObject()
    : base()
    {
    }
    #endregion

    #region Properties

    /// <summary>
    /// Accesseur sur l'objet d'affaire encapsulé, typé CRI.
    /// </summary>
    public IEtablissementDonneeExterne EtablissementDonneeExterneInstance
    {
      get
      {
        // The result is null when the wrapped transactable is not establishment-level data, and
        // the getter below then gives Guid.Empty.
        return Transactable as IEtablissementDonneeExterne;
      }
    }


    public Guid IdEtablissement
    {
      get
      {
        return EtablissementDonneeExterneInstance != null ? EtablissementDonneeExterneInstance.IdEtablissement : Guid.Empty;
      }
      set
      {
        // The setter requires a wrapped IEtablissementDonneeExterne, since it is dereferenced
        // without a check.
        EtablissementDonneeExterneInstance.IdEtablissement = value;
      }
    }

    #endregion


    #region Binding implementation
    public override UbiTransactable SelectObject(IDictionary keys)
    {
      if (keys.Contains("InstanceId"))
      {
        Guid instanceId = (Guid)keys["InstanceId"];
        // This lookup calls GetEtablissementDonneeExterne, not the generic GetDonneeExterneByPK
        // used by the base class; a missing key gives null.
        return PaieMainManager.LienPaieExterneManager.GetEtablissementDonneeExterne(instanceId);
      }
      else
        return null;
    }

    public override bool IsPrimaryKeyInValues(IDictionary values)
    {
      return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId);
    }

    public override UbiTransactable CreateObject()
    {
      // The created object is an IEtablissementDonneeExterne, so the typed accessor can read it
      // straight away.
      return (PaieMainManager.LienPaieExterneManager.CreateEtablissementDonneeExterne());
    }
    #endregion
  }
}
