/*
 * Runtime object for a job. Code and label go through the TravailModel property descriptors, and
 * the step list is a collection property of that model. A single step is found through the step
 * model's index rather than by scanning Etapes. The nested Factory creates instances.
 */
using System;
using AlteTra.Orchestra.Velnefen.Main;
using AlteTra.Orchestra.Model.Traitements;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Velnefen.Traitements {

  /// <summary>
  /// A job (ITravail) and its steps, stored by its model.
  /// </summary>
  [Serializable]
  public sealed class TravailObject : PaieOrchestraObject, ITravail {
    private TravailObject(TravailModel model, UbiMainManager mainManager) : base(model, mainManager) {
    }

    public string Code {
      get { return StringPropertyValue(Model.CodeProperty); }
      set { SetStringPropertyValue(Model.CodeProperty, value); }
    }

    public string Libelle {
      get { return StringPropertyValue(Model.LibelleProperty); }
      set { SetStringPropertyValue(Model.LibelleProperty, value); }
    }

    public UbiList<IEtape> Etapes {
      // The returned list is built from the collection property's lookup definition in
      // TravailModel; this getter only casts it.
      get { return (UbiList<IEtape>)CollectionPropertyValue(Model.EtapesProperty); }
    }

    /// <summary>
    /// The step of this job with the given id, through the steps' index on (job id, step id).
    /// </summary>
    public IEtape GetFromEtapes(Guid instanceId) {
      // This reads World.TraitementsModel.EtapeModel, so the processing manager model must have
      // set EtapeModel before this is called.
      UbiIndex index = World.TraitementsModel.EtapeModel.IdxTravailIndex;
      // The arguments follow the index's column order: first this job's InstanceId, then the
      // requested step id; the first match is returned.
      return (IEtape)index.GetFirstThat(MainManagerObject, InstanceId, instanceId);
    }

    private TravailModel Model {
      get { return (TravailModel)GetFactory(); }
    }

    [Serializable]
    public sealed class Factory : TravailModel {
      internal Factory(PaieOrchestraModel model) : base(model, typeof(TravailObject), "ITravail") {
        Context = new FactoryContext(this);
      }

      public override UbiBaseObject NewInstance(UbiMainManager mainManager) {
        return new TravailObject(this, mainManager);
      }

      public sealed class FactoryContext : PaieOrchestraObject.Factory.FactoryContext {
        internal FactoryContext(TravailModel model) : base(model) {
        }
      }
    }
  }
}
