/*
 * Runtime object for an action of a processing. Every property reads or writes its value through a
 * property descriptor of the ActionModel that created the object. The nested Factory is that
 * model: it creates instances through NewInstance and sets up its own FactoryContext.
 */
using System;
using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Orchestra.Model.Traitements;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Traitements {

  /// <summary>
  /// An action (IAction) of a processing, stored by its model; its processing is reached by IdTraitement.
  /// </summary>
  [Serializable]
  public sealed class ActionObject : PaieOrchestraObject, IAction {
    /// <summary>
    /// The constructor is private, so only Factory.NewInstance builds instances, always passing
    /// itself as the model.
    /// </summary>
    private ActionObject(ActionModel model, UbiMainManager mainManager) : base(model, mainManager) {
    }

    public string Code {
      get { return StringPropertyValue(Model.CodeProperty); }
      set { SetStringPropertyValue(Model.CodeProperty, value); }
    }

    public string Libelle {
      get { return StringPropertyValue(Model.LibelleProperty); }
      set { SetStringPropertyValue(Model.LibelleProperty, value); }
    }

    public string CodeTraitement {
      // This is derived rather than stored: it reads Code from the linked processing and gives
      // null when Traitement is null.
      get { return Traitement?.Code; }
    }

    public Guid? IdTraitement {
      get { return NullableGuidPropertyValue(Model.IdTraitementProperty); }
      set { SetGuidPropertyValue(Model.IdTraitementProperty, value); }
    }

    public ITraitement Traitement {
      get { return (ITraitement)GetPropertyValue(Model.TraitementProperty); }
      set { SetPropertyValue(Model.TraitementProperty, value); }
    }

    private ActionModel Model {
      // The cast always holds, because the only factory that builds this class is Factory, which
      // is an ActionModel.
      get { return (ActionModel)GetFactory(); }
    }

    [Serializable]
    public sealed class Factory : ActionModel {
      internal Factory(PaieOrchestraModel model) : base(model, typeof(ActionObject), "IAction") {
        Context = new FactoryContext(this);
      }

      public override UbiBaseObject NewInstance(UbiMainManager mainManager) {
        return new ActionObject(this, mainManager);
      }

      public sealed class FactoryContext : PaieOrchestraObject.Factory.FactoryContext {
        internal FactoryContext(ActionModel model) : base(model) {
        }
      }
    }
  }
}
