/*
 * Represents one ClientSage account with its stored attributes, its link to a master account, the
 * accounts that name it as master, its ClientPaie records and its users. Single values and direct
 * collections come from the property store through ClientSageModel descriptors, while
 * IsisClientCiel and its id are read and written through the helper. Users are reached indirectly
 * through association records. The GetFrom methods find single related records through indexes on
 * the world's AdministrationModel instead of scanning the collections.
 */
using System;
using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.Model.Autorisations;
using AlteTra.Orchestra.Model.Exploitation;
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Administration {

  [Serializable]
  public sealed class ClientSageObject : PaieOrchestraObject, IClientSage {
    #region Constructeur / Destructeur

    /// <summary>
    /// Private, so instances come only from Factory.NewInstance.
    /// </summary>
    private ClientSageObject(ClientSageModel model, UbiMainManager mainManager) : base(model, mainManager) {
      ConstructorUserCode();
    }

    #endregion

    #region Membres de AlteTra.Orchestra.Model.Administration.IClientSage

    public String Code {
      get { return StringPropertyValue(Model.CodeProperty); }
      set { SetStringPropertyValue(Model.CodeProperty, value); }
    }

    public String RaisonSociale {
      get { return StringPropertyValue(Model.RaisonSocialeProperty); }
      set { SetStringPropertyValue(Model.RaisonSocialeProperty, value); }
    }

    public String LogoUrl {
      get { return StringPropertyValue(Model.LogoUrlProperty); }
      set { SetStringPropertyValue(Model.LogoUrlProperty, value); }
    }

    public String ReferenceISIS {
      get { return StringPropertyValue(Model.ReferenceISISProperty); }
      set { SetStringPropertyValue(Model.ReferenceISISProperty, value); }
    }

    public Guid? IdUtilisateurPrincipal {
      get { return NullableGuidPropertyValue(Model.IdUtilisateurPrincipalProperty); }
      set { SetGuidPropertyValue(Model.IdUtilisateurPrincipalProperty, value); }
    }

    /// <summary>
    /// Unlike the other properties, both the getter and the setter go through the helper, so the
    /// helper decides how this link is kept.
    /// </summary>
    public IIsisClientCiel IsisClientCiel {
      get { return Helper.IsisClientCiel; }
      set { Helper.IsisClientCiel = value; }
    }

    public Guid? IdIsisClientCiel {
      get { return Helper.IdIsisClientCiel; }
      set { Helper.IdIsisClientCiel = value; }
    }

    public Guid? IdClientSageMaitre {
      get { return NullableGuidPropertyValue(Model.IdClientSageMaitreProperty); }
      set { SetGuidPropertyValue(Model.IdClientSageMaitreProperty, value); }
    }

    public String IdentifiantCabinetLinkUp {
      get { return StringPropertyValue(Model.IdentifiantCabinetLinkUpProperty); }
      set { SetStringPropertyValue(Model.IdentifiantCabinetLinkUpProperty, value); }
    }

    public string CloudStorage {
      get { return StringPropertyValue(Model.CloudStorageProperty); }
      set { SetStringPropertyValue(Model.CloudStorageProperty, value); }
    }

    public IUtilisateur UtilisateurPrincipal {
      get { return (IUtilisateur)GetPropertyValue(Model.UtilisateurPrincipalProperty); }
      set { SetPropertyValue(Model.UtilisateurPrincipalProperty, value); }
    }

    public IClientSage ClientSageMaitre {
      get { return (IClientSage)GetPropertyValue(Model.ClientSageMaitreProperty); }
      set { SetPropertyValue(Model.ClientSageMaitreProperty, value); }
    }

    /// <summary>
    /// Collection from the store; GetFromClientSageEsclaves below looks up a single account through
    /// an index instead.
    /// </summary>
    public UbiList<IClientSage> ClientSageEsclaves {
      get { return (UbiList<IClientSage>)CollectionPropertyValue(Model.ClientSageEsclavesProperty); }
    }

    public UbiList<IClientPaie> ClientsPaie {
      get { return (UbiList<IClientPaie>)CollectionPropertyValue(Model.ClientsPaieProperty); }
    }

    public UbiList<IUtilisateur> Utilisateurs {
      // Users are not stored directly: this collection is derived from the association records in
      // AssociationsUtilsateurClientSage.
      get { return (UbiList<IUtilisateur>)GetIndirectCollection(Model.AssociationsUtilsateurClientSageProperty); }
    }

    public UbiList<IAssociationUtilisateurClientSage> AssociationsUtilsateurClientSage {
      get { return (UbiList<IAssociationUtilisateurClientSage>)CollectionPropertyValue(Model.AssociationsUtilsateurClientSageProperty); }
    }

    /// <summary>
    /// Looks up a linked account through the master-id index.
    /// </summary>
    public IClientSage GetFromClientSageEsclaves(Guid? idClientSageMaitre) {
      // The index key is only the given master id, not this account's InstanceId. The result is
      // therefore the first account whose master id matches, whichever account this is called on.
      UbiIndex index = World.AdministrationModel.ClientSageModel.IdClientMaitreIndex;
      return (IClientSage)index.GetFirstThat(MainManagerObject, new object[] { idClientSageMaitre });
    }

    /// <summary>
    /// Payroll client of this account with the given id, through the index keyed by (account id, client id).
    /// </summary>
    public IClientPaie GetFromClientsPaie(Guid instanceId) {
      UbiIndex index = World.AdministrationModel.ClientPaieModel.IdxClientSageIndex;
      // Key order is this account's InstanceId first, then the wanted client id; the two names
      // differ only by case.
      return (IClientPaie)index.GetFirstThat(MainManagerObject, new object[] { InstanceId, instanceId });
    }

    /// <summary>
    /// Only builds the association with both ids set.
    /// </summary>
    public IAssociationUtilisateurClientSage AddUtilisateurs(IUtilisateur utilisateur) {
      // The association comes from the administration manager and is returned with both ids set;
      // this method does not add it to AssociationsUtilsateurClientSage itself. A null utilisateur
      // throws NullReferenceException when its InstanceId is read.
      IAssociationUtilisateurClientSage result = MainManager.AdministrationManager.CreateAssociationUtilisateurClientSage();
      result.IdClientSage = InstanceId;
      result.IdUtilisateur = utilisateur.InstanceId;
      return result;
    }

    /// <summary>
    /// Link of this account to the given user, through the index keyed by (account id, user id).
    /// </summary>
    public IAssociationUtilisateurClientSage GetFromAssociationsUtilsateurClientSage(Guid idUtilisateur) {
      UbiIndex index = World.AdministrationModel.AssociationUtilisateurClientSageModel.ByClientSageIndex;
      // The key is (this account's id, user id), so the first association for that pair is
      // returned.
      return (IAssociationUtilisateurClientSage)index.GetFirstThat(MainManagerObject, new object[] { InstanceId, idUtilisateur });
    }

    /// <summary>
    /// Valid because the creating Factory derives from ClientSageModel.
    /// </summary>
    private ClientSageModel Model {
      get { return (ClientSageModel)GetFactory(); }
    }

    private new Factory.FactoryContext FactoryContext {
      get { return (Factory.FactoryContext)GetFactory().Context; }
    }

    public new ClientSageHelperObject Helper {
      get { return GetHelper<ClientSageHelperObject>(); }
    }

    /// <summary>
    /// Keep this type matched with the GetHelper argument in Helper; IsisClientCiel and its id
    /// depend on it.
    /// </summary>
    protected override PaieOrchestraHelperObject CreateHelper() {
      return new ClientSageHelperObject(this);
    }

    #endregion

    #region Factory

    [Serializable]
    public sealed class Factory : ClientSageModel {
      internal Factory(PaieOrchestraModel model)
        : base(model, typeof(ClientSageObject), "IClientSage") {
        // The context is created here so the instance's FactoryContext property can cast
        // GetFactory().Context back to this nested type.
        Context = new FactoryContext(this);
      }

      public override UbiBaseObject NewInstance(UbiMainManager mainManager) {
        return new ClientSageObject(this, mainManager);
      }

      public sealed class FactoryContext : PaieOrchestraObject.Factory.FactoryContext {
        internal FactoryContext(ClientSageModel model) : base(model) {
          FactoryContextConstructorUserCode();
        }

        public new ClientSageModel Model {
          get { return (ClientSageModel)base.Model; }
        }

        private void FactoryContextConstructorUserCode() {
        }
      }
    }
    #endregion

    #region Implémentation des méthodes de construction

    private void ConstructorUserCode() {
    }

    #endregion
  }
}
