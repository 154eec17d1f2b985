/*
 * Exposes one declared fee record as a business object, with two Guid keys, a DeclareEnum flag and
 * two read-only links to the related fee and declaration objects. The object stores no values of
 * its own. Each property reads or writes through a property descriptor on its model. The nested
 * Factory derives from that model, registers this type under the interface name
 * "IDADSUHonoraireDeclare" and is the only code that can create instances, because the constructor
 * is private. NewInstance passes the factory itself as the model, so GetFactory() later gives back
 * that same factory, and the Model and FactoryContext casts depend on this.
 */
using System;

using Valdera.Kernel.Meta;

using AlteTra.Model.DeclarationDADSU;


namespace AlteTra.Velnefen.DeclarationDADSU
{

  /// <summary>Objet métier DADSUHonoraireDeclare.</summary>
  [Serializable]
  public sealed class DADSUHonoraireDeclareObject : AlteTra.Velnefen.Main.PaieObject, AlteTra.Model.DeclarationDADSU.IDADSUHonoraireDeclare
  {

    // ------------
    // Constructors:
    // ------------

    // ---------------------------------------------------------------------------

    private DADSUHonoraireDeclareObject(DADSUHonoraireDeclareModel model, UbiMainManager mainManager) : base(model, mainManager)
    {
      // Empty hook that runs after the base constructor, so any code added here sees the model and
      // manager already set.
      this.ConstructorUserCode();
    }

    // ------------------
    // Public properties:
    // ------------------

    // ---------------------------------------------------------------------------

    public System.Guid IdDADSU
    {
      get
      {
        // The value lives behind the model's IdDADSUProperty descriptor, so the object has no
        // field to keep in step.
        return this.GuidPropertyValue(this.Model.IdDADSUProperty);
      }
      set
      {
        this.SetGuidPropertyValue(this.Model.IdDADSUProperty, value); 
      }
    }
    // ---------------------------------------------------------------------------

    public System.Guid IdHonoraireDADSU
    {
      get
      {
        return this.GuidPropertyValue(this.Model.IdHonoraireDADSUProperty);
      }
      set
      {
        this.SetGuidPropertyValue(this.Model.IdHonoraireDADSUProperty, value); 
      }
    }
    // ---------------------------------------------------------------------------

    public DeclareEnum Declare
    {
      get
      {
        // The base getter returns an untyped value, which is cast to DeclareEnum; the setter
        // passes the enum through unchanged.
        return ((DeclareEnum)this.EnumPropertyValue(this.Model.DeclareProperty));
      }
      set
      {
        this.SetEnumPropertyValue(this.Model.DeclareProperty, value);
      }
    }
    // ---------------------------------------------------------------------------

    public IHonoraireDADSU HonoraireDADSU
    {
      get
      {
        // There is no setter, so the linked fee object can only be read here; it is resolved
        // through the model's HonoraireDADSUProperty.
        return ((IHonoraireDADSU)this.GetPropertyValue(this.Model.HonoraireDADSUProperty));
      }
    }
    // ---------------------------------------------------------------------------

    public IDADSU DADSU
    {
      get
      {
        return ((IDADSU)this.GetPropertyValue(this.Model.DADSUProperty));
      }
    }
    // ---------------------------------------------------------------------------

    // ---------------------
    // Private properties:
    // ---------------------

    private DADSUHonoraireDeclareModel Model
    {
      get
      {
        // The factory behind every instance is a Factory, which derives from
        // DADSUHonoraireDeclareModel, so this cast holds for objects built by NewInstance.
        return ((DADSUHonoraireDeclareModel)(this.GetFactory()));
      }
    }

    // ---------------------------------------------------------------------------

    private DADSUHonoraireDeclareObject.Factory.FactoryContext FactoryContext
    {
      get
      {
        // The Factory constructor stores a nested FactoryContext in Context, which is why this
        // cast matches.
        return ((DADSUHonoraireDeclareObject.Factory.FactoryContext)(this.GetFactory().Context));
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
    public sealed class Factory : DADSUHonoraireDeclareModel, IUbiExtendedIndirectionFactory
    {
      internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DADSUHonoraireDeclareObject), "IDADSUHonoraireDeclare")
      {
        // The context is built only after the base model constructor has run, and it receives this
        // factory as its model.
        this.Context = new DADSUHonoraireDeclareObject.Factory.FactoryContext(this);
      }

      public override UbiBaseObject NewInstance(UbiMainManager mainManager)
      {
        // Because the object constructor is private, this is the only way to create an instance.
        return new DADSUHonoraireDeclareObject(this, mainManager);
      }

      public sealed class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
      {
        internal FactoryContext(DADSUHonoraireDeclareModel model) : base(model)
        {
          this.FactoryContextConstructorUserCode();
        }

        public DADSUHonoraireDeclareModel Model
        {
          get
          {
            // The context was built with a DADSUHonoraireDeclareModel, so narrowing the base Model
            // back to that type holds.
            return ((DADSUHonoraireDeclareModel)(base.Model));
          }
        }

        private void FactoryContextConstructorUserCode()
        {
        }
      }
    }
  }
}
