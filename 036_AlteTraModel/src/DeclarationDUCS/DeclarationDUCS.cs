/*
 * Declares seven abstract metadata models for DUCS declaration entities, built from Valdera kernel
 * UbiProperty and UbiIndex objects. Each constructor first passes its factory name to the base
 * constructor. It then creates its property descriptors and declares secondary keys, indexes and
 * references over them. Next it sets TableName and CanHaveFactoryPatcher, and calls
 * ConstructorUserCode last. The models are linked by string expressions rather than type
 * references: GroupeOrganismesDUCSModel reaches its bank row through the IdxGroupeOrganismesDUCS
 * index declared in GroupeOrganismesDUCSBanqueModel, which points back through IdxPrimaryKey. Each
 * class also provides a typed NewCollection pair, a registration key string and the shared
 * DeclarationDUCSBaseStrings resource manager.
 */
namespace AlteTra.Model.DeclarationDUCS
{
    using AlteTra.Model;
    using AlteTra.Model.Declarations;
    using AlteTra.Model.Main;
    using AlteTra.Model.Outils;
    using System;
    using System.Resources;
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Domains;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;
    
    /// <summary>
    /// Model pour la factory EtablissementDUCS
    /// </summary>
    [Serializable()]
    public abstract class EtablissementDUCSModel : PaieTransactableModel
    {
        
        
        #region Propriétés fixes
        /// <summary>
        /// Guid of the linked IEtablissementDeclarations row; EtablissementDeclarationsProperty
        /// resolves through it, and the only secondary key of this model is built on it.
        /// </summary>
        public readonly global::Valdera.Kernel.Meta.UbiProperty IdEtablissementDeclarationsProperty;
        public readonly global::Valdera.Kernel.Meta.UbiProperty ExcluVLUProperty;
        public readonly global::Valdera.Kernel.Meta.UbiProperty EstDeclarantVLUProperty;
        public readonly global::Valdera.Kernel.Meta.UbiProperty NonDeclareProperty;
        public readonly global::Valdera.Kernel.Meta.UbiProperty EtablissementDeclarationsProperty;
        #endregion
        
