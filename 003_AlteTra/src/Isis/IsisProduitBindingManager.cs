using System;
using System.IO;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;

using AlteTra.Orchestra.Model.Main;
using AlteTra.Orchestra.Model.IsisCiel;

namespace Isis
{
  /// <summary>
  /// Generated from Class Business IsisProduit
  /// </summary>
  /// 
  public class IsisProduitBindingManager : PaieOrchestraDataBindingManager
  {
    #region Constructors
    public IsisProduitBindingManager()
      : base()
    {
    }

    #endregion

    #region Méthode métier
    /// <summary>
    /// Retourne les contrats a migrer
    /// </summary>
    /// <param name="mainManager"></param>
    /// <returns></returns>
    public static UbiList<IIsisProduit> SelectIsisProduitPourMigrationAFaire(IPaieOrchestraMainManager mainManager)
    {
      // Contracts awaiting launch: subscription ControleCommuniquee, migration state ALancer, and
      // a folder named after IDProduit inside the migration root.
      UbiList<IIsisProduit> list = PaieOrchestraUbiList.IsisCiel.IsisProduitCollection();
      foreach (IIsisProduit entry in mainManager.IsisCielManager.GetAllIsisProduits())
      {
        if (entry.TypeAbonnement == TypeAbonnementEnum.ControleCommuniquee
         && entry.MigrationCiel == TypeMigrationEnum.MigrationNonFaite)
        {
          // The folder check comes last because it lists the whole migration root again for each
          // contract that passes the state filters.
          if (_folderCielOk(entry.IDProduit))
          {
            list.Add(entry);
          }
        }
      }
      // Retour de la méthode
      return list;
    }

    /// <summary>
    /// Matches the exact path "root\IDProduit", e.g. root C:\Mig and product 42 give C:\Mig\42. A
    /// trailing separator on the root, or different casing, never matches, and a missing root makes
    /// GetDirectories throw.
    /// </summary>
    private static bool _folderCielOk(long IDProduit)
    {
      string[] dirs = Directory.GetDirectories(AlteTra.Orchestra.Model.Main.PaieOrchestraSettingsHelper.OrchestraMigrationCielFolder);
      foreach (string item in dirs)
      {
        if (item == String.Format(@"{0}\{1}", AlteTra.Orchestra.Model.Main.PaieOrchestraSettingsHelper.OrchestraMigrationCielFolder, IDProduit))
        {
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// Retourne les contrats a migrer
    /// false sur jeux de données réelles (pre-valides)
    /// true sur les jeux de données valides
    /// </summary>
    /// <param name="mainManager"></param>
    /// <param name="validees"></param>
    /// <param name="terminees"></param>
    /// <returns></returns>
    public static UbiList<IIsisProduit> SelectIsisProduitPourMigrationAValider(IPaieOrchestraMainManager mainManager, bool validees, bool terminees)
    {
      // validees picks the migration state (false: EnAttenteValidation, true: Termine). terminees
      // picks the subscription (false: still ControleCommuniquee, true: any other type). Both
      // flags combine, giving four separate lists.
      UbiList<IIsisProduit> list = PaieOrchestraUbiList.IsisCiel.IsisProduitCollection();

      // Goes through every product in memory; no folder check is done here, unlike the list of
      // migrations to launch.
      foreach (IIsisProduit entry in mainManager.IsisCielManager.GetAllIsisProduits())
      {
        // migration avant validation : type migration EnAttenteValidation
        // migration apres validation : type  migration terminée
        if ((validees == false && entry.MigrationCiel == TypeMigrationEnum.MigrationFaite)
          || (validees == true && entry.MigrationCiel == TypeMigrationEnum.MigrationValidee))
        {
          // typeAbonnement des migrations encore présentes : type abonnement
          // controle communiquée des migrations effectuées: type abonnement non controle communiquée 
          if ((terminees == false && entry.TypeAbonnement == TypeAbonnementEnum.ControleCommuniquee)
            || (terminees == true && entry.TypeAbonnement != TypeAbonnementEnum.ControleCommuniquee))
          {
            list.Add(entry);
          }
        }
      }

      // Retour de la méthode
      return list;
    }

    #endregion

    #region DataBinding

    /// <summary>
    ///  Create the IsisProduitBindingObject and
    ///  Call SetBusinessObject in order to inject the corresponding transactable
    /// </summary>
    /// <returns></returns>
    public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
    {
      // The transactable is injected without checking its type; a non-IIsisProduit gives an object
      // whose getters all return defaults.
      IsisProduitBindingObject newBindingObject = new IsisProduitBindingObject();
      newBindingObject.SetBusinessObject(transactable);
      return newBindingObject;
    }

    #region DataMethod

    /// <summary>
    /// Fournit le type IsisProduitBindingObject
    /// </summary>
    public override Type DataBindingObjectType
    {
      get
      {
        return typeof(IsisProduitBindingObject);
      }
    }

    public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
    {
      if (!keys.Contains("InstanceId"))
      {
        return null;
      }
      Guid instanceId = (Guid)keys["InstanceId"];
      return PaieOrchestraMainManager.IsisCielManager.GetIsisProduit(instanceId);
    }

    /// <summary>
    /// Selectionne un ensemble d'instance IsisProduitBindingObject
    /// </summary>
    /// <returns>une liste de type IsisProduitBindingObject</returns>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public List<IsisProduitBindingObject> SelectObjects()
    {
      // The direct cast assumes the base class builds every item through NewBindingObject above.
      return base.SelectObjects().ConvertAll<IsisProduitBindingObject>(delegate(UbiDataBindingObject item) { return (IsisProduitBindingObject)item; });
    }

    /// <summary>
    /// Sélectionne une instance IsisProduitBindingObject 
    /// </summary>
    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public new IsisProduitBindingObject Select(System.Collections.IDictionary keys)
    {
      // Hides the base Select, so only callers typed as this manager get the typed result.
      return (IsisProduitBindingObject)base.Select(keys);
    }

    #endregion

    #endregion
  }
}
