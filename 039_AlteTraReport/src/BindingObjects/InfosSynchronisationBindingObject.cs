/*
 * Wraps the IInfosSynchronisation object that LienPaieExterneManager holds, exposing the payroll
 * folder id and two synchronisation dates for binding. Lookup ignores its keys and always returns
 * that one manager-held object. Getters return Guid.Empty or null when nothing is wrapped, and
 * setters require a wrapped instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Model.LienPaieExterne;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
  /// <summary>
  /// Binding Object sur l'objet d'affaire <see cref="IInfosSynchronisation"/>.
  /// </summary>
  [Serializable]
  [UbiDataBindingManagerType(typeof(InfosSynchronisationBindingManager))]
  [UbiDataBindingFactoryName("IInfosSynchronisation")]
  public sealed class InfosSynchronisationBindingObject : PaieDataBindingObject
  {
    #region Constructors
    public InfosSynchronisationBindingObject()
    {
    }
    #endregion

    #region Properties

    /// <summary>
    /// Accesseur sur l'objet d'affaire encapsulé, typé CRI.
    /// </summary>
    public IInfosSynchronisation InfosSynchronisationInstance
    {
      get
      {
        return Transactable as IInfosSynchronisation;
      }
    }

    public Guid IdDossierPaie
    {
      get
      {
        return InfosSynchronisationInstance != null ? InfosSynchronisationInstance.IdDossierPaie : Guid.Empty;
      }
      set
      {
        InfosSynchronisationInstance.IdDossierPaie = value;
      }
    }

    public DateTime? DateDerniereSynchro
    {
      get
      {
        // An explicit null test is needed here because UbiTimestamp.ToNullableDateTime is a static
        // call, which ?. cannot short-circuit; the setter converts back with FromNullableDateTime.
        return InfosSynchronisationInstance == null ? null : UbiTimestamp.ToNullableDateTime(InfosSynchronisationInstance.DateDerniereSynchro);
      }
      set
      {
        InfosSynchronisationInstance.DateDerniereSynchro = UbiTimestamp.FromNullableDateTime(value);
      }
    }

    public DateTime? DerniereDateMetierEnvoyee
    {
      get
      {
        // Here ?. short-circuits the extension call, so a missing instance gives null.
        return InfosSynchronisationInstance?.DerniereDateMetierEnvoyee.ToNullableDateTime();
      }
      set
      {
        InfosSynchronisationInstance.DerniereDateMetierEnvoyee = value.FromNullableDateTime();
      }
    }
    #endregion

    #region Binding implementation
    public override UbiTransactable SelectObject(IDictionary keys)
    {
        // The keys are never read, so any dictionary, even one without "InstanceId", resolves to
        // the same InfosSynchronisation.
        return PaieMainManager.LienPaieExterneManager.InfosSynchronisation;
    }

    public override bool IsPrimaryKeyInValues(IDictionary values)
    {
      // Unlike SelectObject, this check still needs an "InstanceId" entry equal to the wrapped
      // object's id.
      return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId);
    }

    public override UbiTransactable CreateObject()
    {
      // Creation goes through the manager, the same object that provides the InfosSynchronisation
      // returned above.
      return (PaieMainManager.LienPaieExterneManager.CreateInfosSynchronisation());
    }
    #endregion
  }
}
