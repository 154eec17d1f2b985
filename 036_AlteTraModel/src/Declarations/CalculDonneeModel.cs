using System;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;

namespace AlteTra.Model.Declarations
{
    /// <summary>
    /// DAO Implementation
    ///   </summary>
    /// <remarks>
    /// <p>
    /// Rôle : Transactable
    /// </p>
    /// </remarks>
    [Serializable]
    public abstract partial class CalculDonneeModel : AlteTra.Model.Main.PaieTransactableModel
    {
        #region Attributes
        
        /// <summary>
        /// A CalculDonnee vs*be    identified with a[a Code ].
        /// [Required], 30 caracters length
        /// </summary>

        public readonly UbiProperty CodeProperty;
        //
        //The corresponding domain is : ASCII( 30, Min 0, * ) for a DefaultProperty declaration.

        /// <summary>
        /// [Required], 100 caracters length
        /// </summary>

        public readonly UbiProperty LibelleProperty;
        //
        //The corresponding domain is : ASCII( 100, Min 0, * ) for a DefaultProperty declaration.

        /// <summary>
        /// [Required], 100 caracters length
        /// </summary>

        public readonly UbiProperty FormuleProperty;
        //
        //The corresponding domain is : ASCII( 100, Min 0, * ) for a DefaultProperty declaration.

        /// <summary>
        /// TypeCalcul.
        /// [Required]
        /// </summary>

        public readonly UbiProperty TypeCalculProperty;

        /// <summary>
        /// [Required], 100 caracters length
        /// </summary>

        public readonly UbiProperty ZoneCalculeeProperty;
        //
        //The corresponding domain is : ASCII( 100, Min 0, * ) for a DefaultProperty declaration.

        /// <summary>
        /// [Required], 100 caracters length
        /// </summary>

        public readonly UbiProperty DonneeExterneProperty;
        //
        //The corresponding domain is : ASCII( 100, Min 0, * ) for a DefaultProperty declaration.

        #endregion //Attributes
        
        #region Referencias
        
        /// <summary>
        /// Returns the AssociationsCalculDonneeRubrique.
        /// (see <code>AssociationsCalculDonneeRubrique</code> for more information)
        /// </summary>
        public readonly UbiProperty AssociationsCalculDonneeRubriqueProperty;

        /// <summary>
        /// Returns the AssociationsCalculDonneeCumul.
        /// (see <code>AssociationsCalculDonneeCumul</code> for more information)
        /// </summary>
        public readonly UbiProperty AssociationsCalculDonneeCumulProperty;

        /// <summary>
        /// Returns the AssociationsCalculDonneeVariable.
        /// (see <code>AssociationsCalculDonneeVariable</code> for more information)
        /// </summary>
        public readonly UbiProperty AssociationsCalculDonneeVariableProperty;

        /// <summary>
        /// Returns the AssociationsCalculDonneeCumulVariable.
        /// (see <code>AssociationsCalculDonneeCumulVariable</code> for more information)
        /// </summary>
        public readonly UbiProperty AssociationsCalculDonneeCumulVariableProperty;

        /// <summary>
        /// Returns the AssociationsCalculDonneeSousCalculDonnee.
        /// (see <code>AssociationsCalculDonneeSousCalculDonnee</code> for more information)
        /// </summary>
        public readonly UbiProperty AssociationsCalculDonneeSousCalculDonneeProperty;

        /// <summary>
        /// Returns the CalculsDonneesRegularisation.
        /// (see <code>CalculsDonneesRegularisation</code> for more information)
        /// </summary>
        public readonly UbiProperty CalculsDonneesRegularisationProperty;

        /// <summary>
        /// This is the reverse of AssociationsCalculDonneeSousCalculDonnee. It reads the same
        /// association type through its ByCalculDonnee index, so it lists the calculations that use
        /// this one as a sub-calculation.
        /// </summary>
        public readonly UbiProperty AssociationsSousCalculDonneeCalculDonneeProperty;

