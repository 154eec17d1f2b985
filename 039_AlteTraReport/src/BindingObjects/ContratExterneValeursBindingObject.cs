/*
 * Wraps an IContratExterneValeurs business object so report and data-binding code can read and
 * write its fields as plain properties. Every property goes through the Transactable given to
 * SetBusinessObject. Getters return "", null, 0 or Guid.Empty when no matching object is wrapped.
 * Setters write straight to the wrapped instance, so they need one to be present. The link
 * properties build fresh wrappers around the related DSN tranches and the related event on each
 * read. Lookup by key and creation of new instances both go through
 * PaieMainManager.LienPaieExterneManager.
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
  /// Binding Object sur l'objet d'affaire <see cref="IContratExterneValeurs"/>.
  /// </summary>
  [Serializable]
  [UbiDataBindingManagerType(typeof(ContratExterneValeursBindingManager))]
  [UbiDataBindingFactoryName("IContratExterneValeurs")]
  public sealed class ContratExterneValeursBindingObject : PaieDataBindingObject
  {
    #region Constructors
    /// <summary>
    /// The constructor does nothing itself; ContratExterneValeursBindingManager.NewBindingObject
    /// supplies the business object afterwards through SetBusinessObject.
    /// </summary>
    public ContratExterneValeursBindingObject()
    {
    }
    #endregion

    #region Properties

    /// <summary>
    /// Accesseur sur l'objet d'affaire encapsulé, typé CRI.
    /// </summary>
    public IContratExterneValeurs ContratExterneValeursInstance
    {
      get
      {
        // The "as" cast gives null both when nothing is wrapped and when the wrapped transactable
        // is not an IContratExterneValeurs; the ?. in the getters below relies on that null.
        return Transactable as IContratExterneValeurs;
      }
    }


    public string ReferenceContrat
    {
      get
      {
        // The null-conditional plus ?? "" yields an empty string, never null, whether the instance
        // is missing or its ReferenceContrat is null.
        return ContratExterneValeursInstance?.ReferenceContrat ?? "";
      }
      set
      {
        // The setter dereferences the instance without a check, so it needs SetBusinessObject to
        // have wrapped an IContratExterneValeurs first.
        ContratExterneValeursInstance.ReferenceContrat = value;
      }
    }

    public string CodeOption
    {
      get
      {
        return ContratExterneValeursInstance?.CodeOption ?? "";
      }
      set
      {
        ContratExterneValeursInstance.CodeOption = value;
      }
    }

    public string CodePopulation
    {
      get
      {
        return ContratExterneValeursInstance?.CodePopulation ?? "";
      }
      set
      {
        ContratExterneValeursInstance.CodePopulation = value;
      }
    }

    public DateTime? DateAffiliation
    {
      get
      {
        // Without an instance, ?. short-circuits the whole chain and returns null without calling
        // ToNullableDateTime; otherwise the model date is turned into a DateTime?, and the setter
        // converts back with FromNullableDateTime.
        return ContratExterneValeursInstance?.DateAffiliation.ToNullableDateTime();
      }
      set
      {
        ContratExterneValeursInstance.DateAffiliation = value.FromNullableDateTime();
      }
    }

    public int? NbEnfantsAyantsDroit
    {
      get
      {
        // A null result covers two cases: no wrapped object, or a null count in the model.
        return ContratExterneValeursInstance?.NbEnfantsAyantsDroit;
      }
      set
      {
        ContratExterneValeursInstance.NbEnfantsAyantsDroit = value;
      }
    }

    public int? NbAdultesAyantsDroit
    {
      get
      {
        return ContratExterneValeursInstance?.NbAdultesAyantsDroit;
      }
      set
      {
        ContratExterneValeursInstance.NbAdultesAyantsDroit = value;
      }
    }

    public int? NbAutresAyantsDroit
    {
      get
      {
        return ContratExterneValeursInstance?.NbAutresAyantsDroit;
      }
      set
      {
        ContratExterneValeursInstance.NbAutresAyantsDroit = value;
      }
    }

    public int NbAyantsDroit
    {
      get
      {
        // This property is read-only and falls back to 0 rather than null when nothing is wrapped.
        return ContratExterneValeursInstance?.NbAyantsDroit ?? 0;
      }
    }

    public Guid IdContratExterneEvenement
    {
      get
      {
        // Guid is not nullable, so Guid.Empty stands for "no wrapped object" here.
        return ContratExterneValeursInstance != null ? ContratExterneValeursInstance.IdContratExterneEvenement : Guid.Empty;
      }
      set
      {
        ContratExterneValeursInstance.IdContratExterneEvenement = value;
      }
    }

    public string CodeOptionDSN
    {
      get
      {
        return ContratExterneValeursInstance?.CodeOptionDSN ?? "";
      }
      set
      {
        ContratExterneValeursInstance.CodeOptionDSN = value;
      }
    }

    public string CodePopulationDSN
    {
      get
      {
        return ContratExterneValeursInstance?.CodePopulationDSN ?? "";
      }
      set
      {
        ContratExterneValeursInstance.CodePopulationDSN = value;
      }
    }

    public string ReferenceContratDSN
    {
      get
      {
        return ContratExterneValeursInstance?.ReferenceContratDSN ?? "";
      }
      set
      {
        ContratExterneValeursInstance.ReferenceContratDSN = value;
      }
    }

    public int? NbAyantsDroitPaie
    {
      get
      {
        return ContratExterneValeursInstance?.NbAyantsDroitPaie;
      }
      set
      {
        ContratExterneValeursInstance.NbAyantsDroitPaie = value;
      }
    }
    #endregion

    #region CollectionProperties
    /// <summary>
    /// Retourne un Binding Object correspondant à la liste des ContratExterneValeursTranches.
    /// </summary>
    public ContratExterneValeursTrancheDSNBindingObject NewContratExterneValeursTranchesDSN()
    {
      // The factory is handed to the link property below so the binding layer can add a new
      // tranche. The tranche's business object comes from the tranche wrapper's own CreateObject.
      ContratExterneValeursTrancheDSNBindingObject retour = new ContratExterneValeursTrancheDSNBindingObject();
      retour.SetBusinessObject(retour.CreateObject());
      // The new tranche's IdContratExterne takes this object's IdContratExterneEvenement rather
      // than its InstanceId; that value is Guid.Empty when nothing is wrapped.
      retour.IdContratExterne = IdContratExterneEvenement;
      return retour;
    }

    /// <summary>
    /// Propriété ContratExterneValeursTrancheDSN.ContratExterneValeurs.
    /// </summary>
    public UbiDataBindingLinkProperty<ContratExterneValeursTrancheDSNBindingObject> ContratExterneValeursTranchesDSN
    {
      get
      {
        // Each read builds a new link property and new wrappers, so wrapper instances are not kept
        // between reads; the factory delegate goes with it whether or not items are found.
        UbiDataBindingLinkProperty<ContratExterneValeursTrancheDSNBindingObject> retour = new UbiDataBindingLinkProperty<ContratExterneValeursTrancheDSNBindingObject>(NewContratExterneValeursTranchesDSN);
        // With no wrapped object, liste is null, the loop is skipped, and an empty link property
        // is returned.
        UbiList<IContratExterneValeursTrancheDSN> liste = ContratExterneValeursInstance?.ContratExterneValeursTranchesDSN;
        if (liste != null)
        {
          foreach (IContratExterneValeursTrancheDSN obj in liste)
          {
            ContratExterneValeursTrancheDSNBindingObject bindingElt = new ContratExterneValeursTrancheDSNBindingObject();
            bindingElt.SetBusinessObject(obj);
            retour.Add(bindingElt);
          }
        }
        return retour;
      }
    }
    #endregion

    #region AssociationProperties
    /// <summary>
    /// Retourne un Binding Object correspondant à l'ContratExterneEvenement lié à l'ContratExterneValeurs.
    /// </summary>
    private ContratExterneEvenementBindingObject NewContratExterneEvenement()
    {
      ContratExterneEvenementBindingObject retour = new ContratExterneEvenementBindingObject();
      retour.SetBusinessObject(retour.CreateObject());
      return retour;
    }

    /// <summary>
    /// Propriété ContratExterneValeurs.ContratExterneEvenement.
    /// </summary>
    public UbiDataBindingLinkProperty<ContratExterneEvenementBindingObject> ContratExterneEvenement
    {
      get
      {
        // The same pattern as the tranche list, but for a single association, so the link property
        // holds zero or one element.
        UbiDataBindingLinkProperty<ContratExterneEvenementBindingObject> retour = new UbiDataBindingLinkProperty<ContratExterneEvenementBindingObject>(NewContratExterneEvenement);                
        IContratExterneEvenement obj = ContratExterneValeursInstance?.ContratExterneEvenement;
        if (obj != null)
        {
          ContratExterneEvenementBindingObject bindingElt = new ContratExterneEvenementBindingObject();
          bindingElt.SetBusinessObject(obj);
          retour.Add(bindingElt);
        }
        return retour;
      }

    }
    #endregion
    #region Binding implementation
    /// <summary>
    /// A dictionary without "InstanceId" gives null; when the key is present, its value must be a
    /// Guid or the unboxing cast throws.
    /// </summary>
    public override UbiTransactable SelectObject(IDictionary keys)
    {
      if (keys.Contains("InstanceId"))
      {
        Guid instanceId = (Guid)keys["InstanceId"];
        return PaieMainManager.LienPaieExterneManager.GetContratExterneValeursByPK(instanceId);
      }
      else
        return null;
    }

    public override bool IsPrimaryKeyInValues(IDictionary values)
    {
      // Because && short-circuits, the Guid cast runs only when the key exists; the result is true
      // only when the value equals this object's InstanceId.
      return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId);
    }

    public override UbiTransactable CreateObject()
    {
      // A new business object comes from LienPaieExterneManager; the factory methods in this file
      // call CreateObject on a fresh wrapper and then pass the result to SetBusinessObject.
      return (PaieMainManager.LienPaieExterneManager.CreateContratExterneValeurs());
    }
    #endregion
  }
}
