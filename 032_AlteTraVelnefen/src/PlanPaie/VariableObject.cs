/*
 * Represents one payroll-plan variable as a model-driven business object. Plain properties live in
 * the base object's property store, addressed through descriptors on the factory model. The value,
 * the current version and the two front flags go through extra layers: the version tied to the
 * payroll-plan update active on the thread, and a preferences helper. Link collections tie the
 * variable to profiles, groups, cumuls and calculation data. GetVariableReelle resolves a "real"
 * value by filling a DTO from a profile, then from its linked profiles, until the required
 * elements are found. The nested Factory builds instances, and its FactoryContext registers the
 * alias after-set handler and the validation rules that call back into the instance.
 */
namespace AlteTra.Velnefen.PlanPaie
{
    #region Using

    using System;
    using System.Collections.Generic;
    using Sage.Common.Tools;
    using AlteTra.Velnefen.Main;
    using AlteTra.Model.Declarations;
    using AlteTra.Model.Main;
    using AlteTra.Model.Parametres;
    using AlteTra.Model.PlanPaie;
    using AlteTra.Model.PlanPaie.Editions;
    using AlteTra.Model.Script;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.DateTime;

    #endregion

    /// <summary>
    /// Objet requis par le système Ubiquis.
    /// </summary>
    [Serializable]
    public sealed class VariableObject : CalculObject, IVariable, ICalcul, IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, UbiScriptable, IUbiInstanceIdHolder, IEntiteVersions
    {
        /// <summary>
        /// Excluded from serialization, so after deserialization the field is null and the Helper
        /// getter simply builds a new helper on the next access.
        /// </summary>
        [NonSerialized]
        private AlteTra.Model.PlanPaie.VariableHelperObject _helper;
        public AlteTra.Model.PlanPaie.VariableHelperObject Helper
        {
            // Lazily created on first read and then reused for the lifetime of the instance.
            get { return _helper ?? (_helper = new AlteTra.Model.PlanPaie.VariableHelperObject(this)); }
        }

        /// <summary>
        /// Private, so within this code only the nested Factory's NewInstance creates instances.
        /// The factory passes itself as the model.
        /// </summary>
        private VariableObject(Model.PlanPaie.VariableModel model, UbiMainManager mainManager)
            : base(model, mainManager)
        {
            // The called method has an empty body in this class.
            ConstructorUserCode();
        }

        #region Propriétés

        /// <summary>
        /// Like the other plain properties, the value is not held in a field: it is read and
        /// written through the descriptor on Model, and the enum is recovered by casting the stored
        /// value.
        /// </summary>
        public DeclenchementCalculEnum DeclenchementCalcul
        {
            get { return (DeclenchementCalculEnum)EnumPropertyValue(Model.DeclenchementCalculProperty); }
            set { this.SetEnumPropertyValue(Model.DeclenchementCalculProperty, value); }
        }

        public TypeProfilEnum Niveau
        {
            get { return (TypeProfilEnum)EnumPropertyValue(Model.NiveauProperty); }
            set { this.SetEnumPropertyValue(Model.NiveauProperty, value); }
        }

        /// <summary>
        /// Raw stored value, rebuilt from two stored properties (domain and stored value). The
        /// public Valeur does not read this directly; it goes through ValeurImplementation, which
        /// may answer from the current version instead.
        /// </summary>
        private UbiVariant ValeurDataAccess
        {
            get
            {
                return VariantPropertyValue(ValeurDomaine, ValeurStockee);
            }
            set
            {
                this.SetVariantPropertyValue(value, Model.ValeurDomaineProperty, Model.ValeurStockeeProperty);
            }
        }

        public UbiVariant Valeur
        {
            get { return ValeurImplementation; }
            set { ValeurImplementation = value; }
        }

        /// <summary>
        /// The setter is given the stored-value descriptor as well as the domain, so a domain
        /// change is applied together with the property that holds the value.
        /// </summary>
        public long? ValeurDomaine
        {
            get { return VariantDomainPropertyValue(Model.ValeurDomaineProperty); }
            set { this.SetVariantDomainPropertyValue(Model.ValeurDomaineProperty, value, Model.ValeurStockeeProperty); }
        }

        public object ValeurStockee
        {
            // The current ValeurDomaine is passed in, so the same stored value is read according
            // to the domain set at the moment of the call.
            get { return VariantValuePropertyValue(ValeurDomaine, Model.ValeurStockeeProperty); }
            set { this.SetVariantValuePropertyValue(ValeurDomaine, Model.ValeurStockeeProperty, value); }
        }

        public string Alias
        {
            get { return StringPropertyValue(Model.AliasProperty); }
            set { SetStringPropertyValue(Model.AliasProperty, value); }
        }

        /// <summary>
        /// Recomputed from Alias after every Alias set by OnAfterSetAlias, through the handler the
        /// FactoryContext attaches to the Alias property.
        /// </summary>
        public string AliasUnique
        {
            get { return StringPropertyValue(Model.AliasUniqueProperty); }
            set { SetStringPropertyValue(Model.AliasUniqueProperty, value); }
        }

        public UniteEnum ValeurUnite
        {
            get { return (UniteEnum)EnumPropertyValue(Model.ValeurUniteProperty); }
            set { this.SetEnumPropertyValue(Model.ValeurUniteProperty, value); }
        }

        public bool FrontSaisieElements
        {
            get { return BooleanPropertyValue(Model.FrontSaisieElementsProperty); }
            set { this.SetBooleanPropertyValue(Model.FrontSaisieElementsProperty, value); }
        }

        /// <summary>
        /// Raw stored flag; FrontActivee reads it through the preferences helper, which receives
        /// this value as the fallback.
        /// </summary>
        private bool FrontActiveeDataAccess
        {
            get { return BooleanPropertyValue(Model.FrontActiveeProperty); }
            set { this.SetBooleanPropertyValue(Model.FrontActiveeProperty, value); }
        }

        public bool FrontActivee
        {
            get { return FrontActiveeImplementation; }
            set { FrontActiveeImplementation = value; }
        }

        public string ConditionAffectation
        {
            get { return StringPropertyValue(Model.ConditionAffectationProperty); }
            set { SetStringPropertyValue(Model.ConditionAffectationProperty, value); }
        }

