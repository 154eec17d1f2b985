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
  /// Binding manager de l'objet <see cref="IInfosSynchronisation"/>.
  /// </summary>
  public class InfosSynchronisationBindingManager : PaieDataBindingManager
  {
    #region Constructeurs
    /// <summary>
    /// Constructeur
    /// </summary>
    public InfosSynchronisationBindingManager() : base()
    {
    }
    #endregion

    /// <summary>
    /// Preferred select for report designers; returns the single shared record.
    /// </summary>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public InfosSynchronisationBindingObject SelectSingleton()
    {
      IInfosSynchronisation obj = PaieMainManager.LienPaieExterneManager.InfosSynchronisation;
      // Returns null rather than an empty wrapper when no record exists.
      if (obj == null)
        return null;
      InfosSynchronisationBindingObject bindingObj = new InfosSynchronisationBindingObject();
      bindingObj.SetBusinessObject(obj);
      return bindingObj;
    }

    /// <summary>
    /// Retourne un Binding Object.
    /// </summary>
    /// <param name="transactable">Transactable encapsulé.</param>
    /// <returns>UbiDataBindingObject</returns>
    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
    {
      UbiDataBindingObject obj = new InfosSynchronisationBindingObject();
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
        return typeof(InfosSynchronisationBindingObject);
      }
    }

    /// <summary>
    /// Implémentation pour la sélection par PrimaryKey.
    /// </summary>
    /// <param name="keys">Dictionnary des noms de champ et valeurs.</param>
    /// <returns>UbiTransactable</returns>
    public override UbiTransactable SelectObject(IDictionary keys)
    {
        // Keys ignored; always the same record, possibly null.
        return PaieMainManager.LienPaieExterneManager.InfosSynchronisation;
    }

    /// <summary>
    /// retourne la liste des objets métier 
    /// </summary>
    /// <returns></returns>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public List<InfosSynchronisationBindingObject> SelectObjects()
    {
      // The list holds at most what the base select yields for the shared record.
      return base.SelectObjects().ConvertAll<InfosSynchronisationBindingObject>(
          item => (InfosSynchronisationBindingObject)item);
    }

    /// <summary>
    /// retourne un objet métier
    /// </summary>
    /// <returns></returns>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public InfosSynchronisationBindingObject Select(IDictionary keys)
    {
      return (InfosSynchronisationBindingObject)base.Select(keys);
    }
  }
}