        #endregion //Referencias

        #region Constructor

        /// <summary>
        /// This constructor fixes the name and external name and marks the model abstract. Only the
        /// four-argument constructor lets a derived model supply its own names and stay concrete.
        /// </summary>
        protected CalculDonneeModel(UbiBaseWorld world, Type type ) : this( world,  type, "ICalculDonnee", "CalculDonnee")
        {
            // IsAbstract is set after the chained constructor has finished. Any logic that reads
            // IsAbstract during construction, including ConstructorUserCode, still sees the
            // earlier value.
            this.IsAbstract = true;

        }

        protected CalculDonneeModel(UbiBaseWorld world, Type type, string name, string externalName)
            : base(world, type, name, externalName)
        {

            #region Attributes Creation

            /// <summary>
            /// A CalculDonnee vs*be    identified with a[a Code ].
            /// [Required], 30 caracters length
            /// </summary>

            this.CodeProperty = new UbiProperty(this,  "Code",
                                                          Valdera.Kernel.Core.UbiString.Domain.Make(30, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equal,
                                                                Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.ASCII),
                                                          UbiProperty.Flags.SecondaryKey);
            //
            //The corresponding domain is : ASCII( 30, Min 0, * ) for a DefaultProperty declaration.

            /// <summary>
            /// [Required], 100 caracters length
            /// </summary>

            this.LibelleProperty = new UbiProperty(this,  "Libelle",
                                                          Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equal,
                                                                Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.ASCII, false, true));
            //
            //The corresponding domain is : ASCII( 100, Min 0, * ) for a DefaultProperty declaration.

            /// <summary>
            /// [Required], 100 caracters length
            /// </summary>

            this.FormuleProperty = new UbiProperty(this,  "Formule",
                                                          Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equal,
                                                                Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.ASCII, false, true));
            //
            //The corresponding domain is : ASCII( 100, Min 0, * ) for a DefaultProperty declaration.

            ///<summary>
            /// TypeCalcul
            ///</summary>

