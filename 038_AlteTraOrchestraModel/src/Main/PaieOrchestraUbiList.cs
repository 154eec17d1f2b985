/*
 * Provides static shortcuts that return new typed collections for administration and IsisCiel
 * entities. Each call goes through the PaieOrchestraModel singleton to the matching sub-model and
 * its NewCollection method, so every call yields a separate list.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace AlteTra.Orchestra.Model.Main
{
  public static class PaieOrchestraUbiList
  {
    #region administration
    public static class Administration
    {
    #region BaseSociete
      /// <summary>
      /// The list is typed to IBaseSociete and comes from the model's typed NewCollection.
      /// </summary>
      public static UbiList<AlteTra.Orchestra.Model.Administration.IBaseSociete> BaseSocieteCollection()
      {
        return PaieOrchestraModel.Instance.AdministrationModel.BaseSocieteModel.NewCollection();
      }
    #endregion
      #region ClientPaie
      /// <summary>
      /// Client, Sage-client and user lists follow the same route through AdministrationModel.
      /// </summary>
      public static UbiList<AlteTra.Orchestra.Model.Administration.IClientPaie> ClientPaieCollection()
      {
        return PaieOrchestraModel.Instance.AdministrationModel.ClientPaieModel.NewCollection();
      }
      #endregion      
      #region ClientSage
      public static UbiList<AlteTra.Orchestra.Model.Administration.IClientSage> ClientSageCollection()
      {
        return PaieOrchestraModel.Instance.AdministrationModel.ClientSageModel.NewCollection();
      }
      #endregion
      #region Utilisateur
      public static UbiList<AlteTra.Orchestra.Model.Administration.IUtilisateur> UtilisateurCollection()
      {
        return PaieOrchestraModel.Instance.AdministrationModel.UtilisateurModel.NewCollection();
      }
    #endregion
    }
    #endregion
    #region IsisCiel
    public static class IsisCiel
    {
      #region IsisFacturation
      /// <summary>
      /// The IsisCiel lists are reached through IsisCielModel instead of AdministrationModel.
      /// </summary>
      public static UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisFacturation> IsisFacturationCollection()
      {
        return PaieOrchestraModel.Instance.IsisCielModel.IsisFacturationModel.NewCollection();
      }
      #endregion
      #region IsisProduit
      /// <summary>
      /// The helper returns a new IIsisProduit list on each call.
      /// </summary>
      public static UbiList<AlteTra.Orchestra.Model.IsisCiel.IIsisProduit> IsisProduitCollection()
      {
        return PaieOrchestraModel.Instance.IsisCielModel.IsisProduitModel.NewCollection();
      }
      #endregion
    }
    #endregion
  }
}
