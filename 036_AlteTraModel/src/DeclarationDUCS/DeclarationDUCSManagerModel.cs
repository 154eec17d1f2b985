using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDUCS;


namespace AlteTra.Model.DeclarationDUCS
{
    #region DeclarationDUCSManagerModel
    [Serializable()]
    public abstract class DeclarationDUCSManagerModel : PaieTransactableModel
    {

        public readonly UbiProperty ColDUCSProperty;

        public readonly UbiProperty ColCodeDUCSProperty;

        public readonly UbiProperty ColOrganismeDUCSProperty;

        public readonly UbiProperty ColFormatCodeDUCSProperty;

        public readonly UbiProperty ColSuffixeFormatCodeDUCSProperty;

        public readonly UbiProperty ColSuffixeDUCSProperty;

        public readonly UbiProperty ColSuffixeRubriqueDUCSProperty;

        public readonly UbiProperty ColEtablissementDUCSProperty;
        public readonly UbiProperty ColParametrageDUCSRedacteurProperty;
        public readonly UbiProperty ColCodeDUCSChangementValeurProperty;
        public readonly UbiProperty ColGroupeOrganismesDUCSProperty;
        public readonly UbiProperty ColGroupeOrganismesDUCSBanqueProperty;
        public readonly UbiProperty ColCodeDUCSRetraiteChangementValeurProperty;
        public readonly UbiProperty ColSuffixeBulletinRubriqueDUCSProperty;

        protected DeclarationDUCSManagerModel(UbiBaseWorld world, System.Type type, string name, string externalName) : base(world, type, name, externalName)
        {
			// Flags this model as a manager, before any property is created.
			SetIsManager();

            // Collection properties of the manager. Each index string names an interface index and
            // takes one wildcard per key part: "(*,*)" for two-part keys, five for IDUCS. The
            // count must match the index it names.
            ColDUCSProperty = new UbiProperty(this, "dUCSs", UbiCollection.DefaultDomain, "IDUCS.IdxSecondaryKey(*,*,*,*,*)");          
            ColCodeDUCSProperty = new UbiProperty(this, "codeDUCSs", UbiCollection.DefaultDomain, "ICodeDUCS.IdxSecondaryKey(*)");          
            ColOrganismeDUCSProperty = new UbiProperty(this, "organismeDUCSs", UbiCollection.DefaultDomain, "IOrganismeDUCS.IdxSecondaryKey(*)");          
            ColFormatCodeDUCSProperty = new UbiProperty(this, "formatCodeDUCSs", UbiCollection.DefaultDomain, "IFormatCodeDUCS.IdxSecondaryKey(*)");          
            ColSuffixeFormatCodeDUCSProperty = new UbiProperty(this, "suffixeFormatCodeDUCSs", UbiCollection.DefaultDomain, "ISuffixeFormatCodeDUCS.IdxSecondaryKey(*,*)");          
            // These collections use the primary key, not the secondary key, so they are listed by
            // instance id.
            ColSuffixeDUCSProperty = new UbiProperty(this, "suffixeDUCSs", UbiCollection.DefaultDomain, "ISuffixeDUCS.IdxPrimaryKey(*)");          
            ColSuffixeRubriqueDUCSProperty = new UbiProperty(this, "suffixeRubriqueDUCSs", UbiCollection.DefaultDomain, "ISuffixeRubriqueDUCS.IdxSecondaryKey(*)");          
            ColEtablissementDUCSProperty = new UbiProperty(this, "etablissementDUCSs", UbiCollection.DefaultDomain, "IEtablissementDUCS.IdxSecondaryKey(*)");          
            ColParametrageDUCSRedacteurProperty = new UbiProperty(this, "parametrageDUCSRedacteurs", UbiCollection.DefaultDomain, "IParametrageDUCSRedacteur.IdxPrimaryKey(*)");          
            ColCodeDUCSChangementValeurProperty = new UbiProperty(this, "codeDUCSChangementValeurs", UbiCollection.DefaultDomain, "ICodeDUCSChangementValeur.IdxSecondaryKey(*,*)");          
            ColGroupeOrganismesDUCSProperty = new UbiProperty(this, "groupeOrganismesDUCSs", UbiCollection.DefaultDomain, "IGroupeOrganismesDUCS.IdxSecondaryKey(*)");          
            ColGroupeOrganismesDUCSBanqueProperty = new UbiProperty(this, "groupeOrganismesDUCSBanques", UbiCollection.DefaultDomain, "IGroupeOrganismesDUCSBanque.IdxPrimaryKey(*)");          
            ColCodeDUCSRetraiteChangementValeurProperty = new UbiProperty(this, "codeDUCSRetraiteChangementValeurs", UbiCollection.DefaultDomain, "ICodeDUCSRetraiteChangementValeur.IdxSecondaryKey(*,*)");          
            ColSuffixeBulletinRubriqueDUCSProperty = new UbiProperty(this, "suffixeBulletinRubriqueDUCSs", UbiCollection.DefaultDomain, "ISuffixeBulletinRubriqueDUCS.IdxSecondaryKey(*)");          

            // Called last, after every collection property exists. Subclasses fill the sub-model
            // properties here, and those properties stay null until they do. This runs from the
            // base constructor, before the subclass constructor body and its field initialisers
            // have run.
            InitSubFactories();

        } //end of constructor
        