        /// <summary>
        /// Constructeur du modèle de factory
        /// </summary>
        /// <param name="world">Monde de la factory</param>
        /// <param name="type">Type de la factory</param>
        /// <param name="name">Nom de la factory</param>
        protected EtablissementDUCSModel(UbiBaseWorld world, System.Type type, string name) : 
                base(world, type, name, "EtablissementDUCS")
        {
            // Every descriptor is created with this model as owner before anything uses it. The
            // fields are readonly, so they can only be assigned in a constructor. The key and
            // reference setup below would receive null entries if it ran before these assignments.
            IdEtablissementDeclarationsProperty = new UbiProperty(this, "IdEtablissementDeclarations", global::Valdera.Kernel.Core.UbiGuid.DefaultDomain, global::Valdera.Kernel.Meta.UbiProperty.Flags.MultiRelationOrder);
            ExcluVLUProperty = new UbiProperty(this, "ExcluVLU", global::Valdera.Kernel.Core.UbiBoolean.DefaultDomain, global::Valdera.Kernel.Meta.UbiProperty.Flags.MultiRelationOrder);
            EstDeclarantVLUProperty = new UbiProperty(this, "EstDeclarantVLU", global::Valdera.Kernel.Core.UbiBoolean.DefaultDomain, global::Valdera.Kernel.Meta.UbiProperty.Flags.MultiRelationOrder);
            NonDeclareProperty = new UbiProperty(this, "NonDeclare", global::Valdera.Kernel.Core.UbiBoolean.DefaultDomain, global::Valdera.Kernel.Meta.UbiProperty.Flags.MultiRelationOrder);
            // The expression string feeds IdEtablissementDeclarations into the IdxPrimaryKey
            // lookup of IEtablissementDeclarations. The target type is named by string through
            // UbiDomainThunk, and this property carries Unwritable instead of MultiRelationOrder.
            EtablissementDeclarationsProperty = new UbiProperty(this, "EtablissementDeclarations", new UbiDomainThunk("AlteTra.Model.Declarations.IEtablissementDeclarations"), "IEtablissementDeclarations.IdxPrimaryKey(IdEtablissementDeclarations)", UbiProperty.Flags.Unwritable);
            // Secondary key made of IdEtablissementDeclarations alone; every MakeSecondaryKey call
            // in this file passes true as its second argument.
            MakeSecondaryKey(new UbiProperty[] {
                        IdEtablissementDeclarationsProperty}, true);
            // Declares that IdEtablissementDeclarations refers to InstanceId of IPaieTransactable,
            // both named by string and resolved through WorldObject. Every Id property given
            // PropertyReferences in this file points to that same IPaieTransactable.InstanceId.
            IdEtablissementDeclarationsProperty.PropertyReferences = new global::Valdera.Kernel.Meta.UbiPropertyThunk[] {
                    new global::Valdera.Kernel.Meta.UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
            // TableName repeats the factory name given to the base constructor; this holds for all
            // seven models in this file.
            this.TableName = "EtablissementDUCS";
            this.CanHaveFactoryPatcher = false;
            // Runs last so the hook sees every field above already assigned; in this class it does
            // nothing.
            this.ConstructorUserCode();
        }
        
        #region Methods
        /// <summary>
        /// Creates and returns a new collection of IEtablissementDUCS.
        /// </summary>
        public new global::Valdera.Kernel.Collections.UbiList<IEtablissementDUCS> NewCollection()
        {
            // Hides the inherited parameterless NewCollection to return a typed list. The cast
            // throws InvalidCastException if the base yields anything other than
            // UbiList<IEtablissementDUCS>, which is the type the five-argument override below
            // builds, so both must keep the same element type. The three models deriving directly
            // from PaieTransactableModel call base here; the other four go through a UbiDomain
            // cast.
            return ((global::Valdera.Kernel.Collections.UbiList<IEtablissementDUCS>)(base.NewCollection()));
        }
        
        /// <summary>
        /// Creates and returns a new collection of IEtablissementDUCS.
        /// </summary>
        public override global::Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Passes every argument through unchanged, with this model as the list's domain; no
            // argument is checked here.
            return new global::Valdera.Kernel.Collections.UbiList<IEtablissementDUCS>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        /// <summary>
        /// Returns the fully qualified interface name as a literal. Renaming or moving
        /// IEtablissementDUCS means editing this string, since the compiler does not check it.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationDUCS.IEtablissementDUCS";
        }
        
        /// <summary>
        /// All seven models in this file return the same DeclarationDUCSBaseStrings resource
        /// manager.
        /// </summary>
        public override ResourceManager GetResourceManager()
        {
            return AlteTra.Model.DeclarationDUCS.DeclarationDUCSBaseStrings.ResourceManager;
        }
        #endregion
        
        #region UserCode
        private void ConstructorUserCode()
        {
        }
        #endregion

    }
    
    /// <summary>
    /// Model pour la factory ParametrageDUCSRedacteur
    /// </summary>
    [Serializable()]
    public abstract class ParametrageDUCSRedacteurModel : global::AlteTra.Model.Declarations.ParametrageDeclarationEtablissementModel
    {
        
        
        /// <summary>
        /// Constructeur du modèle de factory
        /// </summary>
        /// <param name="world">Monde de la factory</param>
        /// <param name="type">Type de la factory</param>
        /// <param name="name">Nom de la factory</param>
        protected ParametrageDUCSRedacteurModel(UbiBaseWorld world, System.Type type, string name) : 
                base(world, type, name, "ParametrageDUCSRedacteur")
        {
            // Declares no property of its own. All its fields come from
            // ParametrageDeclarationEtablissementModel, which receives ParametrageDUCSRedacteur as
            // the factory name.
            this.TableName = "ParametrageDUCSRedacteur";
            this.CanHaveFactoryPatcher = false;
            this.ConstructorUserCode();
        }
        
