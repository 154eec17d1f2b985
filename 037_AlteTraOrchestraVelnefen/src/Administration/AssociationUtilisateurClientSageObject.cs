/*
 * Represents one record that links an IUtilisateur to an IClientSage account. IdUtilisateur and
 * IdClientSage are the writable values, stored through AssociationUtilisateurClientSageModel
 * descriptors. The Utilisateur and ClientSage objects are resolved from the property store, and
 * the two codes come from AssociationUtilisateurClientSageHelperObject.
 * ClientSageObject.AddUtilisateurs builds these records by setting both ids. ClientSageObject also
 * finds them through the index keyed by (account id, user id).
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
  public sealed class AssociationUtilisateurClientSageObject : PaieOrchestraObject, IAssociationUtilisateurClientSage {
    #region Constructeur / Destructeur

    /// <summary>
    /// Private: instances come only from Factory.NewInstance, which supplies itself as the model.
    /// </summary>
    private AssociationUtilisateurClientSageObject(AssociationUtilisateurClientSageModel model, UbiMainManager mainManager) : base(model, mainManager) {
      ConstructorUserCode();
    }

    #endregion

    #region Membres de AlteTra.Orchestra.Model.Administration.IAssociationUtilisateurClientSage

    /// <summary>
    /// CodeUtilisateur and CodeClientSage have no setter and are computed by the helper, not
    /// stored.
    /// </summary>
    public String CodeUtilisateur {
      get { return Helper.CodeUtilisateur; }
    }

    public String CodeClientSage {
      get { return Helper.CodeClientSage; }
    }

    /// <summary>
    /// Set this together with IdClientSage; the pair is the key used by the ByClientSageIndex
    /// lookup.
    /// </summary>
    public Guid IdUtilisateur {
      get { return GuidPropertyValue(Model.IdUtilisateurProperty); }
      set { SetGuidPropertyValue(Model.IdUtilisateurProperty, value); }
    }

    public Guid IdClientSage {
      get { return GuidPropertyValue(Model.IdClientSageProperty); }
      set { SetGuidPropertyValue(Model.IdClientSageProperty, value); }
    }

    public IUtilisateur Utilisateur {
      get { return (IUtilisateur)GetPropertyValue(Model.UtilisateurProperty); }
    }

    public IClientSage ClientSage {
      get { return (IClientSage)GetPropertyValue(Model.ClientSageProperty); }
    }

    private AssociationUtilisateurClientSageModel Model {
      // Valid because the creating Factory derives from AssociationUtilisateurClientSageModel.
      get { return (AssociationUtilisateurClientSageModel)GetFactory(); }
    }

    private new Factory.FactoryContext FactoryContext {
      get { return (Factory.FactoryContext)GetFactory().Context; }
    }

    public new AssociationUtilisateurClientSageHelperObject Helper {
      get { return GetHelper<AssociationUtilisateurClientSageHelperObject>(); }
    }

    protected override PaieOrchestraHelperObject CreateHelper() {
      // Keep this in step with the type argument in Helper, since both codes are read through it.
      return new AssociationUtilisateurClientSageHelperObject(this);
    }

    #endregion

    #region Factory

    [Serializable]
    public sealed class Factory : AssociationUtilisateurClientSageModel {
      internal Factory(PaieOrchestraModel model)
        : base(model, typeof(AssociationUtilisateurClientSageObject), "IAssociationUtilisateurClientSage") {
        // The context is created in the constructor, so the FactoryContext property on instances
        // can cast it back.
        Context = new FactoryContext(this);
      }

      public override UbiBaseObject NewInstance(UbiMainManager mainManager) {
        return new AssociationUtilisateurClientSageObject(this, mainManager);
      }

      public sealed class FactoryContext : PaieOrchestraObject.Factory.FactoryContext {
        internal FactoryContext(AssociationUtilisateurClientSageModel model) : base(model) {
          FactoryContextConstructorUserCode();
        }

        public new AssociationUtilisateurClientSageModel Model {
          get { return (AssociationUtilisateurClientSageModel)base.Model; }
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
