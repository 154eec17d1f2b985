/*
 * Runtime object for a processing. Its code, label and parameter text are read and written through
 * the TraitementModel property descriptors of the factory that built it. The nested Factory
 * creates instances and owns a FactoryContext.
 */
using System;
using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Orchestra.Model.Traitements;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Traitements {

  /// <summary>
  /// A processing (ITraitement): code, label and its parameters, stored by its model.
  /// </summary>
  [Serializable]
  public sealed class TraitementObject : PaieOrchestraObject, ITraitement {
    /// <summary>
    /// The constructor is private and only Factory.NewInstance calls it, so the model is always a
    /// TraitementModel.
    /// </summary>
    private TraitementObject(TraitementModel model, UbiMainManager mainManager) : base(model, mainManager) {
    }

    public string Code {
      get { return StringPropertyValue(Model.CodeProperty); }
      set { SetStringPropertyValue(Model.CodeProperty, value); }
    }

    public string Libelle {
      get { return StringPropertyValue(Model.LibelleProperty); }
      set { SetStringPropertyValue(Model.LibelleProperty, value); }
    }

    public string Parametres {
      // The parameters are kept as a single string property, so this class does no parsing.
      get { return StringPropertyValue(Model.ParametresProperty); }
      set { SetStringPropertyValue(Model.ParametresProperty, value); }
    }

    private TraitementModel Model {
      // The cast holds for the same reason: the object's factory is always the nested Factory.
      get { return (TraitementModel)GetFactory(); }
    }

    [Serializable]
    public sealed class Factory : TraitementModel {
      internal Factory(PaieOrchestraModel model) : base(model, typeof(TraitementObject), "ITraitement") {
        Context = new FactoryContext(this);
      }

      public override UbiBaseObject NewInstance(UbiMainManager mainManager) {
        return new TraitementObject(this, mainManager);
      }

      public sealed class FactoryContext : PaieOrchestraObject.Factory.FactoryContext {
        internal FactoryContext(TraitementModel model) : base(model) {
        }
      }
    }
  }
}