        #region Methods
        /// <summary>
        /// Creates and returns a new collection of IParametrageDUCSRedacteur.
        /// </summary>
        public new global::Valdera.Kernel.Collections.UbiList<IParametrageDUCSRedacteur> NewCollection()
        {
            // Casting this to UbiDomain makes the call bind to NewCollection as UbiDomain sees it.
            // This bypasses any same-named method that an intermediate base model declares with
            // new. The result is then cast to UbiList<IParametrageDUCSRedacteur>, which the
            // override below constructs.
            return ((global::Valdera.Kernel.Collections.UbiList<IParametrageDUCSRedacteur>)(((Valdera.Kernel.Meta.UbiDomain)this).NewCollection()));
        }
        
        /// <summary>
        /// Creates and returns a new collection of IParametrageDUCSRedacteur.
        /// </summary>
        public override global::Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Builds the typed list that the parameterless NewCollection above casts to; the
            // element type must match that cast.
            return new global::Valdera.Kernel.Collections.UbiList<IParametrageDUCSRedacteur>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        protected override string GetDefaultRegistrationKey()
        {
            // Literal interface name; it must track the real name of IParametrageDUCSRedacteur.
            return "AlteTra.Model.DeclarationDUCS.IParametrageDUCSRedacteur";
        }
        
        public override ResourceManager GetResourceManager()
        {
            return AlteTra.Model.DeclarationDUCS.DeclarationDUCSBaseStrings.ResourceManager;
        }
        #endregion
        
        #region UserCode
        private void ConstructorUserCode()
        {
        }
        #endregion

    }
    
    /// <summary>
    /// Model pour la factory CodeDUCSChangementValeur
    /// </summary>
    [Serializable()]
    public abstract class CodeDUCSChangementValeurModel : PaieTransactableModel
    {
        
        
        #region Propriétés fixes
        /// <summary>
        /// Date is the second column of this model's secondary key, after IdCodeDUCS.
        /// </summary>
        public readonly global::Valdera.Kernel.Meta.UbiProperty DateProperty;
        public readonly global::Valdera.Kernel.Meta.UbiProperty LibelleProperty;
        public readonly global::Valdera.Kernel.Meta.UbiProperty IdCodeDUCSProperty;
        public readonly global::Valdera.Kernel.Meta.UbiProperty CodeDUCSProperty;
        /// <summary>
        /// Index over IdCodeDUCS then the inherited InstanceIdProperty; the index is named
        /// IdxCodeDUCS.
        /// </summary>
        public readonly global::Valdera.Kernel.Meta.UbiIndex IdxCodeDUCSIndex;
        #endregion
        
