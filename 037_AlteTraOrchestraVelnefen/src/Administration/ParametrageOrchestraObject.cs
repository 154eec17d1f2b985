/*
 * Holds setting values: home-page alert texts, flags for EDI flows, DSN activation, nomenclature
 * updates and archiving, an interval for web service calls, and a reference company. Each setting
 * is a read-write value in the property store keyed by ParametrageOrchestraModel descriptors. Only
 * the reference company's code is computed, by ParametrageOrchestraHelperObject. The nested
 * Factory serves as the model for every instance and is the only way to create one.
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
  public sealed class ParametrageOrchestraObject : PaieOrchestraObject, IParametrageOrchestra {
    #region Constructeur / Destructeur

    /// <summary>
    /// Private, so instances are created only by Factory.NewInstance with that factory as the
    /// model.
    /// </summary>
    private ParametrageOrchestraObject(ParametrageOrchestraModel model, UbiMainManager mainManager) : base(model, mainManager) {
      ConstructorUserCode();
    }

    #endregion

    #region Membres de AlteTra.Orchestra.Model.Administration.IParametrageOrchestra

    public string CodeBaseSocieteReference {
      // Read-only and computed by the helper; set the reference company through
      // IdBaseSocieteReference or BaseSocieteReference.
      get { return Helper.CodeBaseSocieteReference; }
    }

    public Guid? IdBaseSocieteReference {
      // Nullable, so the reference company may be absent.
      get { return NullableGuidPropertyValue(Model.IdBaseSocieteReferenceProperty); }
      set { SetGuidPropertyValue(Model.IdBaseSocieteReferenceProperty, value); }
    }

    public String FileExtPJDemandeRappelHL {
      get { return StringPropertyValue(Model.FileExtPJDemandeRappelHLProperty); }
      set { SetStringPropertyValue(Model.FileExtPJDemandeRappelHLProperty, value); }
    }

    public String AlerteHomePage {
      get { return StringPropertyValue(Model.AlerteHomePageProperty); }
      set { SetStringPropertyValue(Model.AlerteHomePageProperty, value); }
    }

    public bool DesactivationFluxEDI {
      get { return BooleanPropertyValue(Model.DesactivationFluxEDIProperty); }
      set { SetBooleanPropertyValue(Model.DesactivationFluxEDIProperty, value); }
    }

    public String AlerteAssistanceHomePage {
      get { return StringPropertyValue(Model.AlerteAssistanceHomePageProperty); }
      set { SetStringPropertyValue(Model.AlerteAssistanceHomePageProperty, value); }
    }

    public bool ProposerActivationDSN {
      get { return BooleanPropertyValue(Model.ProposerActivationDSNProperty); }
      set { SetBooleanPropertyValue(Model.ProposerActivationDSNProperty, value); }
    }

    public int IntervalleAppelWebServiceEdi {
      get { return IntPropertyValue(Model.IntervalleAppelWebServiceEdiProperty); }
      // Stored as a plain int; no range check is applied here, so zero or negative values are kept
      // as given.
      set { SetIntPropertyValue(Model.IntervalleAppelWebServiceEdiProperty, value); }
    }

    public bool MajAutoNomenclatures {
      get { return BooleanPropertyValue(Model.MajAutoNomenclaturesProperty); }
      set { SetBooleanPropertyValue(Model.MajAutoNomenclaturesProperty, value); }
    }

    public bool AutoriserArchivage {
      get { return BooleanPropertyValue(Model.AutoriserArchivageProperty); }
      set { SetBooleanPropertyValue(Model.AutoriserArchivageProperty, value); }
    }

    public IBaseSociete BaseSocieteReference {
      // The object and IdBaseSocieteReference have separate setters on the store; this object does
      // not copy one into the other.
      get { return (IBaseSociete)GetPropertyValue(Model.BaseSocieteReferenceProperty); }
      set { SetPropertyValue(Model.BaseSocieteReferenceProperty, value); }
    }

    private ParametrageOrchestraModel Model {
      // The cast holds because the creating Factory derives from ParametrageOrchestraModel.
      get { return (ParametrageOrchestraModel)GetFactory(); }
    }

    private new Factory.FactoryContext FactoryContext {
      get { return (Factory.FactoryContext)GetFactory().Context; }
    }

    public new ParametrageOrchestraHelperObject Helper {
      get { return GetHelper<ParametrageOrchestraHelperObject>(); }
    }

    protected override PaieOrchestraHelperObject CreateHelper() {
      // Must build the same type that Helper requests from GetHelper.
      return new ParametrageOrchestraHelperObject(this);
    }

    #endregion

    #region Factory

    [Serializable]
    public sealed class Factory : ParametrageOrchestraModel {
      internal Factory(PaieOrchestraModel model)
        : base(model, typeof(ParametrageOrchestraObject), "IParametrageOrchestra") {
        // Creates the context once per factory; the instance's FactoryContext property casts it
        // back.
        Context = new FactoryContext(this);
      }

      public override UbiBaseObject NewInstance(UbiMainManager mainManager) {
        // Passes the factory in as the model, which the Model property relies on.
        return new ParametrageOrchestraObject(this, mainManager);
      }

      public sealed class FactoryContext : PaieOrchestraObject.Factory.FactoryContext {
        internal FactoryContext(ParametrageOrchestraModel model) : base(model) {
          FactoryContextConstructorUserCode();
        }

        public new ParametrageOrchestraModel Model {
          get { return (ParametrageOrchestraModel)base.Model; }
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
