/*
 * Represents one record that links a ClientPaie to a message. The two Guid ids are read and
 * written in the base class property store through AssociationClientPaieMessageModel descriptors,
 * and the linked IClientPaie and IMessage are resolved from that store. The two codes are computed
 * by AssociationClientPaieMessageHelperObject. The nested Factory is also the model, so every cast
 * to the model or its context depends on the instance having been created by that factory.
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
  public sealed class AssociationClientPaieMessageObject : PaieOrchestraObject, IAssociationClientPaieMessage {
    #region Constructeur / Destructeur

    /// <summary>
    /// Private, so Factory.NewInstance is the only way to create an instance, and it passes the
    /// factory as the model.
    /// </summary>
    private AssociationClientPaieMessageObject(AssociationClientPaieMessageModel model, UbiMainManager mainManager) : base(model, mainManager) {
      ConstructorUserCode();
    }

    #endregion

    #region Membres de AlteTra.Orchestra.Model.Administration.IAssociationClientPaieMessage

    /// <summary>
    /// Read-only and computed by the helper on each read; it is not held in the property store.
    /// </summary>
    public String CodeClientPaie {
      get { return Helper.CodeClientPaie; }
    }

    public Int64 CodeMessage {
      get { return Helper.CodeMessage; }
    }

    public Guid IdClientPaie {
      get { return GuidPropertyValue(Model.IdClientPaieProperty); }
      set { SetGuidPropertyValue(Model.IdClientPaieProperty, value); }
    }

    public Guid IdMessage {
      get { return GuidPropertyValue(Model.IdMessageProperty); }
      set { SetGuidPropertyValue(Model.IdMessageProperty, value); }
    }

    public IClientPaie ClientPaie {
      get { return (IClientPaie)GetPropertyValue(Model.ClientPaieProperty); }
    }

    public IMessage Message {
      get { return (IMessage)GetPropertyValue(Model.MessageProperty); }
    }

    /// <summary>
    /// The cast holds because the creating Factory derives from AssociationClientPaieMessageModel.
    /// </summary>
    private AssociationClientPaieMessageModel Model {
      get { return (AssociationClientPaieMessageModel)GetFactory(); }
    }

    private new Factory.FactoryContext FactoryContext {
      get { return (Factory.FactoryContext)GetFactory().Context; }
    }

    public new AssociationClientPaieMessageHelperObject Helper {
      get { return GetHelper<AssociationClientPaieMessageHelperObject>(); }
    }

    /// <summary>
    /// Must build the same type that Helper passes to GetHelper, because the computed codes are
    /// read through it.
    /// </summary>
    protected override PaieOrchestraHelperObject CreateHelper() {
      return new AssociationClientPaieMessageHelperObject(this);
    }

    #endregion

    #region Factory

    [Serializable]
    public sealed class Factory : AssociationClientPaieMessageModel {
      internal Factory(PaieOrchestraModel model)
        : base(model, typeof(AssociationClientPaieMessageObject), "IAssociationClientPaieMessage") {
        // The factory creates its own context here, which the instance-side FactoryContext
        // property later casts back from GetFactory().Context.
        Context = new FactoryContext(this);
      }

      public override UbiBaseObject NewInstance(UbiMainManager mainManager) {
        return new AssociationClientPaieMessageObject(this, mainManager);
      }

      public sealed class FactoryContext : PaieOrchestraObject.Factory.FactoryContext {
        internal FactoryContext(AssociationClientPaieMessageModel model) : base(model) {
          FactoryContextConstructorUserCode();
        }

        public new AssociationClientPaieMessageModel Model {
          get { return (AssociationClientPaieMessageModel)base.Model; }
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