        /// <summary>
        /// Constructeur du modèle de factory
        /// </summary>
        /// <param name="world">Monde de la factory</param>
        /// <param name="type">Type de la factory</param>
        /// <param name="name">Nom de la factory</param>
        protected CodeDUCSChangementValeurModel(UbiBaseWorld world, System.Type type, string name) : 
                base(world, type, name, "CodeDUCSChangementValeur")
        {
            DateProperty = new UbiProperty(this, "Date", global::Valdera.Kernel.DateTime.UbiDate.DefaultDomain, global::Valdera.Kernel.Meta.UbiProperty.Flags.MultiRelationOrder);
            // Libelle uses a Unicode string domain built with 100 as its first argument; it is the
            // only property of this class created without flags.
            LibelleProperty = new UbiProperty(this, "Libelle", global::Valdera.Kernel.Core.UbiString.Domain.Make(100, global::Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Auto, global::Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Unicode, false, true));
            IdCodeDUCSProperty = new UbiProperty(this, "IdCodeDUCS", global::Valdera.Kernel.Core.UbiGuid.DefaultDomain, global::Valdera.Kernel.Meta.UbiProperty.Flags.MultiRelationOrder);
            // Unlike the other single-row links in this file, CodeDUCS uses
            // UbiBaseObject.DefaultDomain instead of a UbiDomainThunk, and it carries
            // MultiRelationOrder rather than Unwritable. Its expression feeds IdCodeDUCS into the
            // IdxPrimaryKey lookup of ICodeDUCS.
            CodeDUCSProperty = new UbiProperty(this, "CodeDUCS", UbiBaseObject.DefaultDomain, "ICodeDUCS.IdxPrimaryKey(IdCodeDUCS)", UbiProperty.Flags.MultiRelationOrder);
            // The column array puts IdCodeDUCS before InstanceId, and IdCodeDUCSProperty must
            // already be assigned here. The remaining arguments are true, true, an empty string
            // and true, the same values as IdxGroupeOrganismesDUCS further down.
            IdxCodeDUCSIndex = new UbiIndex(this, "IdxCodeDUCS", new UbiProperty[] {
                        IdCodeDUCSProperty,
                        InstanceIdProperty}, true, true, "", true);
            // Secondary key on IdCodeDUCS then Date. For example, two changes recorded for one
            // code on different dates give two distinct pairs that differ only in Date.
            MakeSecondaryKey(new UbiProperty[] {
                        IdCodeDUCSProperty,
                        DateProperty}, true);
            IdCodeDUCSProperty.PropertyReferences = new global::Valdera.Kernel.Meta.UbiPropertyThunk[] {
                    new global::Valdera.Kernel.Meta.UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
            this.TableName = "CodeDUCSChangementValeur";
            // CanHaveFactoryPatcher is true here and in GroupeOrganismesDUCSModel and
            // CodeDUCSRetraiteChangementValeurModel, and false in the other four models.
            this.CanHaveFactoryPatcher = true;
            this.ConstructorUserCode();
        }
        
        #region Methods
        /// <summary>
        /// Creates and returns a new collection of ICodeDUCSChangementValeur.
        /// </summary>
        public new global::Valdera.Kernel.Collections.UbiList<ICodeDUCSChangementValeur> NewCollection()
        {
            return ((global::Valdera.Kernel.Collections.UbiList<ICodeDUCSChangementValeur>)(base.NewCollection()));
        }
        
        /// <summary>
        /// Creates and returns a new collection of ICodeDUCSChangementValeur.
        /// </summary>
        public override global::Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new global::Valdera.Kernel.Collections.UbiList<ICodeDUCSChangementValeur>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationDUCS.ICodeDUCSChangementValeur";
        }
        
        public override ResourceManager GetResourceManager()
        {
            return AlteTra.Model.DeclarationDUCS.DeclarationDUCSBaseStrings.ResourceManager;
        }
        #endregion
        
        #region UserCode
        private void ConstructorUserCode()
        {
        }
        #endregion

    }
    
    /// <summary>
    /// Model pour la factory GroupeOrganismesDUCS
    /// </summary>
    [Serializable()]
    public abstract class GroupeOrganismesDUCSModel : TiersModel
    {
        
        
        #region Propriétés fixes
        public readonly global::Valdera.Kernel.Meta.UbiProperty CodeInstitutionDUCSProperty;
        public readonly global::Valdera.Kernel.Meta.UbiProperty PeriodiciteProperty;
        public readonly global::Valdera.Kernel.Meta.UbiProperty ModePaiementProperty;
        public readonly global::Valdera.Kernel.Meta.UbiProperty GroupeOrganismesDUCSBanqueProperty;
        public readonly global::Valdera.Kernel.Meta.UbiProperty OrganismesProperty;
        #endregion
        