        /// <summary>
        /// Overrides assign each protected-set model property below. It runs during base
        /// construction, so overrides must not rely on their own instance state being set.
        /// </summary>
        protected abstract void InitSubFactories();

        //Helper functions to get model abstract factory classes instances
        public DUCSModel DUCSModel { get; protected set; }

        public CodeDUCSModel CodeDUCSModel { get; protected set; }

        public AssociationOrganismeRubriqueModel AssociationOrganismeRubriqueModel { get; protected set; }

        public OrganismeDUCSModel OrganismeDUCSModel { get; protected set; }

        public FormatCodeDUCSModel FormatCodeDUCSModel { get; protected set; }

        public SuffixeFormatCodeDUCSModel SuffixeFormatCodeDUCSModel { get; protected set; }

        public SuffixeDUCSModel SuffixeDUCSModel { get; protected set; }

        public SuffixeRubriqueDUCSModel SuffixeRubriqueDUCSModel { get; protected set; }

        public EtablissementDUCSModel EtablissementDUCSModel { get; protected set; }

        public ParametrageDUCSRedacteurModel ParametrageDUCSRedacteurModel { get; protected set; }

        public CodeDUCSChangementValeurModel CodeDUCSChangementValeurModel { get; protected set; }

        public GroupeOrganismesDUCSModel GroupeOrganismesDUCSModel { get; protected set; }

        public GroupeOrganismesDUCSBanqueModel GroupeOrganismesDUCSBanqueModel { get; protected set; }

        public CodeDUCSRetraiteChangementValeurModel CodeDUCSRetraiteChangementValeurModel { get; protected set; }

        public SuffixeBulletinRubriqueDUCSModel SuffixeBulletinRubriqueDUCSModel { get; protected set; }

    } //end of DeclarationDUCSManagerModel
    #endregion DeclarationDUCSManagerModel

    #region DUCS

    #region DUCSModel
    [Serializable()]
    public abstract class DUCSModel : PaieTransactableModel
    {
        public readonly UbiProperty DateDebutProperty;

        public readonly UbiProperty DateFinProperty;

        public readonly UbiProperty FichierDeclarationProperty;

        public readonly UbiProperty IdOrganismeProperty;

        public readonly UbiProperty IdEtablissementProperty;

        public readonly UbiProperty AvecRegroupementProperty;

        public readonly UbiProperty ModeTestProperty;

        public readonly UbiProperty EstTRProperty;

        public readonly UbiProperty SalDeclEDIProperty;

        public readonly UbiProperty DatePaiementProperty;

        public readonly UbiProperty IdGroupeOrganismeProperty;

        public readonly UbiProperty OrganismeProperty;

        public readonly UbiProperty EtablissementProperty;
        public readonly UbiProperty GroupeOrganismesDUCSProperty;

