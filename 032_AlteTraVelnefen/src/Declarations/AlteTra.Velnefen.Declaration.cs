/*
 * Defines a serializable archive record whose values live in property slots described by a model,
 * not in fields of its own. Each public property reads or writes its slot through the base class's
 * typed accessors (string, bytes, date), keyed by a property descriptor taken from the model. The
 * nested Factory is itself that model. It registers the object type and the name
 * "IDeclarationArchive" with its base, creates its context, and builds instances by passing itself
 * in as the model. This is why Model can recover it later by casting GetFactory().
 */
#pragma warning disable 612, 618
#pragma warning disable 0618
#pragma warning disable 0219
#pragma warning disable 1591

namespace AlteTra.Velnefen.Declarations
{	
  [System.Serializable]
  public sealed class DeclarationArchiveObject : AlteTra.Velnefen.Main.PaieObject, AlteTra.Model.Declarations.IDeclarationArchive
  {
    #region Constructor

    /// <summary>
    /// Private, so instances come only from Factory.NewInstance, which supplies the factory as the
    /// model.
    /// </summary>
    private DeclarationArchiveObject(AlteTra.Model.Declarations.DeclarationArchiveModel model, Valdera.Kernel.Meta.UbiMainManager mainManager)
      : base(model, mainManager)
    {
      // Runs after the base constructor has stored the model and manager, so the hook already sees
      // an initialized base object.
      ConstructorUserCode();
    }
    #endregion

    #region Business rule implementation

    public string Description
    {
      get
      {
        return this.StringPropertyValue(this.Model.DescriptionProperty);
      }
      set
      {
        this.SetStringPropertyValue(this.Model.DescriptionProperty, value);
      }
    }

    /// <summary>
    /// Stored and returned through the base's byte-array accessor under FluxDeclarationProperty.
    /// </summary>
    public byte[] FluxDeclaration
    {
      get
      {
        return this.BytesPropertyValue(this.Model.FluxDeclarationProperty);
      }
      set
      {
        this.SetBytesPropertyValue(this.Model.FluxDeclarationProperty, value);
      }
    }

    /// <summary>
    /// The three date properties share one pattern and differ only in the model descriptor they
    /// use.
    /// </summary>
    public Valdera.Kernel.DateTime.UbiDate DateArchivage
    {
      get
      {
        return this.DatePropertyValue(this.Model.DateArchivageProperty);
      }
      set
      {
        this.SetDatePropertyValue(this.Model.DateArchivageProperty, value);
      }
    }

    public Valdera.Kernel.DateTime.UbiDate DateDeclaration
    {
      get
      {
        return this.DatePropertyValue(this.Model.DateDeclarationProperty);
      }
      set
      {
        this.SetDatePropertyValue(this.Model.DateDeclarationProperty, value);
      }
    }

    public Valdera.Kernel.DateTime.UbiDate DateEnvoi
    {
      get
      {
        return this.DatePropertyValue(this.Model.DateEnvoiProperty);
      }
      set
      {
        this.SetDatePropertyValue(this.Model.DateEnvoiProperty, value);
      }
    }

    public string DesignationObjetPaie
    {
      get
      {
        return this.StringPropertyValue(this.Model.DesignationObjetPaieProperty);
      }
      set
      {
        this.SetStringPropertyValue(this.Model.DesignationObjetPaieProperty, value);
      }
    }

    public string InfosDeclaration
    {
      get
      {
        return this.StringPropertyValue(this.Model.InfosDeclarationProperty);
      }
      set
      {
        this.SetStringPropertyValue(this.Model.InfosDeclarationProperty, value);
      }
    }

    /// <summary>
    /// The cast succeeds because NewInstance passed the Factory, a DeclarationArchiveModel
    /// subclass, as the model. A factory of any other type would make this cast throw
    /// InvalidCastException.
    /// </summary>
    private AlteTra.Model.Declarations.DeclarationArchiveModel Model
    {
      get
      {
        return (AlteTra.Model.Declarations.DeclarationArchiveModel)this.GetFactory();
      }
    }

    /// <summary>
    /// Casting succeeds because the Factory constructor always assigns a Factory.FactoryContext to
    /// Context.
    /// </summary>
    private Factory.FactoryContext FactoryContext
    {
      get
      {
        return (Factory.FactoryContext)this.GetFactory().Context;
      }
    }

    private void ConstructorUserCode()
    {
    }
    #endregion // Business rule implementation
        
    [System.Serializable]
    public sealed class Factory : AlteTra.Model.Declarations.DeclarationArchiveModel
    {
      internal Factory(AlteTra.Model.Main.PaieModel model)
        : base(model, typeof(DeclarationArchiveObject), "IDeclarationArchive")
      {
        // Set after the base constructor so the context wraps a fully registered model.
        this.Context = new Factory.FactoryContext(this);
      }

      public sealed class FactoryContext : Velnefen.Main.PaieObject.Factory.FactoryContext 
      {
        internal FactoryContext(AlteTra.Model.Declarations.DeclarationArchiveModel model)
          : base(model)
        {
          FactoryContextConstructorUserCode();
        }

        /// <summary>
        /// Hides the base Model with a typed version, so callers need no cast.
        /// </summary>
        public new AlteTra.Model.Declarations.DeclarationArchiveModel Model
        {
          get
          {
            return (AlteTra.Model.Declarations.DeclarationArchiveModel)base.Model;
          }
        }

        private void FactoryContextConstructorUserCode()
        {
        }
      }
      /// <summary>
      /// The base type's declaring class calls this hook to create objects bound to this factory.
      /// </summary>
      public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
      {
        return new DeclarationArchiveObject(this, mainManager);
      }

    }
    #region Operation implementations

  #endregion // Operation implementations
  }
  #pragma warning restore 1591
  #pragma warning restore 0219
  #pragma warning restore 0618
  #pragma warning restore 612
} // End namespace AlteTra.Velnefen.Declarations