        /// <summary>
        /// Constructeur du modèle de factory
        /// </summary>
        /// <param name="world">Monde de la factory</param>
        /// <param name="type">Type de la factory</param>
        /// <param name="name">Nom de la factory</param>
        protected GroupeOrganismesDUCSModel(UbiBaseWorld world, System.Type type, string name) : 
                base(world, type, name, "GroupeOrganismesDUCS")
        {
            // CodeInstitutionDUCS is built with the same five-argument string domain as the
            // Libelle properties, with 100 first and no flags.
            CodeInstitutionDUCSProperty = new UbiProperty(this, "CodeInstitutionDUCS", global::Valdera.Kernel.Core.UbiString.Domain.Make(100, global::Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Auto, global::Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Unicode, false, true));
            // Periodicite draws its values from PeriodiciteDUCSEnum through a C# enum domain;
            // ModePaiement below does the same with ModePaiementDUCSEnum.
            PeriodiciteProperty = new UbiProperty(this, "Periodicite", global::Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(PeriodiciteDUCSEnum), false), global::Valdera.Kernel.Meta.UbiProperty.Flags.MultiRelationOrder);
            // SetIsResult is called on the descriptor just assigned, so it must stay after that
            // assignment; the same applies to ModePaiement.
            PeriodiciteProperty.SetIsResult();
            ModePaiementProperty = new UbiProperty(this, "ModePaiement", global::Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(ModePaiementDUCSEnum), false), global::Valdera.Kernel.Meta.UbiProperty.Flags.MultiRelationOrder);
            ModePaiementProperty.SetIsResult();
            // Reverse link to the bank row: the expression feeds this row's InstanceId into the
            // IdxGroupeOrganismesDUCS index that GroupeOrganismesDUCSBanqueModel declares over
            // IdGroupeOrganismesDUCS. That index name and this string must stay in step. Besides
            // Unwritable, this is the only property in this file that carries NullifyOnRemove.
            GroupeOrganismesDUCSBanqueProperty = new UbiProperty(this, "GroupeOrganismesDUCSBanque", new UbiDomainThunk("AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCSBanque"), "IGroupeOrganismesDUCSBanque.IdxGroupeOrganismesDUCS(InstanceId)", UbiProperty.Flags.Unwritable | UbiProperty.Flags.NullifyOnRemove);
            // Collection-valued property with domain UbiCollection.DefaultDomain and no flags. It
            // looks up IOrganisme through IdxGroupeOrganisme with this row's InstanceId as first
            // argument and a wildcard as second.
            OrganismesProperty = new UbiProperty(this, "Organismes", UbiCollection.DefaultDomain, "IOrganisme.IdxGroupeOrganisme(InstanceId,*)");
            this.TableName = "GroupeOrganismesDUCS";
            this.CanHaveFactoryPatcher = true;
            // Must come after all five assignments, because ConstructorUserCode passes
            // ModePaiementProperty and PeriodiciteProperty to AddPreferences.
            this.ConstructorUserCode();
        }
        
        #region Methods
        /// <summary>
        /// Creates and returns a new collection of IGroupeOrganismesDUCS.
        /// </summary>
        public new global::Valdera.Kernel.Collections.UbiList<IGroupeOrganismesDUCS> NewCollection()
        {
            // UbiDomain-bound call as in the other models that do not derive directly from
            // PaieTransactableModel; the cast target must match the override below.
            return ((global::Valdera.Kernel.Collections.UbiList<IGroupeOrganismesDUCS>)(((Valdera.Kernel.Meta.UbiDomain)this).NewCollection()));
        }
        
        /// <summary>
        /// Creates and returns a new collection of IGroupeOrganismesDUCS.
        /// </summary>
        public override global::Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new global::Valdera.Kernel.Collections.UbiList<IGroupeOrganismesDUCS>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        protected override string GetDefaultRegistrationKey()
        {
            // Literal that must follow the real name of IGroupeOrganismesDUCS.
            return "AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCS";
        }
        
        public override ResourceManager GetResourceManager()
        {
            return AlteTra.Model.DeclarationDUCS.DeclarationDUCSBaseStrings.ResourceManager;
        }
        #endregion
        
        #region UserCode
        private void ConstructorUserCode()
        {
            // Registers four properties as preferences in this order. The first two are declared
            // in this class; CodeInseeCommuneProperty and NicStockeProperty are inherited members
            // not declared here.
            this.AddPreferences(new UbiProperty[] {
                        ModePaiementProperty,
                        PeriodiciteProperty,
                        CodeInseeCommuneProperty,
                        NicStockeProperty});
        }
        #endregion

    }
    
    /// <summary>
    /// Model pour la factory GroupeOrganismesDUCSBanque
    /// </summary>
    [Serializable()]
    public abstract class GroupeOrganismesDUCSBanqueModel : BanqueModel
    {
        
        
        #region Propriétés fixes
        /// <summary>
        /// Guid of the owning GroupeOrganismesDUCS row. It is the only column of
        /// IdxGroupeOrganismesDUCS, which the group's reverse link uses, and the key for the
        /// forward lookup below.
        /// </summary>
        public readonly global::Valdera.Kernel.Meta.UbiProperty IdGroupeOrganismesDUCSProperty;
        public readonly global::Valdera.Kernel.Meta.UbiProperty GroupeOrganismesDUCSProperty;
        public readonly global::Valdera.Kernel.Meta.UbiIndex IdxGroupeOrganismesDUCSIndex;
        #endregion
        
        /// <summary>
        /// Constructeur du modèle de factory
        /// </summary>
        /// <param name="world">Monde de la factory</param>
        /// <param name="type">Type de la factory</param>
        /// <param name="name">Nom de la factory</param>
        protected GroupeOrganismesDUCSBanqueModel(UbiBaseWorld world, System.Type type, string name) : 
                base(world, type, name, "GroupeOrganismesDUCSBanque")
        {
            IdGroupeOrganismesDUCSProperty = new UbiProperty(this, "IdGroupeOrganismesDUCS", global::Valdera.Kernel.Core.UbiGuid.DefaultDomain, global::Valdera.Kernel.Meta.UbiProperty.Flags.MultiRelationOrder);
            // Forward link: IdGroupeOrganismesDUCS feeds the IdxPrimaryKey lookup of
            // IGroupeOrganismesDUCS, the counterpart of the group's GroupeOrganismesDUCSBanque
            // property.
            GroupeOrganismesDUCSProperty = new UbiProperty(this, "GroupeOrganismesDUCS", new UbiDomainThunk("AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCS"), "IGroupeOrganismesDUCS.IdxPrimaryKey(IdGroupeOrganismesDUCS)", UbiProperty.Flags.Unwritable);
            // GroupeOrganismesDUCSModel refers to this index name as a string, so renaming it
            // breaks that link without a compile error. No secondary key is declared in this
            // class.
            IdxGroupeOrganismesDUCSIndex = new UbiIndex(this, "IdxGroupeOrganismesDUCS", new UbiProperty[] {
                        IdGroupeOrganismesDUCSProperty}, true, true, "", true);
            // Same IPaieTransactable.InstanceId reference as the other Id properties, set only
            // after the index above has taken the descriptor.
            IdGroupeOrganismesDUCSProperty.PropertyReferences = new global::Valdera.Kernel.Meta.UbiPropertyThunk[] {
                    new global::Valdera.Kernel.Meta.UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
            this.TableName = "GroupeOrganismesDUCSBanque";
            this.CanHaveFactoryPatcher = false;
            this.ConstructorUserCode();
        }
        
        #region Methods
        /// <summary>
        /// Creates and returns a new collection of IGroupeOrganismesDUCSBanque.
        /// </summary>
        public new global::Valdera.Kernel.Collections.UbiList<IGroupeOrganismesDUCSBanque> NewCollection()
        {
            // UbiDomain-bound call; the result is cast to UbiList<IGroupeOrganismesDUCSBanque>,
            // the type the override below constructs.
            return ((global::Valdera.Kernel.Collections.UbiList<IGroupeOrganismesDUCSBanque>)(((Valdera.Kernel.Meta.UbiDomain)this).NewCollection()));
        }
        
        /// <summary>
        /// Creates and returns a new collection of IGroupeOrganismesDUCSBanque.
        /// </summary>
        public override global::Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new global::Valdera.Kernel.Collections.UbiList<IGroupeOrganismesDUCSBanque>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        protected override string GetDefaultRegistrationKey()
        {
            // Literal that must follow the real name of IGroupeOrganismesDUCSBanque.
            return "AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCSBanque";
        }
        
        public override ResourceManager GetResourceManager()
        {
            return AlteTra.Model.DeclarationDUCS.DeclarationDUCSBaseStrings.ResourceManager;
        }
        #endregion
        
        #region UserCode
        private void ConstructorUserCode()
        {
        }
        #endregion

    }
    
    /// <summary>
    /// Model pour la factory CodeDUCSRetraiteChangementValeur
    /// </summary>
    [Serializable()]
    public abstract class CodeDUCSRetraiteChangementValeurModel : PaieTransactableModel
    {
        
        
        #region Propriétés fixes
        public readonly global::Valdera.Kernel.Meta.UbiProperty DateProperty;
        public readonly global::Valdera.Kernel.Meta.UbiProperty LibelleProperty;
        public readonly global::Valdera.Kernel.Meta.UbiProperty CodeDUCSProperty;
        #endregion
        
        /// <summary>
        /// Constructeur du modèle de factory
        /// </summary>
        /// <param name="world">Monde de la factory</param>
        /// <param name="type">Type de la factory</param>
        /// <param name="name">Nom de la factory</param>
        protected CodeDUCSRetraiteChangementValeurModel(UbiBaseWorld world, System.Type type, string name) : 
                base(world, type, name, "CodeDUCSRetraiteChangementValeur")
        {
            // Date pairs with the code text in this model's secondary key.
            DateProperty = new UbiProperty(this, "Date", global::Valdera.Kernel.DateTime.UbiDate.DefaultDomain, global::Valdera.Kernel.Meta.UbiProperty.Flags.MultiRelationOrder);
            LibelleProperty = new UbiProperty(this, "Libelle", global::Valdera.Kernel.Core.UbiString.Domain.Make(100, global::Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Auto, global::Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Unicode, false, true));
            // Here CodeDUCS is a plain string rather than a Guid-based link as in
            // CodeDUCSChangementValeurModel. Its domain uses the three-argument Make overload,
            // unlike Libelle above.
            CodeDUCSProperty = new UbiProperty(this, "CodeDUCS", global::Valdera.Kernel.Core.UbiString.Domain.Make(100, global::Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Auto, global::Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.Unicode), global::Valdera.Kernel.Meta.UbiProperty.Flags.MultiRelationOrder);
            // Secondary key on the code text then Date. This class declares no Id property, no
            // PropertyReferences and no index.
            MakeSecondaryKey(new UbiProperty[] {
                        CodeDUCSProperty,
                        DateProperty}, true);
            this.TableName = "CodeDUCSRetraiteChangementValeur";
            this.CanHaveFactoryPatcher = true;
            this.ConstructorUserCode();
        }
        
        #region Methods
        /// <summary>
        /// Creates and returns a new collection of ICodeDUCSRetraiteChangementValeur.
        /// </summary>
        public new global::Valdera.Kernel.Collections.UbiList<ICodeDUCSRetraiteChangementValeur> NewCollection()
        {
            // Hides the inherited parameterless NewCollection and casts through base, as the other
            // models deriving directly from PaieTransactableModel do.
            return ((global::Valdera.Kernel.Collections.UbiList<ICodeDUCSRetraiteChangementValeur>)(base.NewCollection()));
        }
        
        /// <summary>
        /// Creates and returns a new collection of ICodeDUCSRetraiteChangementValeur.
        /// </summary>
        public override global::Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new global::Valdera.Kernel.Collections.UbiList<ICodeDUCSRetraiteChangementValeur>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        protected override string GetDefaultRegistrationKey()
        {
            // Literal that must follow the real name of ICodeDUCSRetraiteChangementValeur.
            return "AlteTra.Model.DeclarationDUCS.ICodeDUCSRetraiteChangementValeur";
        }
        
        public override ResourceManager GetResourceManager()
        {
            return AlteTra.Model.DeclarationDUCS.DeclarationDUCSBaseStrings.ResourceManager;
        }
        #endregion
        
        #region UserCode
        private void ConstructorUserCode()
        {
        }
        #endregion

    }
    
    /// <summary>
    /// Model pour la factory SuffixeBulletinRubriqueDUCS
    /// </summary>
    [Serializable()]
    public abstract class SuffixeBulletinRubriqueDUCSModel : SuffixeDUCSModel
    {
        
        
        #region Propriétés fixes
        /// <summary>
        /// Guid of the linked bulletin row; this model's only secondary key is built on it.
        /// </summary>
        public readonly global::Valdera.Kernel.Meta.UbiProperty IdBulletinRubriqueProperty;
        public readonly global::Valdera.Kernel.Meta.UbiProperty BulletinRubriqueProperty;
        #endregion
        
        /// <summary>
        /// Constructeur du modèle de factory
        /// </summary>
        /// <param name="world">Monde de la factory</param>
        /// <param name="type">Type de la factory</param>
        /// <param name="name">Nom de la factory</param>
        protected SuffixeBulletinRubriqueDUCSModel(UbiBaseWorld world, System.Type type, string name) : 
                base(world, type, name, "SuffixeBulletinRubriqueDUCS")
        {
            IdBulletinRubriqueProperty = new UbiProperty(this, "IdBulletinRubrique", global::Valdera.Kernel.Core.UbiGuid.DefaultDomain, global::Valdera.Kernel.Meta.UbiProperty.Flags.MultiRelationOrder);
            // Read-only link to the AlteTra.Model.Bulletins.IBulletinRubrique row identified by
            // IdBulletinRubrique.
            BulletinRubriqueProperty = new UbiProperty(this, "BulletinRubrique", new UbiDomainThunk("AlteTra.Model.Bulletins.IBulletinRubrique"), "IBulletinRubrique.IdxPrimaryKey(IdBulletinRubrique)", UbiProperty.Flags.Unwritable);
            // Secondary key on IdBulletinRubrique alone, following the same pattern as
            // EtablissementDUCSModel.
            MakeSecondaryKey(new UbiProperty[] {
                        IdBulletinRubriqueProperty}, true);
            // IdBulletinRubrique is declared as referring to IPaieTransactable.InstanceId, while
            // the link above targets IBulletinRubrique through its primary key.
            IdBulletinRubriqueProperty.PropertyReferences = new global::Valdera.Kernel.Meta.UbiPropertyThunk[] {
                    new global::Valdera.Kernel.Meta.UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
            this.TableName = "SuffixeBulletinRubriqueDUCS";
            // Patcher flag set to false, as in EtablissementDUCSModel,
            // ParametrageDUCSRedacteurModel and GroupeOrganismesDUCSBanqueModel.
            this.CanHaveFactoryPatcher = false;
            this.ConstructorUserCode();
        }
        
        #region Methods
        /// <summary>
        /// Creates and returns a new collection of ISuffixeBulletinRubriqueDUCS.
        /// </summary>
        public new global::Valdera.Kernel.Collections.UbiList<ISuffixeBulletinRubriqueDUCS> NewCollection()
        {
            // UbiDomain-bound call, which bypasses any hiding NewCollection in SuffixeDUCSModel;
            // the cast must match the override below.
            return ((global::Valdera.Kernel.Collections.UbiList<ISuffixeBulletinRubriqueDUCS>)(((Valdera.Kernel.Meta.UbiDomain)this).NewCollection()));
        }
        
        /// <summary>
        /// Creates and returns a new collection of ISuffixeBulletinRubriqueDUCS.
        /// </summary>
        public override global::Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new global::Valdera.Kernel.Collections.UbiList<ISuffixeBulletinRubriqueDUCS>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        protected override string GetDefaultRegistrationKey()
        {
            // Literal that must follow the real name of ISuffixeBulletinRubriqueDUCS.
            return "AlteTra.Model.DeclarationDUCS.ISuffixeBulletinRubriqueDUCS";
        }
        
        public override ResourceManager GetResourceManager()
        {
            return AlteTra.Model.DeclarationDUCS.DeclarationDUCSBaseStrings.ResourceManager;
        }
        #endregion
        
        #region UserCode
        private void ConstructorUserCode()
        {
        }
        #endregion

    }
}