        /// <summary>
        /// Not a stored field: each read resolves the version again, and a write moves the thread's
        /// current payroll-plan update, which can change what other variables resolve as well.
        /// </summary>
        public IVariableVersion VersionEnCours
        {
            get { return VersionEnCoursImplementation; }
            set { VersionEnCoursImplementation = value; }
        }

        /// <summary>
        /// Raw stored flag backing FrontFavori, used the same way as FrontActiveeDataAccess.
        /// </summary>
        private bool FrontFavoriDataAccess
        {
            get { return BooleanPropertyValue(Model.FrontFavoriProperty); }
            set { this.SetBooleanPropertyValue(Model.FrontFavoriProperty, value); }
        }

        public bool FrontFavori
        {
            get { return FrontFavoriImplementation; }
            set { FrontFavoriImplementation = value; }
        }

        public bool EstConditionAffectation
        {
            get { return BooleanPropertyValue(Model.EstConditionAffectationProperty); }
            set { this.SetBooleanPropertyValue(Model.EstConditionAffectationProperty, value); }
        }

        public string Aide
        {
            get { return StringPropertyValue(Model.AideProperty); }
            set { SetStringPropertyValue(Model.AideProperty, value); }
        }

        public bool Desactivee
        {
            get { return BooleanPropertyValue(Model.DesactiveeProperty); }
            set { this.SetBooleanPropertyValue(Model.DesactiveeProperty, value); }
        }

        /// <summary>
        /// Selects which lookup VersionEnCoursImplementation uses: with the shift calculation or
        /// without it.
        /// </summary>
        public bool CalculDecalageDesactive
        {
            get { return BooleanPropertyValue(Model.CalculDecalageDesactiveProperty); }
            set { this.SetBooleanPropertyValue(Model.CalculDecalageDesactiveProperty, value); }
        }

        public bool EstFiscal
        {
            get { return BooleanPropertyValue(Model.EstFiscalProperty); }
            set { this.SetBooleanPropertyValue(Model.EstFiscalProperty, value); }
        }
        #endregion

        #region Relations de composition

        /// <summary>
        /// Composition list of this variable's versions, taken from the property store and cast to
        /// its typed list.
        /// </summary>
        public UbiList<IVariableVersion> Versions
        {
            get { return (UbiList<IVariableVersion>)CollectionPropertyValue(Model.VersionsProperty); }
        }

        /// <summary>
        /// Looks up the version through the version model's secondary key, built from this
        /// variable's InstanceId followed by the payroll-plan update id.
        /// </summary>
        public IVariableVersion GetFromVersions(Guid idMiseAJourPlanPlaie)
        {
            UbiIndex index = World.PlanPaieModel.VariableVersionModel.SecondaryKey;
            return (IVariableVersion)index.GetFirstThat(MainManagerObject, InstanceId, idMiseAJourPlanPlaie);
        }

        #endregion 

        #region Relations d'association

        /// <summary>
        /// Indirect collection: the profiles are reached through the ElementsProfilVariable link
        /// objects rather than stored directly on the variable.
        /// </summary>
        public UbiList<IProfil> ProfilsModificateurs
        {
            get { return (UbiList<IProfil>)GetIndirectCollection(Model.ElementsProfilVariableProperty, true, null, null, null); }
        }

        /// <summary>
        /// Only creates the link and fills both ids. The link is returned to the caller and is not
        /// added to ElementsProfilVariable inside this method. The Add* methods below follow the
        /// same pattern.
        /// </summary>
        public IElementProfilVariable AddProfilsModificateurs(IProfil profil)
        {
            IElementProfilVariable elementProfilVariable = MainManager.PlanPaieManager.CreateElementProfilVariable();
            elementProfilVariable.IdVariable = InstanceId;
            elementProfilVariable.IdProfil = profil.InstanceId;
            return elementProfilVariable;
        }


        public UbiList<IElementProfilVariable> ElementsProfilVariable
        {
            get { return (UbiList<IElementProfilVariable>)CollectionPropertyValue(Model.ElementsProfilVariableProperty); }
        }

        /// <summary>
        /// The index key is this variable's InstanceId followed by the profile id, so at most the
        /// first matching element for that pair is returned.
        /// </summary>
        public IElementProfilVariable GetFromElementsProfilVariable(Guid idProfil)
        {
            UbiIndex index = World.PlanPaieModel.ElementProfilVariableModel.ByVariableIndex;
            return (IElementProfilVariable)index.GetFirstThat(MainManagerObject, InstanceId, idProfil);
        }

        /// <summary>
        /// Profiles reached through the AssociationsProfilVariable links, in the same way
        /// ProfilsModificateurs uses element links.
        /// </summary>
        public UbiList<IProfil> Profils
        {
            get { return (UbiList<IProfil>)GetIndirectCollection(Model.AssociationsProfilVariableProperty, true, null, null, null); }
        }

        public IAssociationProfilVariable AddProfils(IProfil profil)
        {
            IAssociationProfilVariable associationProfilVariable = MainManager.PlanPaieManager.CreateAssociationProfilVariable();
            associationProfilVariable.IdVariable = InstanceId;
            associationProfilVariable.IdProfil = profil.InstanceId;
            return associationProfilVariable;
        }


        public UbiList<IAssociationProfilVariable> AssociationsProfilVariable
        {
            get { return (UbiList<IAssociationProfilVariable>)CollectionPropertyValue(Model.AssociationsProfilVariableProperty); }
        }

        public IAssociationProfilVariable GetFromAssociationsProfilVariable(Guid idProfil)
        {
            UbiIndex index = World.PlanPaieModel.AssociationProfilVariableModel.ByVariableIndex;
            return (IAssociationProfilVariable)index.GetFirstThat(MainManagerObject, InstanceId, idProfil);
        }

        public UbiList<IGroupeVariable> Groupes
        {
            get { return (UbiList<IGroupeVariable>)GetIndirectCollection(Model.AssociationsGroupeVariableProperty, true, null, null, null); }
        }

        /// <summary>
        /// Builds the group link with both ids set, using the payroll-plan manager.
        /// </summary>
        public IAssociationGroupeVariable AddGroupes(IGroupeVariable groupeVariable)
        {
            IAssociationGroupeVariable associationGroupeVariable = MainManager.PlanPaieManager.CreateAssociationGroupeVariable();
            associationGroupeVariable.IdVariable = InstanceId;
            associationGroupeVariable.IdGroupeVariable = groupeVariable.InstanceId;
            return associationGroupeVariable;
        }


