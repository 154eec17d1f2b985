/*
 * Describes, as metadata, the AssociationEcritureRub table that links one accounting entry to one
 * payroll rubrique. The constructor creates every property first, then the ByRubrique index and a
 * secondary key built from those property objects. Rubrique and Ecriture are navigations resolved
 * from the IdRubrique and IdEcriture guids. The two indirection methods expose that pair of links,
 * and the collection, registration and resource methods tie the model to IAssociationEcritureRub
 * and the Comptabilite strings.
 */
namespace AlteTra.Model.Comptabilite
{
    using System;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Domains;
    using AlteTra.Model.PlanPaie;
    using Valdera.Kernel.Core;
    using System.Resources;
    using AlteTra.Model;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Expressions;
    using AlteTra.Model.Main;


    #region Class
    
    [Serializable()]
    public abstract class AssociationEcritureRubModel : PaieTransactableModel, IUbiExtendedIndirectionFactory
    {
        #region Properties

        /// <summary>
        /// Number Of the linked accounting entry
        /// </summary>
        public readonly UbiProperty NumeroEcritureProperty;


        /// <summary>
        /// Code of the rubrique
        /// </summary>
        public readonly UbiProperty CodeRubriqueProperty;


        /// <summary>
        /// Describes if the Value should be added or substracted 
        /// </summary>
        public readonly UbiProperty AjoutProperty;


        /// <summary>
        /// Describes if the value should come from gross, payable, or net preferential
        /// </summary>
        public readonly UbiProperty MontantRubriqueProperty;


        /// <summary>
        /// The linked entry
        /// </summary>
        public readonly UbiProperty IdEcritureProperty;


        /// <summary>
        /// The linked rubrique 
        /// </summary>
        public readonly UbiProperty IdRubriqueProperty;


        /// <summary>
        /// Navigation to the rubrique, resolved from IdRubrique through the primary-key lookup
        /// string given in the constructor.
        /// </summary>
        public readonly UbiProperty RubriqueProperty;


        /// <summary>
        /// Navigation to the entry, resolved from IdEcriture in the same way.
        /// </summary>
        public readonly UbiProperty EcritureProperty;
        #endregion

    

        #region Indexes
        /// <summary>
        /// Index listing IdRubrique first and then IdEcriture, so rows are grouped by rubrique; the
        /// secondary key uses the opposite order.
        /// </summary>
        public readonly UbiIndex ByRubriqueIndex;
        #endregion

        #region Constructor

        protected AssociationEcritureRubModel(UbiBaseWorld world, Type type, String name) : 
                base(world, type, name, "AssociationEcritureRub")
        {
            // NumeroEcriture and CodeRubrique are both passed the NotNull, OriginJet and IsResult
            // flags, and SetIsResult is also called on each.
            this.NumeroEcritureProperty = new UbiProperty(this, "NumeroEcriture", UbiInteger.Int64Domain, (UbiProperty.Flags.NotNull | UbiProperty.Flags.OriginJet | UbiProperty.Flags.IsResult));
            this.NumeroEcritureProperty.SetIsResult();

            this.CodeRubriqueProperty = new UbiProperty(this, "CodeRubrique", UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.None), (UbiProperty.Flags.NotNull | UbiProperty.Flags.OriginJet | UbiProperty.Flags.IsResult));
            this.CodeRubriqueProperty.SetIsResult();

            // Ajout and MontantRubrique take their allowed values from the AjoutEnum and
            // MontantRubriqueEnum C# enums and may not be null.
            this.AjoutProperty = new UbiProperty(this, "Ajout", UbiCSharpEnum.Domain.MakeDomain(typeof(AjoutEnum ), false), 
                            UbiProperty.Flags.NotNull);

            this.MontantRubriqueProperty = new UbiProperty(this, "MontantRubrique", UbiCSharpEnum.Domain.MakeDomain(typeof(MontantRubriqueEnum ), false), 
                            UbiProperty.Flags.NotNull);

            this.IdEcritureProperty = new UbiProperty(this, "IdEcriture", UbiGuid.DefaultDomain, 
                            UbiProperty.Flags.NotNull);

