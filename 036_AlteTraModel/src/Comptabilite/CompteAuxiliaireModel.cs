/*
 * Describes the CompteAuxiliaire table: an auxiliary account identified by its code and optionally
 * attached to a master account. The constructor creates the properties, an index by master-account
 * id and a secondary key on Code. It then declares what IdCompteCollectif refers to, sets the
 * table name, and runs the empty user hook. The collection, registration and resource methods bind
 * the model to ICompteAuxiliaire and the Comptabilite strings.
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
    public abstract class CompteAuxiliaireModel : PaieTransactableModel
    {
        #region Properties

        /// <summary>
        /// Code of the auxiliary account
        /// </summary>
        public readonly UbiProperty CodeProperty;


        /// <summary>
        /// Label of the auxiliary account
        /// </summary>
        public readonly UbiProperty LibelleProperty;


        /// <summary>
        /// Code of the master account
        /// </summary>
        public readonly UbiProperty CodeCompteCollectifProperty;


        /// <summary>
        /// Id of the master account
        /// </summary>
        public readonly UbiProperty IdCompteCollectifProperty;


        /// <summary>
        /// Link to master account
        /// </summary>
        public readonly UbiProperty CompteCollectifProperty;
        #endregion

        #region Indexes
        /// <summary>
        /// Index on IdCompteCollectif then InstanceId, which groups the auxiliary accounts of one
        /// master account together.
        /// </summary>
        public readonly UbiIndex IdxCompteCollectifIndex;
        #endregion

        #region Constructor

        protected CompteAuxiliaireModel(UbiBaseWorld world, Type type, String name) : 
                base(world, type, name, "CompteAuxiliaire")
        {
            // Code is NotNull and flagged ID, and it alone forms the secondary key below.
            this.CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.None), 
                            (UbiProperty.Flags.NotNull | UbiProperty.Flags.ID));

            this.LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.None, false, true ));

            // CodeCompteCollectif carries OriginJet and IsResult but not NotNull, in line with the
            // master-account link being optional.
            this.CodeCompteCollectifProperty = new UbiProperty(this, "CodeCompteCollectif", UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.None, false, true ), (UbiProperty.Flags.OriginJet | UbiProperty.Flags.IsResult));
            this.CodeCompteCollectifProperty.SetIsResult();

            // Uses the nullable guid domain, so an auxiliary account may have no master account at
            // all.
            this.IdCompteCollectifProperty = new UbiProperty(this, "IdCompteCollectif", UbiGuid.NullableDomain);

            // Resolved through the ICompteGeneral primary key from IdCompteCollectif. The domain
            // is the generic UbiBaseObject one, not a typed thunk as in EcritureModel's account
            // navigations.
            this.CompteCollectifProperty = new UbiProperty(this, "CompteCollectif", UbiBaseObject.DefaultDomain, "ICompteGeneral.IdxPrimaryKey(IdCompteCollectif)");


            #region Indexes
            this.IdxCompteCollectifIndex = new UbiIndex(this, "IdxCompteCollectif", new UbiProperty[] {
                        this.IdCompteCollectifProperty ,
                        this.InstanceIdProperty 
                        }, true, true);
            #endregion

            this.MakeSecondaryKey(new UbiProperty[] { this.CodeProperty}, true);

            // Declares that IdCompteCollectif points at the InstanceId of IPaieTransactable
            // objects.
            this.IdCompteCollectifProperty.PropertyReferences = new UbiPropertyThunk [] { new Valdera.Kernel.Meta.UbiPropertyThunk( WorldObject, "IPaieTransactable", "InstanceId") };

            this.TableName = "CompteAuxiliaire";
            // Factory patchers are disabled here, unlike AssociationEcritureRubModel,
            // EcritureModel and SchemaEcrituresModel.
            this.CanHaveFactoryPatcher = false ;

            this.ConstructorUserCode();
        }
        #endregion

#region New Collection
        /// <summary>
        /// Create a new typed collection containing CompteAuxiliaire interfaces
        /// </summary>
        public UbiList<ICompteAuxiliaire> NewCollection()
        {
            // The cast throws InvalidCastException if the base call yields anything other than a
            // UbiList<ICompteAuxiliaire>.
            return ((UbiList<ICompteAuxiliaire>)(base.NewCollection()));
        }

        public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, Boolean readOnly)
        {
            // Builds the typed list and passes every argument through unchanged.
            return new UbiList<ICompteAuxiliaire>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
#endregion

#region Registration

        protected override string GetDefaultRegistrationKey()
        {
            return @"AlteTra.Model.Comptabilite.ICompteAuxiliaire";
        }
#endregion

#region Resources

        public override ResourceManager GetResourceManager()
        {
            return ComptabiliteBaseStrings.ResourceManager;
        }

#endregion
        
        /// <summary>
        /// Runs last in the constructor with all metadata in place; its body is empty.
        /// </summary>
        void ConstructorUserCode()
        {
        }
    }
    #endregion
}