        public UbiList<IAssociationGroupeVariable> AssociationsGroupeVariable
        {
            get { return (UbiList<IAssociationGroupeVariable>)CollectionPropertyValue(Model.AssociationsGroupeVariableProperty); }
        }

        public IAssociationGroupeVariable GetFromAssociationsGroupeVariable(Guid idGroupeVariable)
        {
            UbiIndex index = World.PlanPaieModel.AssociationGroupeVariableModel.ByVariableIndex;
            return (IAssociationGroupeVariable)index.GetFirstThat(MainManagerObject, InstanceId, idGroupeVariable);
        }

        /// <summary>
        /// Cumuls reached through the cumul association links.
        /// </summary>
        public UbiList<ICumulVariable> CumulVariables
        {
            get { return (UbiList<ICumulVariable>)GetIndirectCollection(Model.AssociationCumulVariableProperty, true, null, null, null); }
        }

        public IAssociationCumulVariable AddCumulVariables(ICumulVariable cumulVariable)
        {
            IAssociationCumulVariable associationCumulVariable = MainManager.PlanPaieManager.CreateAssociationCumulVariable();
            associationCumulVariable.IdVariable = InstanceId;
            associationCumulVariable.IdCumulVariable = cumulVariable.InstanceId;
            return associationCumulVariable;
        }


        public UbiList<IAssociationCumulVariable> AssociationCumulVariable
        {
            get { return (UbiList<IAssociationCumulVariable>)CollectionPropertyValue(Model.AssociationCumulVariableProperty); }
        }

        public IAssociationCumulVariable GetFromAssociationCumulVariable(Guid idCumulVariable)
        {
            UbiIndex index = World.PlanPaieModel.AssociationCumulVariableModel.ByVariableIndex;
            return (IAssociationCumulVariable)index.GetFirstThat(MainManagerObject, InstanceId, idCumulVariable);
        }

        public UbiList<ICalculDonnee> CalculsDonnees
        {
            get { return (UbiList<ICalculDonnee>)GetIndirectCollection(Model.AssociationsCalculDonneeVariableProperty, true, null, null, null); }
        }

        /// <summary>
        /// Unlike the other links, this one is created by the declarations manager, and its index
        /// lives in the declarations model.
        /// </summary>
        public IAssociationCalculDonneeVariable AddCalculsDonnees(ICalculDonnee calculDonnee)
        {
            IAssociationCalculDonneeVariable associationCalculDonneeVariable = MainManager.DeclarationsManager.CreateAssociationCalculDonneeVariable();
            associationCalculDonneeVariable.IdVariable = InstanceId;
            associationCalculDonneeVariable.IdCalculDonnee = calculDonnee.InstanceId;
            return associationCalculDonneeVariable;
        }


        public UbiList<IAssociationCalculDonneeVariable> AssociationsCalculDonneeVariable
        {
            get { return (UbiList<IAssociationCalculDonneeVariable>)CollectionPropertyValue(Model.AssociationsCalculDonneeVariableProperty); }
        }

        /// <summary>
        /// The lookup key has four parts: this InstanceId, nature, unite and the calculation-data
        /// id, in that order.
        /// </summary>
        public IAssociationCalculDonneeVariable GetFromAssociationsCalculDonneeVariable(string nature, string unite, Guid idCalculDonnee)
        {
            UbiIndex index = World.DeclarationsModel.AssociationCalculDonneeVariableModel.ByVariableIndex;
            return (IAssociationCalculDonneeVariable)index.GetFirstThat(MainManagerObject, InstanceId, nature, unite, idCalculDonnee);
        }

        /// <summary>
        /// Regularisation calculation data reached through the Links property. Links below is the
        /// typed view of the same link collection.
        /// </summary>
        public UbiList<ICalculDonneeRegularisation> CalculDonneeRegularisation
        {
            get { return (UbiList<ICalculDonneeRegularisation>)GetIndirectCollection(Model.LinksProperty, true, null, null, null); }
        }

        public IAssociationCalculDonneeVariableRegularisation AddCalculDonneeRegularisation(ICalculDonneeRegularisation calculDonneeRegularisation)
        {
            IAssociationCalculDonneeVariableRegularisation associationCalculDonneeVariableRegularisation = MainManager.DeclarationsManager.CreateAssociationCalculDonneeVariableRegularisation();
            associationCalculDonneeVariableRegularisation.IdVariable = InstanceId;
            associationCalculDonneeVariableRegularisation.IdCalculDonneeRegularisation = calculDonneeRegularisation.InstanceId;
            return associationCalculDonneeVariableRegularisation;
        }


        public UbiList<IAssociationCalculDonneeVariableRegularisation> Links
        {
            get { return (UbiList<IAssociationCalculDonneeVariableRegularisation>)CollectionPropertyValue(Model.LinksProperty); }
        }

        /// <summary>
        /// The instanceId parameter is a separate key part placed after the regularisation id. It
        /// is not this object's own InstanceId, which is always passed first.
        /// </summary>
        public IAssociationCalculDonneeVariableRegularisation GetFromLinks(Guid idCalculDonneeRegularisation, Guid instanceId)
        {
            UbiIndex index = World.DeclarationsModel.AssociationCalculDonneeVariableRegularisationModel.ByVariableIndex;
            return (IAssociationCalculDonneeVariableRegularisation)index.GetFirstThat(MainManagerObject, InstanceId, idCalculDonneeRegularisation, instanceId);
        }

#endregion

        #region Méthodes

        /// <summary>
        /// These public methods only forward to the matching *Implementation members further down.
        /// Each one keeps the interface surface separate from the logic.
        /// </summary>
        public UbiList<IVariableReelleDto> ChercheVariablesReellesLiees(TypeProfilEnum typeProfil, TousProfilsEnum typeListe)
        {
            return ChercheVariablesReellesLieesImplementation(typeProfil, typeListe);
        }

        public IAssociationGroupeVariable GetAssociationGroupeVariableByGroupe(Guid idGroupe)
        {
            return GetAssociationGroupeVariableByGroupeImplementation(idGroupe);
        }