            this.IdRubriqueProperty = new UbiProperty(this, "IdRubrique", UbiGuid.DefaultDomain, 
                            UbiProperty.Flags.NotNull);

            // The lookup string names IdRubrique as text, so renaming that property means editing
            // this string as well; the same holds for IdEcriture below.
            this.RubriqueProperty = new UbiProperty(this, "Rubrique", new UbiDomainThunk(@"AlteTra.Model.PlanPaie.IRubrique"), "IRubrique.IdxPrimaryKey(IdRubrique)", 
                            (UbiProperty.Flags.NotNull | UbiProperty.Flags.IsResult));

            this.EcritureProperty = new UbiProperty(this, "Ecriture", new UbiDomainThunk(@"AlteTra.Model.Comptabilite.IEcriture"), "IEcriture.IdxPrimaryKey(IdEcriture)", 
                            (UbiProperty.Flags.NotNull | UbiProperty.Flags.IsResult));


            #region Indexes
            // The index and the secondary key receive the property objects themselves, so they
            // must stay after the property creation above or they would get null fields.
            this.ByRubriqueIndex = new UbiIndex(this, "ByRubrique", new UbiProperty[] {
                        this.IdRubriqueProperty ,
                        this.IdEcritureProperty 
                        }, true, true);
            #endregion

            // The secondary key is ordered IdEcriture then IdRubrique. EcritureModel finds an
            // entry's associations with IdxSecondaryKey(InstanceId,*), which relies on IdEcriture
            // coming first.
            this.MakeSecondaryKey(new UbiProperty[] { this.IdEcritureProperty, this.IdRubriqueProperty }, true);

            this.TableName = "AssociationEcritureRub";
            this.CanHaveFactoryPatcher = true ;

            this.ConstructorUserCode();
        }
        #endregion

#region Indirection
        /// <summary>
        /// Returns Ecriture when reverse is true and Rubrique otherwise, so the association can be
        /// walked from either side.
        /// </summary>
        public UbiProperty GetIndirectionProperty( bool reverse)
        {
            if ((reverse != false))
            {
                return this.EcritureProperty;
            }
            else
            {
                return this.RubriqueProperty;
            }
        }

        /// <summary>
        /// Companion of GetIndirectionProperty: returns, as a one-element array, the guid that the
        /// chosen navigation is looked up by. Both methods must keep the same reverse-to-side
        /// mapping.
        /// </summary>
        public UbiProperty[] GetIndirectionPKProperties(bool reverse)
        {
            if ((reverse != false))
            {
                return new UbiProperty[] { this.IdEcritureProperty} ;
            }
            else
            {
                return new UbiProperty[] { this.IdRubriqueProperty} ;
            }
        }
        #endregion

#region New Collection
        /// <summary>
        /// Create a new typed collection containing AssociationEcritureRub interfaces
        /// </summary>
        public UbiList<IAssociationEcritureRub> NewCollection()
        {
            // The cast throws InvalidCastException if the base call yields anything other than a
            // UbiList<IAssociationEcritureRub>.
            return ((UbiList<IAssociationEcritureRub>)(base.NewCollection()));
        }

        /// <summary>
        /// Builds the typed list and passes the contents, sort expressions, sort bits, restricting
        /// values and read-only flag through unchanged.
        /// </summary>
        public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, Boolean readOnly)
        {
            return new UbiList<IAssociationEcritureRub>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
#endregion

#region Registration

        protected override string GetDefaultRegistrationKey()
        {
            // The key is the full interface name, the same IAssociationEcritureRub that
            // EcritureModel's lookup string refers to.
            return @"AlteTra.Model.Comptabilite.IAssociationEcritureRub";
        }
#endregion

#region Resources

        public override ResourceManager GetResourceManager()
        {
            return ComptabiliteBaseStrings.ResourceManager;
        }

#endregion
        
        /// <summary>
        /// Called last in the constructor, once all properties, keys and the table name are set;
        /// its body is empty.
        /// </summary>
        void ConstructorUserCode()
        {
        }
    }
    #endregion
}
