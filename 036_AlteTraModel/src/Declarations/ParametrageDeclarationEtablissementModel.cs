/*
 * Defines the metadata model for an abstract persisted entity that records how a declaration picks
 * its establishment. It holds two boolean choices (principal establishment or employee's
 * establishment), an optional fixed establishment id with a live link to the matching
 * IEtablissement, and an optional declaring third-party id. The four-argument constructor
 * registers every property against this model, sets the table name, disables factory patching and
 * then runs an empty hook. The two-argument constructor forwards fixed names and marks the model
 * abstract. Collections built by this model are typed as UbiList of
 * IParametrageDeclarationEtablissement.
 */
#pragma warning disable 108, 109, 618
namespace AlteTra.Model.Declarations
{
    using System;
    using System.Resources;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Script;
    
    /// <summary>
    /// The abstract 'ParametrageDeclarationEtablissement' class.
    /// </summary>
    [System.Serializable()]
    public abstract class ParametrageDeclarationEtablissementModel : AlteTra.Model.Main.PaieTransactableModel
    {
        public readonly UbiProperty PrendreEtablissementPrincipalProperty;
        
        public readonly UbiProperty PrendreEtablissementSalarieProperty;
        
        /// <summary>
        /// Nullable Guid whose values are declared to reference IPaieTransactable.InstanceId;
        /// EtablissementFixeProperty is resolved from it.
        /// </summary>
        public readonly UbiProperty IdEtablissementFixeProperty;
        
        public readonly UbiProperty UI_PrendreEtablissementFixeProperty;
        
        public readonly UbiProperty IdTiersDeclarantProperty;
        
        public readonly UbiProperty UI_PrendreTiersDeclarantProperty;
        
        /// <summary>
        /// Live object looked up through IdEtablissementFixe.
        /// </summary>
        public readonly UbiProperty EtablissementFixeProperty;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ParametrageDeclarationEtablissementModel"/> class.
        /// </summary>
        /// <param name="world">The world.</param>
        /// <param name="type">The concrete type for the instances.</param>
        protected ParametrageDeclarationEtablissementModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type) : 
                this(world, type, "IParametrageDeclarationEtablissement", "ParametrageDeclarationEtablissement")
        {
            // This is set only after the chained constructor returns, so subclasses that call the
            // four-argument constructor directly are not marked abstract.
            this.IsAbstract = true;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ParametrageDeclarationEtablissementModel"/> class.
        /// </summary>
        /// <param name="world">The world.</param>
        /// <param name="type">The concrete type for the instances.</param>
		/// <param name="name">Name of the child class.</param>
	  	/// <param name="externalName">External name of the child class.</param>
        protected ParametrageDeclarationEtablissementModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name, string externalName) : 
                base(world, type, name, externalName)
        {
            this.PrendreEtablissementPrincipalProperty = new UbiProperty(this, "PrendreEtablissementPrincipal", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Serialized);
            this.PrendreEtablissementSalarieProperty = new UbiProperty(this, "PrendreEtablissementSalarie", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Serialized);
            // Unlike the boolean properties, the two Guid properties are created without the
            // Serialized flag.
            this.IdEtablissementFixeProperty = new UbiProperty(this, "IdEtablissementFixe", Valdera.Kernel.Core.UbiGuid.NullableDomain);
            // The UI_ booleans carry the Result flag in their flags and are also marked with
            // SetIsResult on the next line.
            this.UI_PrendreEtablissementFixeProperty = new UbiProperty(this, "UI_PrendreEtablissementFixe", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Serialized | Valdera.Kernel.Meta.UbiProperty.Flags.Result);
            this.UI_PrendreEtablissementFixeProperty.SetIsResult();
            this.IdTiersDeclarantProperty = new UbiProperty(this, "IdTiersDeclarant", Valdera.Kernel.Core.UbiGuid.NullableDomain);
            this.UI_PrendreTiersDeclarantProperty = new UbiProperty(this, "UI_PrendreTiersDeclarant", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Serialized | Valdera.Kernel.Meta.UbiProperty.Flags.Result);
            this.UI_PrendreTiersDeclarantProperty.SetIsResult();
            // The domain is named by string through a thunk. The value comes from evaluating the
            // primary-key index of IEtablissement on IdEtablissementFixe, so a null id gives no
            // object to find.
            this.EtablissementFixeProperty = new UbiProperty(this, "EtablissementFixe", new UbiDomainThunk("AlteTra.Model.Dossier.IEtablissement"), "IEtablissement.IdxPrimaryKey(IdEtablissementFixe)", Valdera.Kernel.Meta.UbiProperty.Flags.LiveObject);
            // This declares that IdEtablissementFixe points at the InstanceId property of
            // IPaieTransactable.
            this.IdEtablissementFixeProperty.PropertyReferences = new UbiPropertyThunk[] {
                    new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
            this.TableName = "ParametrageDeclarationEtablissement";
            this.CanHaveFactoryPatcher = false;
            // This hook is empty and runs last, after all properties and the table settings exist.
            this.ConstructorUserCode();
        }
        
        public Valdera.Kernel.Collections.UbiList<IParametrageDeclarationEtablissement> NewCollection()
        {
            // The cast throws InvalidCastException if the base method returns a collection that is
            // not this UbiList type.
            return ((Valdera.Kernel.Collections.UbiList<IParametrageDeclarationEtablissement>)(base.NewCollection()));
        }
        
        /// <summary>
        /// All arguments are passed unchanged to a list typed on the interface, which ties the
        /// element type to IParametrageDeclarationEtablissement.
        /// </summary>
        public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new Valdera.Kernel.Collections.UbiList<IParametrageDeclarationEtablissement>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        /// <summary>
        /// Gets the default factory key.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            // The registration key is the full interface name, not the table name set in the
            // constructor.
            return "AlteTra.Model.Declarations.IParametrageDeclarationEtablissement";
        }
        
        /// <summary>
        /// Gets the application resource manager.
        /// </summary>
        public override System.Resources.ResourceManager GetResourceManager()
        {
            // Localized strings for this model are read from the Declarations resource set.
            return DeclarationsBaseStrings.ResourceManager;
        }
        
        /// <summary>
        /// Constructors the user code.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
    }
}