        public void Recopie(Guid idVariable)
        {
            RecopieImplementation(idVariable);
        }

        public void InitialiseEdition(IListeVariables etatVariable)
        {
            InitialiseEditionImplementation(etatVariable);
        }

        public UbiList<IAssociationCumulVariable> GetAssociationsCumulVariable(bool filtreVersion)
        {
            return GetAssociationsCumulVariableImplementation(filtreVersion);
        }

        public UbiList<IAssociationProfilVariable> GetAssociationsProfilVariable(bool filtreVersion)
        {
            return GetAssociationsProfilVariableImplementation(filtreVersion);
        }

        public UbiList<IElementProfilVariable> GetElementsProfilVariable(bool filtreVersion)
        {
            return GetElementsProfilVariableImplementation(filtreVersion);
        }

        public UbiList<ICumulVariable> GetCumulVariables(bool filtreVersion)
        {
            return GetCumulVariablesImplementation(filtreVersion);
        }

        public UbiList<IProfil> GetProfils(bool filtreVersion)
        {
            return GetProfilsImplementation(filtreVersion);
        }

        public UbiList<IProfil> GetProfilsModificateurs(bool filtreVersion)
        {
            return GetProfilsModificateursImplementation(filtreVersion);
        }

        #region Helpers

        /// <summary>
        /// The factory that created this instance is itself a VariableModel, because Factory
        /// derives from it, so this cast gives the property descriptors.
        /// </summary>
        private Model.PlanPaie.VariableModel Model
        {
            get { return (Model.PlanPaie.VariableModel)GetFactory(); }
        }

        /// <summary>
        /// Typed access to the context created in the Factory constructor.
        /// </summary>
        private Factory.FactoryContext FactoryContext
        {
            get { return (Factory.FactoryContext)GetFactory().Context; }
        }

        #endregion

        private void ConstructorUserCode()
        {
        }


        #endregion

        #region Helpers Implementation

        /// <summary>
        /// Nullable result supplied by the shared helper for this variable and manager; nothing
        /// here caches it.
        /// </summary>
        public bool? ForceSansDecalagePlanPaie
        { get { return PaieHelperObject.ForceSansDecalagePaie(this,MainManager); } }

        /// <summary>
        /// Only delegates to the base class; no variable-specific work happens after commit.
        /// </summary>
        protected override void AfterCommit(UbiBaseObject.StateEnum transactionState)
        {
            base.AfterCommit(transactionState);
        }

        #endregion

        #region IVersions
        /// <summary>
        /// Explicit interface view onto the typed VersionEnCours. A set with a version that is not
        /// an IVariableVersion fails the cast with InvalidCastException.
        /// </summary>
        IVersion IEntiteVersions.VersionEnCours { get { return VersionEnCours; } set { VersionEnCours = (IVariableVersion)value; } }

        /// <summary>
        /// Builds an IVersion-typed list from the typed Versions list, for callers that work with
        /// any versioned entity.
        /// </summary>
        UbiList<IVersion> IEntiteVersions.Versions { get { return UbiList<IVersion>.Convert(Versions); } }

        /// <summary>
        /// Creates a version and links it to this variable only through IdVariable. Within this
        /// method it is neither given a payroll-plan update nor added to Versions.
        /// </summary>
        public IVersion CreateVersion(IVersion versionPrecedente)
        {
            IVariableVersion newvariableversion = MainManager.PlanPaieManager.CreateVariableVersion();
            newvariableversion.IdVariable = InstanceId;
            return newvariableversion;
        }
        #endregion IVersions

        #region Méthodes ToString