        protected DUCSModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "DUCS")
        {
            DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain, UbiProperty.Flags.Mandatory);          
            DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain, UbiProperty.Flags.Mandatory);          
            // The generated declaration file is stored as a byte array, and it is marked as a
            // result on the next line.
            FichierDeclarationProperty = new UbiProperty(this, "FichierDeclaration", UbiByteArray.Domain.Make(true));          
            FichierDeclarationProperty.SetIsResult();
            // Nullable, unlike IdEtablissement, because a declaration may target a group of bodies
            // instead: IdGroupeOrganisme is nullable as well, and both sit in the secondary key.
            IdOrganismeProperty = new UbiProperty(this, "IdOrganisme", UbiGuid.NullableDomain);          
            IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);          
            AvecRegroupementProperty = new UbiProperty(this, "AvecRegroupement", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);          
            ModeTestProperty = new UbiProperty(this, "ModeTest", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);          
            EstTRProperty = new UbiProperty(this, "EstTR", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);          
            SalDeclEDIProperty = new UbiProperty(this, "SalDeclEDI", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);          
            DatePaiementProperty = new UbiProperty(this, "DatePaiement", UbiDate.DefaultDomain, UbiProperty.Flags.Mandatory);          
            IdGroupeOrganismeProperty = new UbiProperty(this, "IdGroupeOrganisme", UbiGuid.NullableDomain);          
            // Navigation is resolved from IdOrganisme through the body's primary key. The domain
            // is given as a type name thunk, so the IOrganisme model in the Dossier namespace is
            // looked up by that string, and renaming it there breaks this reference.
            OrganismeProperty = new UbiProperty(this, "Organisme", new UbiDomainThunk("AlteTra.Model.Dossier.IOrganisme"), "IOrganisme.IdxPrimaryKey(IdOrganisme)", UbiProperty.Flags.Final);          
            // Mandatory and Final, matching IdEtablissement, which is mandatory; a declaration
            // always belongs to an establishment.
            EtablissementProperty = new UbiProperty(this, "Etablissement", new UbiDomainThunk("AlteTra.Model.Dossier.IEtablissement"), "IEtablissement.IdxPrimaryKey(IdEtablissement)", UbiProperty.Flags.Final|UbiProperty.Flags.Mandatory);          
            // Resolved from IdGroupeOrganisme. It is not mandatory, since that id is nullable.
            GroupeOrganismesDUCSProperty = new UbiProperty(this, "GroupeOrganismesDUCS", new UbiDomainThunk("AlteTra.Model.DeclarationDUCS.IGroupeOrganismesDUCS"), "IGroupeOrganismesDUCS.IdxPrimaryKey(IdGroupeOrganisme)", UbiProperty.Flags.Final);          

            // Secondary key over group, body, establishment, end date and start date, in that
            // order. It identifies one declaration per establishment and period for a given body
            // or group; the trailing true is passed as for the CodeDUCS key. The manager's "dUCSs"
            // collection is indexed with five wildcards, one per key part, so adding, removing or
            // reordering a part here means changing that collection's index string too.
            this.MakeSecondaryKey(new UbiProperty[]{IdGroupeOrganismeProperty, IdOrganismeProperty, IdEtablissementProperty, DateFinProperty, DateDebutProperty}, true);

            // Each foreign id points at InstanceId on IPaieTransactable, the base all these models
            // derive from, rather than at a specific table.
            IdOrganismeProperty.PropertyReferences = new[] {new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            IdEtablissementProperty.PropertyReferences = new[] {new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            IdGroupeOrganismeProperty.PropertyReferences = new[] {new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};

            // Table and external name are both "DUCS"; changing either one alone would split the
            // model from its stored table.
            this.TableName = "DUCS";
            // DUCS models refuse factory patchers, while CodeDUCS below allows them.
            CanHaveFactoryPatcher = false;
            ConstructorUserCode();
        } //end of constructor
			

        /// <summary>
        /// Create and initialize a collection of
        /// <see cref="AlteTra.Model.DeclarationDUCS.IDUCS"/>.
        /// </summary>
        public new UbiList<IDUCS> NewCollection()
        {
            // The cast holds because the overload below always builds a UbiList of IDUCS.
            return (UbiList<IDUCS>) base.NewCollection();
        } //end of NewCollection()

        /// <summary>
        /// Create a collection of <see cref="AlteTra.Model.DeclarationDUCS.IDUCS"/>
        /// initialized from the indicated contents, idle (not yet non-dirty)
        /// ordered according to the given sort expressions and sort bits and
        /// access permission.
        /// </summary>
        /// <returns>The created collection.</returns>
        /// <param name="contents">Array of object contents:
        /// one value for each property that the domain has (in correct order), or null to keep the initial contents.</param>
        /// <param name="sortExpressions">
        /// An in-order array of <see cref="UbiExpression"/> to sort the
        /// collection by, or null to leave the collection unsorted.
        /// </param>
        /// <param name="sortBits">Is a bit mask. When bit "Descending" is set, the sort is descending, otherwise it's ascending.</param>
        /// <param name="restrictingValues">
        /// An array of values to satisfy before an object can be added to the
        /// collection, or null for no restrictions.
        /// </param>
        /// <param name="readOnly">
        /// <c>true</c>, if the returned <see cref="UbiCollection"/> must be read-only.
        /// </param>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // contents, sortExpressions and restrictingValues may be null, as described above.
            return new UbiList<IDUCS>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        } //end of NewCollection(object[], UbiExpression[], int, object[], bool)

        protected override string GetDefaultRegistrationKey()
        {
            // This key must match the full name of the IDUCS interface.
            return "AlteTra.Model.DeclarationDUCS.IDUCS";
        } //end of GetDefaultRegistrationKey()

        public override ResourceManager GetResourceManager()
        {
            return DeclarationDUCSBaseStrings.ResourceManager;
        }

        #region ConstructorUserCode
        /// <summary>
        /// This function is called inside constructor.
        /// </summary>
        private void ConstructorUserCode()
        {
        } //end of ConstructorUserCode()
        #endregion ConstructorUserCode
    } //end of DUCSModel
    #endregion DUCSModel

    #endregion DUCS

    #region CodeDUCS

    #region CodeDUCSModel
    [Serializable()]
    public abstract class CodeDUCSModel : PaieTransactableModel
    {
        public readonly UbiProperty CodeProperty;
        public readonly UbiProperty LibelleProperty;
        public readonly UbiProperty IdFormatCodeDUCSProperty;
        public readonly UbiProperty CodeSubstitutionProperty;
        public readonly UbiProperty RubriquesMontantNulProperty;
        public readonly UbiProperty QualifiantSubstitution1Property;
        public readonly UbiProperty QualifiantSubstitution2Property;
        public readonly UbiProperty AssociationsOrganismeRubriqueProperty;
        public readonly UbiProperty FormatCodeDUCSProperty;
        public readonly UbiProperty CodeDUCSChangementValeursProperty;
        public readonly UbiProperty RubriquesProperty;

        public readonly UbiIndex IdxFormatCodeDUCSIndex;

        protected CodeDUCSModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "CodeDUCS")
        {
            // Mandatory code of at most 40 characters; it alone forms the secondary key further
            // down, so codes must be unique.
            CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.LetterNumberDash, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Mandatory);          
            LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.LetterNumberDash, UbiString.Domain.CharConstraintEnum.None, false, true));          
            IdFormatCodeDUCSProperty = new UbiProperty(this, "IdFormatCodeDUCS", UbiGuid.NullableDomain);          
            // Substitution text and its two qualifiers allow up to 1024 characters each.
            CodeSubstitutionProperty = new UbiProperty(this, "CodeSubstitution", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.LetterNumberDash, UbiString.Domain.CharConstraintEnum.None, false, true));          
            RubriquesMontantNulProperty = new UbiProperty(this, "RubriquesMontantNul", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);          
            QualifiantSubstitution1Property = new UbiProperty(this, "QualifiantSubstitution1", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.LetterNumberDash, UbiString.Domain.CharConstraintEnum.None, false, true));          
            QualifiantSubstitution2Property = new UbiProperty(this, "QualifiantSubstitution2", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.LetterNumberDash, UbiString.Domain.CharConstraintEnum.None, false, true));          
            // The relation collections are filtered on this code's InstanceId through the
            // IdxCodeDUCS index of the related type. The trailing wildcard leaves the second key
            // part open.
            AssociationsOrganismeRubriqueProperty = new UbiProperty(this, "AssociationsOrganismeRubrique", UbiCollection.DefaultDomain, "IAssociationOrganismeRubrique.IdxCodeDUCS(InstanceId,*)", UbiProperty.Flags.Relation);          
            FormatCodeDUCSProperty = new UbiProperty(this, "FormatCodeDUCS", UbiBaseObject.DefaultDomain, "IFormatCodeDUCS.IdxPrimaryKey(IdFormatCodeDUCS)");          
            CodeDUCSChangementValeursProperty = new UbiProperty(this, "CodeDUCSChangementValeurs", UbiCollection.DefaultDomain, "ICodeDUCSChangementValeur.IdxCodeDUCS(InstanceId,*)", UbiProperty.Flags.Relation);          
            // This one has no Relation flag, unlike the two collections above it.
            RubriquesProperty = new UbiProperty(this, "Rubriques", UbiCollection.DefaultDomain, "IRubrique.IdxCodeDUCS(InstanceId,*)");          

            // Index on format id followed by InstanceId. The instance id makes every entry
            // distinct even when many codes share one format or have none, because
            // IdFormatCodeDUCS is nullable.
            IdxFormatCodeDUCSIndex = new UbiIndex(this, "IdxFormatCodeDUCS", new UbiProperty[] {IdFormatCodeDUCSProperty, InstanceIdProperty}, true, true, "", true);

            this.MakeSecondaryKey(new UbiProperty[]{CodeProperty}, true);

            IdFormatCodeDUCSProperty.PropertyReferences = new[] {new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};

            this.TableName = "CodeDUCS";
            // Unlike DUCSModel, this model allows a factory patcher.
            CanHaveFactoryPatcher = true;
            ConstructorUserCode();
        } //end of constructor
			

        /// <summary>
        /// Create and initialize a collection of
        /// <see cref="AlteTra.Model.DeclarationDUCS.ICodeDUCS"/>.
        /// </summary>
        public new UbiList<ICodeDUCS> NewCollection()
        {
            // The cast holds because the overload below always builds a UbiList of ICodeDUCS.
            return (UbiList<ICodeDUCS>) base.NewCollection();
        } //end of NewCollection()

        /// <summary>
        /// Create a collection of <see cref="AlteTra.Model.DeclarationDUCS.ICodeDUCS"/>
        /// initialized from the indicated contents, idle (not yet non-dirty)
        /// ordered according to the given sort expressions and sort bits and
        /// access permission.
        /// </summary>
        /// <returns>The created collection.</returns>
        /// <param name="contents">Array of object contents:
        /// one value for each property that the domain has (in correct order), or null to keep the initial contents.</param>
        /// <param name="sortExpressions">
        /// An in-order array of <see cref="UbiExpression"/> to sort the
        /// collection by, or null to leave the collection unsorted.
        /// </param>
        /// <param name="sortBits">Is a bit mask. When bit "Descending" is set, the sort is descending, otherwise it's ascending.</param>
        /// <param name="restrictingValues">
        /// An array of values to satisfy before an object can be added to the
        /// collection, or null for no restrictions.
        /// </param>
        /// <param name="readOnly">
        /// <c>true</c>, if the returned <see cref="UbiCollection"/> must be read-only.
        /// </param>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<ICodeDUCS>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        } //end of NewCollection(object[], UbiExpression[], int, object[], bool)

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationDUCS.ICodeDUCS";
        } //end of GetDefaultRegistrationKey()

        public override ResourceManager GetResourceManager()
        {
            return DeclarationDUCSBaseStrings.ResourceManager;
        }

        #region ConstructorUserCode
        /// <summary>
        /// This function is called inside constructor.
        /// </summary>
        private void ConstructorUserCode()
        {
        } //end of ConstructorUserCode()
        #endregion ConstructorUserCode
    } //end of CodeDUCSModel
    #endregion CodeDUCSModel

    #endregion CodeDUCS
}
