/*
 * Exposes a DADSU submission identifier as a business object, holding an identifier string and a
 * creation timestamp. Both are read and written through property descriptors on the model, and the
 * object stores no values of its own. The nested Factory derives from IdentifiantEnvoiDADSUModel
 * and registers this type under the interface name "IIdentifiantEnvoiDADSU". Because the
 * constructor is private, Factory.NewInstance is the only way to create an instance. NewInstance
 * passes the factory itself as the model. Because of this, the private Model property can cast
 * GetFactory() back to the model type, and FactoryContext can cast the context the factory built.
 */
using System;

using Valdera.Kernel.Meta;

using AlteTra.Model.DeclarationDADSU;


namespace AlteTra.Velnefen.DeclarationDADSU
{

  /// <summary>Objet métier IdentifiantEnvoiDADSU.</summary>
  [Serializable]
  public sealed class IdentifiantEnvoiDADSUObject : AlteTra.Velnefen.Main.PaieObject, AlteTra.Model.DeclarationDADSU.IIdentifiantEnvoiDADSU
  {

    // ------------
    // Constructors:
    // ------------

    // ---------------------------------------------------------------------------

    private IdentifiantEnvoiDADSUObject(IdentifiantEnvoiDADSUModel model, UbiMainManager mainManager) : base(model, mainManager)
    {
      // Empty hook that runs after the base constructor has set the model and manager.
      this.ConstructorUserCode();
    }

    // ------------------
    // Public properties:
    // ------------------

    // ---------------------------------------------------------------------------

    public string Identifiant
    {
      get
      {
        // Read through the model's IdentifiantProperty descriptor; the object keeps no copy of the
        // string.
        return this.StringPropertyValue(this.Model.IdentifiantProperty);
      }
      set
      {
        this.SetStringPropertyValue(this.Model.IdentifiantProperty, value);
      }
    }
    // ---------------------------------------------------------------------------

    public Valdera.Kernel.DateTime.UbiTimestamp CreationStamp
    {
      get
      {
        // The timestamp is stored through the model's CreationStampProperty, like the other
        // values, and nothing here fills it in automatically.
        return this.TimestampPropertyValue(this.Model.CreationStampProperty);
      }
      set
      {
        this.SetTimestampPropertyValue(this.Model.CreationStampProperty, value); 
      }
    }
    // ---------------------------------------------------------------------------

    // ---------------------
    // Private properties:
    // ---------------------

    private IdentifiantEnvoiDADSUModel Model
    {
      get
      {
        // Every instance comes from Factory.NewInstance, which passes the factory, a subclass of
        // this model, so the cast matches.
        return ((IdentifiantEnvoiDADSUModel)(this.GetFactory()));
      }
    }

    // ---------------------------------------------------------------------------

    private IdentifiantEnvoiDADSUObject.Factory.FactoryContext FactoryContext
    {
      get
      {
        // Context is assigned in the Factory constructor to the nested FactoryContext type, so
        // this cast holds.
        return ((IdentifiantEnvoiDADSUObject.Factory.FactoryContext)(this.GetFactory().Context));
      }
    }

    // ---------------------------------------------------------------------------

    private void ConstructorUserCode()
    {
    }

    // ---------------------------------------------------------------------------

    
    // ---------------------------------------------------------------------------
    // FACTORY
    // ---------------------------------------------------------------------------

    [Serializable]
    public sealed class Factory : IdentifiantEnvoiDADSUModel
    {
      /// <summary>
      /// The type and interface name passed here are what the base model uses to identify the
      /// objects this factory creates.
      /// </summary>
      internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(IdentifiantEnvoiDADSUObject), "IIdentifiantEnvoiDADSU")
      {
        // The context is created after the base constructor and receives this factory as its
        // model.
        this.Context = new IdentifiantEnvoiDADSUObject.Factory.FactoryContext(this);
      }

      public override UbiBaseObject NewInstance(UbiMainManager mainManager)
      {
        // Passing this makes the factory the object's model, which the Model property above relies
        // on.
        return new IdentifiantEnvoiDADSUObject(this, mainManager);
      }

      public sealed class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
      {
        internal FactoryContext(IdentifiantEnvoiDADSUModel model) : base(model)
        {
          this.FactoryContextConstructorUserCode();
        }

        public IdentifiantEnvoiDADSUModel Model
        {
          get
          {
            // The context was constructed with an IdentifiantEnvoiDADSUModel, so narrowing
            // base.Model back to that type is safe to do here.
            return ((IdentifiantEnvoiDADSUModel)(base.Model));
          }
        }

        private void FactoryContextConstructorUserCode()
        {
        }
      }
    }
  }
}
