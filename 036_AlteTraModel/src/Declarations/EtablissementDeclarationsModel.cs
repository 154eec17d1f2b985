using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Declarations
{
    /// <remarks>
    /// <p>
    /// Rôle : Transactable
    /// </p>
    /// </remarks>
    [Serializable]
    public abstract partial class EtablissementDeclarationsModel : AlteTra.Model.Main.PaieTransactableModel
    {
        #region Attributes

        /// <summary>
        /// A EtablissementDeclarations is specialized by an Etablissement).
        /// [Required]
        /// </summary>

        public readonly UbiProperty IdEtablissementProperty;

        /// <summary>
        /// [Optional]
        /// </summary>

        public readonly UbiProperty IdContactDeclarationsProperty;

        /// <summary>
        /// [Optional]
        /// </summary>

        public readonly UbiProperty IdContactDSIJsProperty;

        /// <summary>
        /// [Optional], 100 caracters length
        /// </summary>

        public readonly UbiProperty MSAUniteGestionProperty;
        //
        //The corresponding domain is : ASCII( 100, Min 0, * ) for a DefaultProperty declaration.

        /// <summary>
        /// [Optional]
        /// </summary>

        public readonly UbiProperty IdContactDADSUsProperty;

        /// <summary>
        /// [Optional]
        /// </summary>

        public readonly UbiProperty IdContactDUCSsProperty;

        /// <summary>
        /// [Optional], 100 caracters length
        /// </summary>

        public readonly UbiProperty MSACodeActiviteProfessionnelleProperty;
        //
        //The corresponding domain is : ASCII( 100, Min 0, * ) for a DefaultProperty declaration.

        #endregion //Attributes

        #region Referencias

        /// <summary>
        /// Returns the ContactDeclarations.
        /// (see <code>ContactDeclarations</code> for more information)
        /// </summary>
        public readonly UbiProperty ContactDeclarationsProperty;

        /// <summary>
        /// A EtablissementDeclarations is specialized by an Etablissement ).
        /// [Required]
        /// </summary>
        public readonly UbiProperty EtablissementDUCSProperty;

        /// <summary>
        /// [Optional]
        /// </summary>
        public readonly UbiProperty ContactDADSUsProperty;

        /// <summary>
        /// [Optional]
        /// </summary>
        public readonly UbiProperty ContactDSIJsProperty;

        /// <summary>
        /// [Optional]
        /// </summary>
        public readonly UbiProperty ContactDUCSsProperty;

        /// <summary>
        /// A EtablissementDeclarations is specialized by an Etablissement ( see the referenceProperty
        /// EtablissementDeclarations for more information).
        /// [Required]
        /// </summary>
        public readonly UbiProperty EtablissementProperty;

        #endregion //Referencias

        /// <summary>
        /// The external name passed to the base is always "EtablissementDeclarations", so
        /// subclasses cannot rename the entity; the name must stay in line with the table name set
        /// further down.
        /// </summary>
        protected EtablissementDeclarationsModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "EtablissementDeclarations")
        {

            #region Attributes Creation

            /// <summary>
            /// A EtablissementDeclarations is specialized by an Etablissement).
            /// [Required]
            /// </summary>

            this.IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", Valdera.Kernel.Core.UbiGuid.DefaultDomain, UbiProperty.Flags.SecondaryKey);

            /// <summary>
            /// [Optional]
            /// </summary>

            this.IdContactDeclarationsProperty = new UbiProperty(this, "IdContactDeclarations", Valdera.Kernel.Core.UbiGuid.NullableDomain);

            /// <summary>
            /// [Optional]
            /// </summary>

            this.IdContactDSIJsProperty = new UbiProperty(this, "IdContactDSIJs", Valdera.Kernel.Core.UbiGuid.NullableDomain);

            /// <summary>
            /// [Optional], 100 caracters length
            /// </summary>

            this.MSAUniteGestionProperty = new UbiProperty(this, "MSAUniteGestion",
                                                          Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equal,
                                                                Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.ASCII, false, true));
            //
            //The corresponding domain is : ASCII( 100, Min 0, * ) for a DefaultProperty declaration.

            /// <summary>
            /// [Optional]
            /// </summary>

            this.IdContactDADSUsProperty = new UbiProperty(this, "IdContactDADSUs", Valdera.Kernel.Core.UbiGuid.NullableDomain);

            /// <summary>
            /// [Optional]
            /// </summary>

            this.IdContactDUCSsProperty = new UbiProperty(this, "IdContactDUCSs", Valdera.Kernel.Core.UbiGuid.NullableDomain);

            /// <summary>
            /// [Optional], 100 caracters length
            /// </summary>

            this.MSACodeActiviteProfessionnelleProperty = new UbiProperty(this, "MSACodeActiviteProfessionnelle",
                                                          Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equal,
                                                                Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.ASCII, false, true));
            //
            //The corresponding domain is : ASCII( 100, Min 0, * ) for a DefaultProperty declaration.

            #endregion //Attributes Creation

            #region Referencias creation

            /// <summary>
            /// Returns the ContactDeclarations.
            /// (see <code>ContactDeclarations</code> for more information)
            /// </summary>
            this.ContactDeclarationsProperty = new UbiProperty(this, "ContactDeclarations",
                                                                 new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.Declarations.IContactDeclaration"),
                                                                 "IContactDeclaration.IdxPrimaryKey(IdContactDeclarations)",
                                                                 UbiProperty.Flags.Reference);

            /// <summary>
            /// A EtablissementDeclarations is specialized by an Etablissement ).
            /// [Required]
            /// </summary>
            this.EtablissementDUCSProperty = new UbiProperty(this, "EtablissementDUCS",
                                                     new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.DeclarationDUCS.IEtablissementDUCS"),
                                                     "IEtablissementDUCS.IdxSecondaryKey(InstanceId)",
                                                     UbiProperty.Flags.SecondaryKey | UbiProperty.Flags.NoVersioning | UbiProperty.Flags.Reference);

            /// <summary>
            /// [Optional]
            /// </summary>
            this.ContactDADSUsProperty = new UbiProperty(this, "ContactDADSUs",
                                                                 new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.Declarations.IContactDeclaration"),
                                                                 "IContactDeclaration.IdxPrimaryKey(IdContactDADSUs)",
                                                                 UbiProperty.Flags.Reference);

            /// <summary>
            /// [Optional]
            /// </summary>
            this.ContactDSIJsProperty = new UbiProperty(this, "ContactDSIJs",
                                                                 new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.Declarations.IContactDeclaration"),
                                                                 "IContactDeclaration.IdxPrimaryKey(IdContactDSIJs)",
                                                                 UbiProperty.Flags.Reference);

            /// <summary>
            /// [Optional]
            /// </summary>
            this.ContactDUCSsProperty = new UbiProperty(this, "ContactDUCSs",
                                                                 new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.Declarations.IContactDeclaration"),
                                                                 "IContactDeclaration.IdxPrimaryKey(IdContactDUCSs)",
                                                                 UbiProperty.Flags.Reference);

            /// <summary>
            /// A EtablissementDeclarations is specialized by an Etablissement ( see the referenceProperty
            /// EtablissementDeclarations for more information).
            /// [Required]
            /// </summary>
            this.EtablissementProperty = new UbiProperty(this, "Etablissement",
                                                     new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.Dossier.IEtablissement"),
                                                     "IEtablissement.IdxPrimaryKey(IdEtablissement)",
                                                     UbiProperty.Flags.SecondaryKey | UbiProperty.Flags.Reference);
            #endregion //Referencias creation

            #region Keys creation

            // Making IdEtablissement the only secondary key means one declarations record per
            // site. Two records pointing at the same site break this key.
            this.MakeSecondaryKey(new UbiProperty[] { this.IdEtablissementProperty }, true);

            #endregion //Keys creation

            #region References Builder for Attributes
            // Each Id attribute is declared as pointing at InstanceId on IPaieTransactable. If the
            // reference target changes, these thunks must be updated together with the matching
            // reference properties above.
            this.IdEtablissementProperty.PropertyReferences = new UbiPropertyThunk[] {
                            // Property pointing to attribute InstanceId.
                            new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
            // The nullable Guid domain lets this contact be unset, so the ContactDeclarations
            // reference built from it resolves to nothing when the id is null.
            this.IdContactDeclarationsProperty.PropertyReferences = new UbiPropertyThunk[] {
                            // Property pointing to attribute InstanceId.
                            new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
            // This is the same pattern as the other contact ids. The DSIJ contact stays optional
            // because its domain is nullable.
            this.IdContactDSIJsProperty.PropertyReferences = new UbiPropertyThunk[] {
                            // Property pointing to attribute InstanceId.
                            new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
            // The DADSU contact id uses the same InstanceId link. It is the key that the
            // ContactDADSUs reference looks up through the primary index.
            this.IdContactDADSUsProperty.PropertyReferences = new UbiPropertyThunk[] {
                            // Property pointing to attribute InstanceId.
                            new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
            // The DUCS contact id closes the set of four optional contact links. Each contact link
            // needs both an Id attribute and a reference, wired up in the same way.
            this.IdContactDUCSsProperty.PropertyReferences = new UbiPropertyThunk[] {
                            // Property pointing to attribute InstanceId.
                            new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
            #endregion //References Builder for Attributes
            // The table name has to match the persisted table. Renaming it without migrating the
            // storage leaves existing rows unreachable.
            this.TableName = "EtablissementDeclarations";

            // Factory patching is disabled for this model, while CalculDonneeModel enables it.
            // Code that expects to patch the factory will not apply here.
            this.CanHaveFactoryPatcher = false;

            // This runs last, so custom initialisation can rely on every property, key and table
            // name already being set.
            this.ConstructorUserCode();
        }

        /// <summary>
        /// Creates a new collection containing references to persistent objects.
        /// </summary>
        /// <returns>An empty collection</returns>
        /// <exception cref="PersistenceException">When a persistence violation is
        /// detected</exception>
        /// <exception cref="ArgumentMissingException">When a mandatory argument missing</exception>
        /// <exception cref="AttributeConstraintViolationException">When any constraint is violated
        /// while setting attributes. E.g in string attribute setting, if the length of the
        /// specified string is greater than the max length allowed for this attribute</exception>
        /// <exception cref="ReferenceConstraintViolationException">When any
        /// constraint is violated while setting reference targets together without respecting cardinalities constraints</exception>
        public new Valdera.Kernel.Collections.UbiList<IEtablissementDeclarations> NewCollection()
        {
            // The cast relies on the base building its collection through the override below. If
            // that override returns a different type, this cast fails at run time.
            return (Valdera.Kernel.Collections.UbiList<IEtablissementDeclarations>)base.NewCollection();
        }

        /// <summary>
        /// Creates a new collection containing references to persistent objects.
        /// </summary>
        /// <param name="contents">the contents of the new collection</param>
        /// <param name="sortExpressions">An array that contains all sort expressions.</param>
        /// <param name="sortBits">Contain the sort direction for each expression <seealso cref="UbiOrderedTable" />
        /// class for more information.</param>
        /// <param name="restrictingValues">Contains the values of the expressions on which the collection
        /// will be restricted on. It could be null.</param>
        /// <param name="readOnly">Flag that indicates if the collection is readonly</param>
        /// <exception cref="PersistenceException">When a persistence violation is
        /// detected</exception>
        /// <exception cref="ArgumentMissingException">When a mandatory argument missing</exception>
        /// <exception cref="AttributeConstraintViolationException">When any constraint is violated
        /// while setting attributes. E.g in string attribute setting, if the length of the
        /// specified string is greater than the max length allowed for this attribute</exception>
        /// <exception cref="ReferenceConstraintViolationException">When any
        /// constraint is violated while setting reference targets together without respecting cardinalities constraints</exception>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // The list is typed to IEtablissementDeclarations, which the parameterless
            // NewCollection depends on for its cast.
            return new Valdera.Kernel.Collections.UbiList<IEtablissementDeclarations>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        #region Methods

        protected override string GetDefaultRegistrationKey()
        {
            // The registration key must match the interface's full name. The same string is used
            // elsewhere for lookup, so both have to change together.
            return "AlteTra.Model.Declarations.IEtablissementDeclarations";
        }

        #endregion

        #region UserCode
        /// <summary>
        /// User code for constructor
        /// </summary>

        private void ConstructorUserCode()
        {
        }

        #endregion //UserCode

    }
}