            this.TypeCalculProperty =  new UbiProperty( this,  "TypeCalcul", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Declarations.TypeCalculDonnee), false), UbiProperty.Flags.SecondaryKey);

            /// <summary>
            /// [Required], 100 caracters length
            /// </summary>

            this.ZoneCalculeeProperty = new UbiProperty(this,  "ZoneCalculee",
                                                          Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equal,
                                                                Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.ASCII, false, true));
            //
            //The corresponding domain is : ASCII( 100, Min 0, * ) for a DefaultProperty declaration.

            /// <summary>
            /// [Required], 100 caracters length
            /// </summary>

            this.DonneeExterneProperty = new UbiProperty(this,  "DonneeExterne",
                                                          Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Equal,
                                                                Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.ASCII, false, true));
            //
            //The corresponding domain is : ASCII( 100, Min 0, * ) for a DefaultProperty declaration.

            #endregion //Attributes Creation

            #region Referencias creation

            /// <summary>
            /// Returns the AssociationsCalculDonneeRubrique.
            /// (see <code>AssociationsCalculDonneeRubrique</code> for more information)
            /// </summary>
            this.AssociationsCalculDonneeRubriqueProperty = new UbiProperty(this, "AssociationsCalculDonneeRubrique",  Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAssociationCalculDonneeRubrique.IdxSecondaryKey(InstanceId,*,*,*)", UbiProperty.Flags.NoVersioning);

            /// <summary>
            /// Returns the AssociationsCalculDonneeCumul.
            /// (see <code>AssociationsCalculDonneeCumul</code> for more information)
            /// </summary>
            this.AssociationsCalculDonneeCumulProperty = new UbiProperty(this, "AssociationsCalculDonneeCumul",  Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAssociationCalculDonneeCumul.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.NoVersioning);

            /// <summary>
            /// Returns the AssociationsCalculDonneeVariable.
            /// (see <code>AssociationsCalculDonneeVariable</code> for more information)
            /// </summary>
            this.AssociationsCalculDonneeVariableProperty = new UbiProperty(this, "AssociationsCalculDonneeVariable",  Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAssociationCalculDonneeVariable.IdxSecondaryKey(InstanceId,*,*,*)", UbiProperty.Flags.NoVersioning);

            /// <summary>
            /// Returns the AssociationsCalculDonneeCumulVariable.
            /// (see <code>AssociationsCalculDonneeCumulVariable</code> for more information)
            /// </summary>
            this.AssociationsCalculDonneeCumulVariableProperty = new UbiProperty(this, "AssociationsCalculDonneeCumulVariable",  Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAssociationCalculDonneeCumulVariable.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.NoVersioning);

            /// <summary>
            /// Returns the AssociationsCalculDonneeSousCalculDonnee.
            /// (see <code>AssociationsCalculDonneeSousCalculDonnee</code> for more information)
            /// </summary>
            this.AssociationsCalculDonneeSousCalculDonneeProperty = new UbiProperty(this, "AssociationsCalculDonneeSousCalculDonnee",  Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAssociationCalculDonneeSousCalculDonnee.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.NoVersioning);

            /// <summary>
            /// Returns the CalculsDonneesRegularisation.
            /// (see <code>CalculsDonneesRegularisation</code> for more information)
            /// </summary>
            this.CalculsDonneesRegularisationProperty = new UbiProperty(this, "CalculsDonneesRegularisation",  Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ICalculDonneeRegularisation.IdxSecondaryKey(InstanceId,*)");

            // The index here is ByCalculDonnee, not IdxSecondaryKey. Swapping the two would return
            // the forward links instead of the parent calculations.
            this.AssociationsSousCalculDonneeCalculDonneeProperty = new UbiProperty(this, "AssociationsSousCalculDonneeCalculDonnee",  Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAssociationCalculDonneeSousCalculDonnee.ByCalculDonnee(InstanceId,*)", UbiProperty.Flags.NoVersioning);

            #endregion //Referencias creation

            #region Keys creation

            // The secondary key covers Code alone, so codes must be unique across all
            // calculations, whatever their TypeCalcul. TypeCalcul also carries the SecondaryKey
            // flag but is not part of this key.
            this.MakeSecondaryKey(new UbiProperty[] { this.CodeProperty }, true);

            #endregion //Keys creation
            
            #region References Builder for Attributes        
            #endregion //References Builder for Attributes
            // The table name stays "CalculDonnee" even when a derived model passes a different
            // name or external name, so derived models share this table unless they reset it.
            this.TableName = "CalculDonnee";

            // Unlike the site declarations model, this one allows a factory patcher, which lets
            // the derived models built through the protected constructor be substituted.
            this.CanHaveFactoryPatcher = true;
            // Custom initialisation runs after the keys and table name are set. For the
            // two-argument constructor it still runs before IsAbstract is set.
            this.ConstructorUserCode();
        }
        #endregion //Constructor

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
        public new Valdera.Kernel.Collections.UbiList<ICalculDonnee> NewCollection()
        {
            // The cast relies on the override below returning UbiList of ICalculDonnee. A derived
            // model that overrides it with another list type breaks this method.
            return (Valdera.Kernel.Collections.UbiList<ICalculDonnee>)base.NewCollection();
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
            // The list is typed to ICalculDonnee even for derived models, so their items must also
            // implement ICalculDonnee.
            return new Valdera.Kernel.Collections.UbiList<ICalculDonnee>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        #region Methods

        protected override string GetDefaultRegistrationKey()
        {
            // The key is the interface's full name and must stay in line with the "ICalculDonnee"
            // name passed by the two-argument constructor.
            return "AlteTra.Model.Declarations.ICalculDonnee";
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
