/*
 * Extends the generic external-contract binding object for contracts attached to an establishment.
 * It adds the establishment id and the deactivated flag, a link to the Etablissement and a link
 * list of establishment DSN contributions. It also overrides lookup and creation through
 * LienPaieExterneManager. As in the base class, getters fall back to defaults when nothing
 * suitable is wrapped, while setters write straight through.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.LienPaieExterne;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
  /// <summary>
  /// Binding Object sur l'objet d'affaire <see cref="IEtablissementContratExterne"/>.
  /// </summary>
  [Serializable]
  [UbiDataBindingManagerType(typeof(EtablissementContratExterneBindingManager))]
  [UbiDataBindingFactoryName("IEtablissementContratExterne")]
  public sealed class EtablissementContratExterneBindingObject : ContratExterneBindingObject
  {
    #region Constructors
    public EtablissementContratExterneBindingObject()
    : base()
    {
    }
    #endregion

    #region Properties

    /// <summary>
    /// Accesseur sur l'objet d'affaire encapsulé, typé CRI.
    /// </summary>
    public IEtablissementContratExterne EtablissementContratExterneInstance
    {
      get
      {
        // The result is null when the inherited Transactable is some other kind of contract, so
        // the extra properties then show their defaults.
        return Transactable as IEtablissementContratExterne;
      }
    }


    public Guid IdEtablissement
    {
      get
      {
        // Guid.Empty stands for "no establishment contract wrapped".
        return EtablissementContratExterneInstance != null ? EtablissementContratExterneInstance.IdEtablissement : Guid.Empty;
      }
      set
      {
        EtablissementContratExterneInstance.IdEtablissement = value;
      }
    }

    public bool Desactive
    {
      get
      {
        // Desactive reads as false when nothing is wrapped, so a missing object looks active in a
        // report.
        return EtablissementContratExterneInstance != null ? EtablissementContratExterneInstance.Desactive : false;
      }
      set
      {
        EtablissementContratExterneInstance.Desactive = value;
      }
    }

    #endregion

    #region AssociationProperties
    /// <summary>
    /// Retourne un Binding Object correspondant à l'Etablissement lié à l'EtablissementContratExterne.
    /// </summary>
    private EtablissementBindingObject NewEtablissement()
    {
      EtablissementBindingObject retour = new EtablissementBindingObject();
      // The empty Etablissement wrapper gets a business object from its own CreateObject; the link
      // property below uses it as its factory.
      retour.SetBusinessObject(retour.CreateObject());
      return retour;
    }

    /// <summary>
    /// Propriété EtablissementContratExterne.Etablissement.
    /// </summary>
    public UbiDataBindingLinkProperty<EtablissementBindingObject> Etablissement
    {
      get
      {
        // Each read wraps the current Etablissement afresh, giving zero or one element.
        UbiDataBindingLinkProperty<EtablissementBindingObject> retour = new UbiDataBindingLinkProperty<EtablissementBindingObject>(NewEtablissement);                
        var obj = EtablissementContratExterneInstance?.Etablissement;
        if (obj != null)
        {
          EtablissementBindingObject bindingElt = new EtablissementBindingObject();
          bindingElt.SetBusinessObject(obj);
          retour.Add(bindingElt);
        }
        return retour;
      }

    }

    /// <summary>
    /// Retourne un Binding Object correspondant à la liste des CotisationEtablissementDSNs.
    /// </summary>
    public CotisationEtablissementDSNBindingObject NewCotisationEtablissementDSNs()
    {
      CotisationEtablissementDSNBindingObject retour = new CotisationEtablissementDSNBindingObject();
      retour.SetBusinessObject(retour.CreateObject());
      // A contribution created through the link gets this contract's InstanceId as its
      // IdContratExterne, which ties it to this contract.
      retour.IdContratExterne = InstanceId;
      return retour;
    }

    /// <summary>
    /// Propriété CotisationDSN.EtablissementContratExterne.
    /// </summary>
    public UbiDataBindingLinkProperty<CotisationEtablissementDSNBindingObject> CotisationEtablissementDSNs
    {
      get
      {
        // Each read creates a new set of wrappers; a missing instance or list leaves the link
        // property empty, but it still carries the factory.
        UbiDataBindingLinkProperty<CotisationEtablissementDSNBindingObject> retour = new UbiDataBindingLinkProperty<CotisationEtablissementDSNBindingObject>(NewCotisationEtablissementDSNs);
        UbiList<ICotisationEtablissementDSN> liste = EtablissementContratExterneInstance?.CotisationEtablissementDSNs;
        if (liste != null)
        {
          foreach (ICotisationEtablissementDSN obj in liste)
          {
            CotisationEtablissementDSNBindingObject bindingElt = new CotisationEtablissementDSNBindingObject();
            bindingElt.SetBusinessObject(obj);
            retour.Add(bindingElt);
          }
        }
        return retour;
      }
    }
    #endregion
    #region Binding implementation
    public override UbiTransactable SelectObject(IDictionary keys)
    {
      if (keys.Contains("InstanceId"))
      {
        // The unboxing cast expects a Guid under "InstanceId"; a missing key gives null instead.
        Guid instanceId = (Guid)keys["InstanceId"];
        return PaieMainManager.LienPaieExterneManager.GetEtablissementContratExterneByPK(instanceId);
      }
      else
        return null;
    }

    public override bool IsPrimaryKeyInValues(IDictionary values)
    {
      // && keeps the cast from running when "InstanceId" is absent.
      return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId);
    }

    public override UbiTransactable CreateObject()
    {
      // New instances come from LienPaieExterneManager as IEtablissementContratExterne, which the
      // typed accessor above can read.
      return (PaieMainManager.LienPaieExterneManager.CreateEtablissementContratExterne());
    }
    #endregion
  }
}