        /// <summary>
        /// For example, Alias "Brut" gives "Variable(Brut)"; an empty Alias gives "Variable()".
        /// </summary>
        public override string ToString()
        {
            return "Variable(" + Alias + ")";
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Creates the first version only outside calculation processing, and only while the
        /// variable has none. That version is bound to the update returned by the secondary-key
        /// lookup with null and starts with the current Valeur.
        /// </summary>
        private void AddVariableVersion()
        {     // Espace sur ajout car il est possible d'obtenir une valeur plus tard dans le bulletin
            if (PaieVariablesThread.TypeTraitement != TypeTraitementEnum.Calculs && Versions.Count == 0)
            {
                IVariableVersion newVariableVersion = MainManager.PlanPaieManager.CreateVariableVersion();
                newVariableVersion.IdVariable = InstanceId;
                newVariableVersion.IdMiseAJourPlanPlaie = MainManager.PlanPaieManager.GetMiseAJourPlanPaieBySK(null).InstanceId;
                newVariableVersion.Valeur = Valeur;
                Versions.Add(newVariableVersion);
            }
        }

        /// <summary>
        /// Runs after the object is added, so a newly added variable gets its initial version when
        /// the conditions in AddVariableVersion hold.
        /// </summary>
        public override void AfterAdd()
        {
            AddVariableVersion();
        }

        /// <summary>
        /// Skips all checks when there is no value or no domain descriptor. Otherwise it validates
        /// the stored-value expression and then the assignment condition into the same error
        /// container.
        /// </summary>
        public void ValidateCompleteExpressions(UbiErrorContainer errors)
        {
            if (Valeur == null || Valeur.DomainDescriptor == null)
            { return; }
            ValidateExpression(Model.ValeurStockeeProperty, errors, null);
            ValidateExpression(Model.ConditionAffectationProperty, errors, null);
        }

        /// <summary>
        /// True when the bulletins manager finds no valid bulletin for this variable. Both the
        /// type-change rule and the deletion rule depend on it.
        /// </summary>
        private bool AucunBulletin()
        {
            return MainManagerObject.BulletinsManagerObject.GetFirstBulletinValide(this) == null;
        }

        /// <summary>
        /// Registered as the Valide rule of the Alias property. "Brut" passes, while "brut",
        /// "1Brut" and "" add the error against an empty property name and return false.
        /// </summary>
        internal bool AliasValide(UbiErrorContainer errorContainer)
        {
            // The alias must start with an upper-case letter. An empty alias is invalid.
            if (string.IsNullOrEmpty(Alias) || !Char.IsUpper(Alias[0]))
            {
                errorContainer.AddError(this, string.Empty, MsgErreursVelnefen.AliasVariableInvalide);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Registered as the Modifiable rule of ValeurDomaine. The domain can change only while no
        /// profile element exists and no valid bulletin uses the variable. A refusal adds nothing
        /// to the error container.
        /// </summary>
        internal bool TypeModifiable(UbiErrorContainer errorContainer)
        {
            if (ElementsProfilVariable.Count != 0 || !AucunBulletin()) // Commence par le plus simple pour économiser des accès
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true in every case; expression errors are only collected into the container, and
        /// only when no processing is running.
        /// </summary>
        internal bool ObjetValide(UbiErrorContainer errorContainer)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.Aucun)
            {
                ValidateCompleteExpressions(errorContainer);
            }
            return true;
        }

        /// <summary>
        /// Regenerates the variable scripts only when no processing is running and no error has
        /// been collected so far, so an invalid object does not trigger generation.
        /// </summary>
        internal bool ActionObjetValide(UbiErrorContainer errorContainer)
        {
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.Aucun && errorContainer.ErrorCount == 0)
            {
                MainManager.PlanPaieManager.GenerationScriptVariables(true);
            }
            return true;
        }

        /// <summary>
        /// Deletion is refused, with an error message formatted with the Alias, as soon as one
        /// valid bulletin is found for the variable.
        /// </summary>
        internal bool ObjetSupprimable(UbiErrorContainer errorContainer)
        {
            if (!AucunBulletin())
            {
                errorContainer.AddError(this, string.Empty, string.Format(MsgErreursVelnefen.SuppressionVariableUtilisee, Alias));
                return false;
            }
            return true;
        }

        /// <summary>
        /// After the base preparation, marks the calculation engine's compilation invalid, so a
        /// compiled state built before this change is not kept as current.
        /// </summary>
        protected override void PrepareForCommit(UbiErrorContainer errorContainer)
        {
            base.PrepareForCommit(errorContainer);
            MainManager.PlanPaieManager.CalculationEngine.InvalidateCompilation();
        }

        /// <summary>
        /// After the base defaults, derives Code from the last variable's Code. When there is no
        /// variable yet, the derivation gets an empty string.
        /// </summary>
        public override void FillDefaultValues()
        {
            base.FillDefaultValues();
            IVariable dernier = MainManagerObject.PlanPaieManagerObject.GetLastVariable();
            Code = ValeurDefautCode(dernier != null ? dernier.Code : "");
        }

        /// <summary>
        /// For example, flags holding only FrontActivee and FrontFavori return false, because the
        /// value flag in Tout is still missing.
        /// </summary>
        private static bool ContexteTrouve(VariableReelleDtoElementEnum elementsTrouves)
        {
            // All three flags must be set: the value and both front flags.
            return (elementsTrouves & VariableReelleDtoElementEnum.Tout) == VariableReelleDtoElementEnum.Tout;
        }

        /// <summary>
        /// For example, FrontActivee alone gives true, and FrontActivee with FrontFavori gives
        /// false whatever the other flags are.
        /// </summary>
        private static bool NeedParametrage(VariableReelleDtoElementEnum elementsTrouves)
        {
            // This returns true unless both front flags, which the settings give, are set.
            return (elementsTrouves & (VariableReelleDtoElementEnum.FrontActivee | VariableReelleDtoElementEnum.FrontFavori)) != (VariableReelleDtoElementEnum.FrontActivee | VariableReelleDtoElementEnum.FrontFavori);
        }

        /// <summary>
        /// Calcule la valeur réelle d'une variable
        /// </summary>
        public UbiVariant GetValeurReelle(IProfil profil, UbiHashtable profilsAIgnorer, bool avecParametrage)
        {
            // The linked profiles are searched while leaving out those in profilsAIgnorer. The
            // list is then passed by reference to the resolution, which reuses it.
            UbiList<IProfil> listeProfilsLies = profil.ChercheProfilsLies(profilsAIgnorer, null);
            IVariableReelleDto variableReelle = GetVariableReelle(profil, ref listeProfilsLies, null, null, avecParametrage);
            // The script is evaluated only when a context can be obtained from the profile.
            // Without one the method returns null, even when a value was found.
            IPaieTransactable context = ScriptEngineHelper.GetContexteFromProfil(profil);
            if (context != null)
            {
                // The resolved DTO's Valeur is evaluated as a variable script under the DTO's
                // Code, in the profile's context.
                return ScriptEngineHelper.EvalueScriptAsVariant(variableReelle.Valeur, ScriptEngineHelper.TypeScriptEnum.VariableScript, variableReelle.Code, context);
            }
            return null;
        }

        /// <summary>
        /// Creates a DTO owned by this variable and records the requesting profile. It then stamps
        /// the theme and group it came from when those associations are given.
        /// </summary>
        internal VariableReelleDto CreeVariableReelle(IProfil profil, IAssociationThemeGroupe associationThemeGroupe, IAssociationGroupeVariable associationGroupeVariable, bool avecParametrage)
        {
            IVariableReelleDto r = (IVariableReelleDto)PaieModel.Instance.PlanPaieModel.VariableReelleDtoModel.CreateObject(this, MainManager);
            r.ProfilDemandeur = profil;
            // Without parametrage, both front flags are marked as already found. ContexteTrouve
            // then depends only on the value being found.
            if (!avecParametrage)
            {
                r.ElementsTrouves = VariableReelleDtoElementEnum.FrontActivee | VariableReelleDtoElementEnum.FrontFavori;
            }
            if (associationThemeGroupe != null)
            {
                r.ThemeOrigine = associationThemeGroupe.Theme;
                r.GroupeOrigine = associationThemeGroupe.Groupe;
                r.PrioriteGroupeOrigine = associationThemeGroupe.Priorite;
            }
            if (associationGroupeVariable != null)
            {
                // Applied after the theme association, so when both are passed the group
                // association's group replaces the one copied from the theme.
                r.GroupeOrigine = associationGroupeVariable.Groupe;
                r.OrdreVariable = associationGroupeVariable.Ordre;
            }
            return (VariableReelleDto)r;
        }

        /// <summary>
        /// When the caller passes null, the linked profiles are computed here and written back
        /// through ref, so a caller looping over variables computes them once.
        /// </summary>
        internal IVariableReelleDto GetVariableReelle(IProfil profil, ref UbiList<IProfil> listeProfilsLies, IAssociationThemeGroupe associationThemeGroupe, IAssociationGroupeVariable associationGroupeVariable, bool avecParametrage)
        {
            VariableReelleDto variableReelle = CreeVariableReelle(profil, associationThemeGroupe, associationGroupeVariable, avecParametrage);
            if (listeProfilsLies == null)
            {
                listeProfilsLies = profil.ChercheProfilsLies();
            }
            return GetVariableReelle(profil, ref listeProfilsLies, variableReelle, true);
        }

        /// <summary>
        /// Fills the DTO from the given profile's own element first. Only on the first call, and
        /// only if the context is still incomplete, it visits the linked profiles in list order. It
        /// stops as soon as all required elements are found.
        /// </summary>
        private IVariableReelleDto GetVariableReelle(IProfil profil, ref UbiList<IProfil> listeProfilsLies, VariableReelleDto variableReelle, bool premierAppel)
        {
            IElementProfilVariable elementProfilVariable = profil.GetElementProfilVariableByVariable(InstanceId);
            variableReelle.RemplitVariableReelleAvecElement(profil, elementProfilVariable);
            if (!ContexteTrouve(variableReelle.ElementsTrouves) && (premierAppel))
            {
                foreach (IProfil profilLie in listeProfilsLies)
                {
                    if (ContexteTrouve(variableReelle.ElementsTrouves))
                    {
                        break;
                    }
                    // Recursive calls pass false, so a linked profile's own linked profiles are
                    // never expanded; the search is one level deep from the requesting profile.
                    GetVariableReelle(profilLie, ref listeProfilsLies, variableReelle, false);
                }
            }
            return variableReelle;
        }

        /// <summary>
        /// Builds a list of resolved DTOs, sorted by the requesting profile's code, for each
        /// profile of the given type that matches the list mode. Resolution runs without
        /// parametrage, so only the value is searched.
        /// </summary>
        private UbiList<IVariableReelleDto> ChercheVariablesReellesLieesImplementation(TypeProfilEnum typeProfil, TousProfilsEnum typeListe)
        {
            IListeVariablesReellesDto liste = (IListeVariablesReellesDto)PaieModel.Instance.PlanPaieModel.ListeVariablesReellesDtoModel.CreateObject(null, MainManager);
            liste.Liste.SetSortCriteria(CstVariableReelleDto.CodeProfilDemandeur);

            foreach (IProfil profil in CstProfil.ScriptEgalTypeProfil(MainManager.PlanPaieManager.GetAllProfils(), typeProfil))
            {
                // Captured before positioning, so the thread's current update can be restored once
                // this profile is done.
                IMiseAJourPlanPaie miseAJourPlanPaieEnCours = PaieVariablesThread.GetMiseAJourPlanPaieEnCours(MainManager);
                if (!profil.EstProfilPlanPaie())
                {
                    UbiDate dateEffet = profil.RecupereDateEffet(false);
                    // A profile that is not itself a payroll-plan profile moves the thread's
                    // current payroll-plan update to the plan for its effective date.
                    profil.PositionnePlanPaiePourPeriode(dateEffet);
                }

                // Because && binds tighter than ||, each mode pairs with its own test. Complet
                // keeps every profile, and SeulementAvecChangement keeps profiles with an element
                // for the current payslip version.
                if (typeListe == TousProfilsEnum.VariablesAffectees && profil.IsVariableAffectee(this) ||
                    typeListe == TousProfilsEnum.SeulementAvecChangement && GetElementProfilVariable(profil, true) != null ||
                    typeListe == TousProfilsEnum.Complet)
                {
                    UbiList<IProfil> listeProfilsLies = profil.ChercheProfilsLies();
                    IVariableReelleDto variableReelle = GetVariableReelle(profil, ref listeProfilsLies, null, null, false);
                    liste.Liste.Add(variableReelle);
                }
                // Si le profil a modifié le plan de paie en cours durant la recherche on le reset avec l'originale.
                if (!profil.EstProfilPlanPaie())
                {
                    // Restores the update captured at the start of this iteration, so the next
                    // profile starts from the same plan.
                    PaieVariablesThread.SetMiseAJourPlanPaieEnCours(miseAJourPlanPaieEnCours);
                }
            }
            // The list is frozen before it is returned.
            return liste.Liste.Freeze();
        }

        private IAssociationGroupeVariable GetAssociationGroupeVariableByGroupeImplementation(Guid idGroupe)
        {
            return GetFromAssociationsGroupeVariable(idGroupe);
        }

        /// <summary>
        /// When no variable has this key, nothing happens. Otherwise the shared duplication helper
        /// copies from it into this object, given the four property names listed here and the true
        /// flag.
        /// </summary>
        private void RecopieImplementation(Guid idVariable)
        {
            IVariable variable = MainManager.PlanPaieManager.GetVariableByPK(idVariable);
            if (variable != null)
            {

                List<string> prop = new List<string>();
                prop.Add("Code");
                prop.Add("Alias");
                prop.Add("AliasUnique");
                prop.Add("FlagSage");
                PaieHelperObject.Duplique(variable, this, prop, true);
            }
        }
        #endregion Implementation

        #region Propriétés
        /// <summary>
        /// Without the shift flag the base lookup with shift is used, otherwise the lookup without
        /// shift. Both results are cast to IVariableVersion.
        /// </summary>
        private IVariableVersion VersionEnCoursImplementation
        {
            get
            {
                if (!CalculDecalageDesactive)
                {
                    return (IVariableVersion)GetVersionEnCours(this, MainManager);
                }
                return (IVariableVersion)GetVersionEnCoursSansDecalage(this, MainManager);
            }
            // Changes the thread-wide current update instead of storing anything on this object; a
            // null value is dereferenced and throws.
            set { PaieVariablesThread.SetMiseAJourPlanPaieEnCours(value.MiseAJourPlanPaie); }
        }
        #endregion

        #region Helpers Implementation

        /// <summary>
        /// When the entity is not accessed directly, the value comes from the current version.
        /// Otherwise the delegate reads the stored properties.
        /// </summary>
        private UbiVariant GetValeur(PaieHelperObject.UbiVariantGetterDelegate getterDelegate)
        {
            if (!AccedeEntite())
            { return VersionEnCours.Valeur; }
            return getterDelegate.Invoke();
        }

        /// <summary>
        /// In calculation processing the value is written straight to the stored properties, with
        /// no version handling.
        /// </summary>
        private void SetValeur(PaieHelperObject.UbiVariantSetterDelegate setterDelegate, UbiVariant valueToSet)
        {
            // Pour le traitement on n'utilise pas le système implicite et on force l'écriture.
            if (PaieVariablesThread.TypeTraitement == TypeTraitementEnum.Calculs)
            {
                setterDelegate.Invoke(valueToSet);
                return;
            }

            // Outside calculations, the current version must first be checked, then made to match
            // the thread's current update before the value is written.
            PlanPaieHelper.CheckCurrentVersionNotFromMapper(this);
            // When no version exists, or it belongs to another update than the thread's current
            // one, a new version is created. VersionEnCours is then resolved again for the write
            // below.
            if (VersionEnCours == null || VersionEnCours.MiseAJourPlanPaie != PaieVariablesThread.GetMiseAJourPlanPaieEnCours(MainManager))
            { CreateVersion(); }

            VersionEnCours.Valeur = valueToSet;

            // The version always receives the value here, while the stored properties get it only
            // when ModifieEntite allows it.
            if (ModifieEntite())
            {
                setterDelegate.Invoke(valueToSet);
            }
        }

        /// <summary>
        /// Read and write both go through the version-aware GetValeur and SetValeur. The lambdas
        /// defer the stored-property access until those methods choose to use it.
        /// </summary>
        private UbiVariant ValeurImplementation
        {
            get { return GetValeur(() => ValeurDataAccess); }
            set { SetValeur((valueToSet) => { this.SetVariantPropertyValue(valueToSet, Model.ValeurDomaineProperty, Model.ValeurStockeeProperty); }, value); }
        }

        /// <summary>
        /// Fills one edit row from this variable. Valeur is read several times and each read goes
        /// through GetValeur; a null Valeur or domain descriptor throws here.
        /// </summary>
        private void InitialiseEditionImplementation(IListeVariables etatVariable)
        {
            etatVariable.Alias = Alias;
            etatVariable.Libelle = Libelle;
            etatVariable.Niveau = Niveau;
            // The edit value is a new variant created from Valeur with ValeurStockee, rather than
            // the Valeur object itself.
            etatVariable.Valeur = Valeur.NewVariantFromValue(ValeurStockee);
            etatVariable.ValeurValueLabel = Valeur.AsEditFormat;
            etatVariable.TypeVariableLabel = Valeur.DomainDescriptor.Name;
            IMiseAJourPlanPaie planPaieEncours = PaieVariablesThread.GetMiseAJourPlanPaieEnCours(MainManager);
            etatVariable.PlanPaie = planPaieEncours.Libelle;
        }

        /// <summary>
        /// Without filtering, the live link collection itself is returned. With filtering, a new
        /// list holds only the links valid for the current payslip version. The following filter
        /// methods work the same way.
        /// </summary>
        private UbiList<IAssociationCumulVariable> GetAssociationsCumulVariableImplementation(bool filtreVersion)
        {
            if (!filtreVersion)
            {
                return AssociationCumulVariable;
            }
            UbiList<IAssociationCumulVariable> liste = PaieUbiList.PlanPaie.NewAssociationCumulVariableCollection();
            foreach (IAssociationCumulVariable associationCumulVariable in AssociationCumulVariable)
            {
                if (associationCumulVariable.IsForCurrentPayslipVersion)
                {
                    liste.Add(associationCumulVariable);
                }
            }
            return liste;
        }

        private UbiList<IAssociationProfilVariable> GetAssociationsProfilVariableImplementation(bool filtreVersion)
        {
            if (!filtreVersion)
            {
                return AssociationsProfilVariable;
            }
            UbiList<IAssociationProfilVariable> liste = PaieUbiList.PlanPaie.NewAssociationProfilVariableCollection();
            foreach (IAssociationProfilVariable associationProfilVariable in AssociationsProfilVariable)
            {
                if (associationProfilVariable.IsForCurrentPayslipVersion)
                {
                    liste.Add(associationProfilVariable);
                }
            }
            return liste;
        }

        /// <summary>
        /// Returns null when the profile has no element for this variable, or when filtering is
        /// asked and the element is not for the current payslip version.
        /// </summary>
        internal IElementProfilVariable GetElementProfilVariable(IProfil profil, bool filtreVersion)
        {
            IElementProfilVariable elementProfilVariable = GetFromElementsProfilVariable(profil.InstanceId);
            if (elementProfilVariable != null)
            {
                if (!filtreVersion || elementProfilVariable.IsForCurrentPayslipVersion)
                {
                    return elementProfilVariable;
                }
            }
            return null;
        }

        private UbiList<IElementProfilVariable> GetElementsProfilVariableImplementation(bool filtreVersion)
        {
            if (!filtreVersion)
            {
                return ElementsProfilVariable;
            }
            UbiList<IElementProfilVariable> liste = PaieUbiList.PlanPaie.NewElementProfilVariableCollection();
            foreach (IElementProfilVariable elementProfilVariable in ElementsProfilVariable)
            {
                if (elementProfilVariable.IsForCurrentPayslipVersion)
                {
                    liste.Add(elementProfilVariable);
                }
            }
            return liste;
        }

        /// <summary>
        /// With filtering, the cumuls are collected from the filtered links, not from the indirect
        /// CumulVariables collection used without filtering.
        /// </summary>
        private UbiList<ICumulVariable> GetCumulVariablesImplementation(bool filtreVersion)
        {
            if (!filtreVersion)
            {
                return CumulVariables;
            }
            UbiList<ICumulVariable> liste = PaieUbiList.PlanPaie.NewCumulVariableCollection();
            foreach (IAssociationCumulVariable associationCumulVariable in AssociationCumulVariable)
            {
                if (associationCumulVariable.IsForCurrentPayslipVersion)
                {
                    liste.Add(associationCumulVariable.CumulVariable);
                }
            }
            return liste;
        }

        /// <summary>
        /// Filtered profiles are taken from each association valid for the current payslip version.
        /// </summary>
        private UbiList<IProfil> GetProfilsImplementation(bool filtreVersion)
        {
            if (!filtreVersion)
            {
                return Profils;
            }
            UbiList<IProfil> liste = PaieUbiList.PlanPaie.NewProfilCollection();
            foreach (IAssociationProfilVariable associationProfilVariable in AssociationsProfilVariable)
            {
                if (associationProfilVariable.IsForCurrentPayslipVersion)
                {
                    liste.Add(associationProfilVariable.Profil);
                }
            }
            return liste;
        }

        /// <summary>
        /// Filtered modifier profiles come from the profile elements valid for the current payslip
        /// version.
        /// </summary>
        private UbiList<IProfil> GetProfilsModificateursImplementation(bool filtreVersion)
        {
            if (!filtreVersion)
            {
                return ProfilsModificateurs;
            }
            UbiList<IProfil> liste = PaieUbiList.PlanPaie.NewProfilCollection();
            foreach (IElementProfilVariable elementProfilVariable in ElementsProfilVariable)
            {
                if (elementProfilVariable.IsForCurrentPayslipVersion)
                {
                    liste.Add(elementProfilVariable.Profil);
                }
            }
            return liste;
        }



        /// <summary>
        /// Called through the FactoryContext handler after each Alias set, so AliasUnique follows
        /// Alias.
        /// </summary>
        private void OnAfterSetAlias()
        {
            AliasUnique = PaieHelperObject.GetAliasUnique(Alias);
        }

        /// <summary>
        /// The stored flag is handed to the preferences helper as the fallback, and the helper's
        /// result is what FrontActivee returns. On set, the helper receives a callback that writes
        /// the stored flag.
        /// </summary>
        private bool FrontActiveeImplementation
        {
            get { return PreferencesHelper.GetBooleanValue(this, Model.FrontActiveeProperty.Name, FrontActiveeDataAccess); }
            set { PreferencesHelper.SetBooleanValue(this, Model.FrontActiveeProperty.Name, value, (val) => { FrontActiveeDataAccess = value; }); }
        }

        /// <summary>
        /// Same preference-backed scheme as FrontActiveeImplementation, keyed by the FrontFavori
        /// property name.
        /// </summary>
        private bool FrontFavoriImplementation
        {
            get { return PreferencesHelper.GetBooleanValue(this, Model.FrontFavoriProperty.Name, FrontFavoriDataAccess); }
            set { PreferencesHelper.SetBooleanValue(this, Model.FrontFavoriProperty.Name, value, (val) => { FrontFavoriDataAccess = value; }); }
        }

        #endregion

        #region Factory

        /// <summary>
        /// The factory is also the variable's model, since it derives from VariableModel. The
        /// instance's Model property relies on that when it casts GetFactory().
        /// </summary>
        [Serializable]
        public sealed class Factory : Model.PlanPaie.VariableModel, IMasterDataFactory
        {
            internal Factory(PaieModel model)
            : base(model, typeof(VariableObject), "IVariable")
            {
                // The context is created once per factory, and its constructor wires the alias
                // handler and the rules.
                Context = new FactoryContext(this);
            }

            #region Instance

            /// <summary>
            /// Every instance is built here, through the private constructor, with this factory as
            /// its model.
            /// </summary>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                return new VariableObject(this, mainManager);
            }

            #endregion

            /// <summary>
            /// Cette classe fournit le contexte des classes et instances de la BO
            /// </summary>
            public sealed new class FactoryContext : CalculObject.Factory.FactoryContext
            {
                #region Constructors

                /// <summary>
                /// Subscribes to the Alias property's after-set event on the model, then registers
                /// the property and object rules. Handlers are attached once per context, not once
                /// per instance.
                /// </summary>
                internal FactoryContext(Model.PlanPaie.VariableModel model)
                : base(model)
                {
                    model.AliasProperty.OnAfterSet += OnAfterSetEventHandlerForAlias;
                    FactoryContextConstructorUserCode();
                }

                #endregion

                #region Events

                /// <summary>
                /// Every instance raising this event is cast to VariableObject; another
                /// transactable type would throw InvalidCastException.
                /// </summary>
                private void OnAfterSetEventHandlerForAlias(UbiTransactable instance)
                {
                    ((VariableObject)instance).OnAfterSetAlias();
                }
                #endregion

                #region Helpers

                /// <summary>
                /// Hides the base Model with the typed VariableModel, so the rule registrations can
                /// reach the variable's property descriptors.
                /// </summary>
                public new Model.PlanPaie.VariableModel Model { get { return (Model.PlanPaie.VariableModel)base.Model; } }

                private void FactoryContextConstructorUserCode()
                {
                    // Rules are bound by property name: the alias check validates Alias, and the
                    // type-change check decides whether ValeurDomaine is modifiable.
                    AjouteReglePropriete(ReglesPropriete.Valide, Model.AliasProperty.Name, AliasValide);
                    AjouteReglePropriete(ReglesPropriete.Modifiable, Model.ValeurDomaineProperty.Name, TypeModifiable);
                    // Object rules: validation, the action run when the object is valid, and the
                    // deletion check.
                    AjouteRegleObjet(ReglesObjet.Valide, ObjetValide);
                    AjouteRegleObjet(ReglesObjet.ActionSiObjetValide, ActionObjetValide);
                    AjouteRegleObjet(ReglesObjet.Supprimable, ObjetSupprimable);
                }

                /// <summary>
                /// Each adapter casts the generic instance to VariableObject and forwards it to the
                /// instance method of the same name. The cast throws for another type.
                /// </summary>
                private bool AliasValide(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
                {
                    return ((VariableObject)paieInstance).AliasValide(errorContainer);
                }

                private bool TypeModifiable(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
                {
                    return ((VariableObject)paieInstance).TypeModifiable(errorContainer);
                }

                private bool ObjetValide(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
                {
                    return ((VariableObject)paieInstance).ObjetValide(errorContainer);
                }

                private bool ActionObjetValide(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
                {
                    return ((VariableObject)paieInstance).ActionObjetValide(errorContainer);
                }

                private bool ObjetSupprimable(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
                {
                    return ((VariableObject)paieInstance).ObjetSupprimable(errorContainer);
                }

                #endregion
            }
        }

        #endregion
    }
}
