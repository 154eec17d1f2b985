/*
 * Describes the Ecriture table: one accounting entry of a piece, with a direction, a
 * sequence-driven Numero, optional general and auxiliary accounts, and collections of associations
 * to rubriques and cumuls. The constructor first creates the scalar and guid properties, then the
 * navigations and collections whose lookup strings name those guids. Next come the IdxPiece index,
 * the secondary key on Numero, the references of the three guid links, the table name and the
 * Numero sequence. The collection, registration and resource methods bind the model to IEcriture.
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
    public abstract class EcritureModel : PaieTransactableModel
    {
        #region Properties

        /// <summary>
        /// Piece number of an accounting entry
        /// </summary>
        public readonly UbiProperty NumeroPieceProperty;


        /// <summary>
        /// Code of the general account linked to the entry
        /// </summary>
        public readonly UbiProperty CodeCompteGeneralProperty;


        /// <summary>
        /// Code of the auxiliary account linked to the entry
        /// </summary>
        public readonly UbiProperty CodeCompteAuxiliaireProperty;


        public readonly UbiProperty ReferenceProperty;


        public readonly UbiProperty LibelleProperty;


        /// <summary>
        /// Direction of the entry (Debiter/Crediteur)
        /// </summary>
        public readonly UbiProperty SensProperty;


        /// <summary>
        /// Number in the series of entry
        /// </summary>
        public readonly UbiProperty NumeroProperty;


        /// <summary>
        /// Detailed salarie of piece header
        /// </summary>
        public readonly UbiProperty DetailSalarieProperty;


        /// <summary>
        /// Link to the related general compte Id
        /// </summary>
        public readonly UbiProperty IdCompteGeneralProperty;


        /// <summary>
        /// Link to the related auxiliary compte Id
        /// </summary>
        public readonly UbiProperty IdCompteAuxiliaireProperty;


        /// <summary>
        /// Link to the piece
        /// </summary>
        public readonly UbiProperty IdPieceProperty;


        /// <summary>
        /// Navigation to the general account through IdCompteGeneral. It carries IsResult but not
        /// NotNull, since that id is nullable.
        /// </summary>
        public readonly UbiProperty CompteGeneralProperty;


        /// <summary>
        /// Navigation to the auxiliary account through IdCompteAuxiliaire, also without NotNull for
        /// the same reason.
        /// </summary>
        public readonly UbiProperty CompteAuxiliaireProperty;


        /// <summary>
        /// Link to a list of associations between line items and accounting entries
        /// </summary>
        public readonly UbiProperty AssociationsEcritureRubProperty;


        /// <summary>
        /// Accounting entries to cumul association
        /// </summary>
        public readonly UbiProperty AssociationsEcritureCumulProperty;


        /// <summary>
        /// Navigation to the owning piece through IdPiece, and NotNull like IdPiece itself.
        /// </summary>
        public readonly UbiProperty PieceProperty;
        #endregion

        #region Indexes
        /// <summary>
        /// Index on IdPiece then InstanceId, which groups the entries of one piece. Its last
        /// constructor flag is false, unlike ByRubrique and IdxCompteCollectif.
        /// </summary>
        public readonly UbiIndex IdxPieceIndex;
        #endregion

        #region Constructor

        protected EcritureModel(UbiBaseWorld world, Type type, String name) : 
                base(world, type, name, "Ecriture")
        {
            // NumeroPiece and the two account codes are flagged OriginJet and IsResult, but only
            // NumeroPiece is also NotNull.
            this.NumeroPieceProperty = new UbiProperty(this, "NumeroPiece", UbiInteger.Int64Domain, (UbiProperty.Flags.NotNull | UbiProperty.Flags.OriginJet | UbiProperty.Flags.IsResult));
            this.NumeroPieceProperty.SetIsResult();

            this.CodeCompteGeneralProperty = new UbiProperty(this, "CodeCompteGeneral", UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.None, false, true ), (UbiProperty.Flags.OriginJet | UbiProperty.Flags.IsResult));
            this.CodeCompteGeneralProperty.SetIsResult();

            this.CodeCompteAuxiliaireProperty = new UbiProperty(this, "CodeCompteAuxiliaire", UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.None, false, true ), (UbiProperty.Flags.OriginJet | UbiProperty.Flags.IsResult));
            this.CodeCompteAuxiliaireProperty.SetIsResult();

            this.ReferenceProperty = new UbiProperty(this, "Reference", UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.None, false, true ));

            this.LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.None, false, true ));

            // Sens takes its values from SensComptableEnum and may not be null.
            this.SensProperty = new UbiProperty(this, "Sens", UbiCSharpEnum.Domain.MakeDomain(typeof(SensComptableEnum ), false), 
                            UbiProperty.Flags.NotNull);

            // Numero is NotNull and flagged ID. It is the secondary key and is bound to the
            // Ecriture sequence at the end of the constructor.
            this.NumeroProperty = new UbiProperty(this, "Numero", UbiInteger.Int64Domain, (UbiProperty.Flags.NotNull | UbiProperty.Flags.ID));

            // DetailSalarie is a NotNull boolean, so it holds true or false and never null.
            this.DetailSalarieProperty = new UbiProperty(this, "DetailSalarie", UbiBoolean.DefaultDomain, 
                            UbiProperty.Flags.NotNull);

            // Both account ids use the nullable guid domain, so an entry may carry neither
            // account, while IdPiece below is required.
            this.IdCompteGeneralProperty = new UbiProperty(this, "IdCompteGeneral", UbiGuid.NullableDomain);

            this.IdCompteAuxiliaireProperty = new UbiProperty(this, "IdCompteAuxiliaire", UbiGuid.NullableDomain);

            this.IdPieceProperty = new UbiProperty(this, "IdPiece", UbiGuid.DefaultDomain, 
                            UbiProperty.Flags.NotNull);

            // The account navigations use typed domain thunks naming the interface, and their
            // lookup strings name the guid properties above as text.
            this.CompteGeneralProperty = new UbiProperty(this, "CompteGeneral", new UbiDomainThunk(@"AlteTra.Model.Comptabilite.ICompteGeneral"), "ICompteGeneral.IdxPrimaryKey(IdCompteGeneral)", 
                            UbiProperty.Flags.IsResult);

            this.CompteAuxiliaireProperty = new UbiProperty(this, "CompteAuxiliaire", new UbiDomainThunk(@"AlteTra.Model.Comptabilite.ICompteAuxiliaire"), "ICompteAuxiliaire.IdxPrimaryKey(IdCompteAuxiliaire)", 
                            UbiProperty.Flags.IsResult);

            // Collects every AssociationEcritureRub whose secondary key starts with this entry's
            // InstanceId. That key begins with IdEcriture, and the * leaves IdRubrique open.
            this.AssociationsEcritureRubProperty = new UbiProperty(this, "AssociationsEcritureRub", UbiCollection.DefaultDomain, "IAssociationEcritureRub.IdxSecondaryKey(InstanceId,*)", 
                            UbiProperty.Flags.IsIntermediate);

            // Same pattern for IAssociationEcritureCumul, through its own secondary key.
            this.AssociationsEcritureCumulProperty = new UbiProperty(this, "AssociationsEcritureCumul", UbiCollection.DefaultDomain, "IAssociationEcritureCumul.IdxSecondaryKey(InstanceId,*)", 
                            UbiProperty.Flags.IsIntermediate);

            // Unlike the account navigations, Piece uses the generic UbiBaseObject domain.
            this.PieceProperty = new UbiProperty(this, "Piece", UbiBaseObject.DefaultDomain, "IPiece.IdxPrimaryKey(IdPiece)", 
                            UbiProperty.Flags.NotNull);


            #region Indexes
            // The index takes property objects, so it must follow their creation above.
            this.IdxPieceIndex = new UbiIndex(this, "IdxPiece", new UbiProperty[] {
                        this.IdPieceProperty ,
                        this.InstanceIdProperty 
                        }, true, false);
            #endregion

            // Numero alone forms the secondary key.
            this.MakeSecondaryKey(new UbiProperty[] { this.NumeroProperty}, true);

            // Each of the three guid links is declared to point at the InstanceId of
            // IPaieTransactable objects.
            this.IdCompteGeneralProperty.PropertyReferences = new UbiPropertyThunk [] { new Valdera.Kernel.Meta.UbiPropertyThunk( WorldObject, "IPaieTransactable", "InstanceId") };
            this.IdCompteAuxiliaireProperty.PropertyReferences = new UbiPropertyThunk [] { new Valdera.Kernel.Meta.UbiPropertyThunk( WorldObject, "IPaieTransactable", "InstanceId") };
            this.IdPieceProperty.PropertyReferences = new UbiPropertyThunk [] { new Valdera.Kernel.Meta.UbiPropertyThunk( WorldObject, "IPaieTransactable", "InstanceId") };

            this.TableName = "Ecriture";
            this.CanHaveFactoryPatcher = true ;
            // Registers a sequence named Ecriture on Numero. It needs NumeroProperty to be already
            // built, so it stays after the property creation.
            this.AddSequence("Ecriture", this.NumeroProperty);

            this.ConstructorUserCode();
        }
        #endregion

#region New Collection
        /// <summary>
        /// Create a new typed collection containing Ecriture interfaces
        /// </summary>
        public UbiList<IEcriture> NewCollection()
        {
            // The cast throws InvalidCastException if the base call yields anything other than a
            // UbiList<IEcriture>.
            return ((UbiList<IEcriture>)(base.NewCollection()));
        }

        public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, Boolean readOnly)
        {
            // Builds the typed list and passes every argument through unchanged.
            return new UbiList<IEcriture>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
#endregion

#region Registration

        protected override string GetDefaultRegistrationKey()
        {
            // The key is the interface name that AssociationEcritureRubModel's Ecriture lookup
            // string also uses.
            return @"AlteTra.Model.Comptabilite.IEcriture";
        }
#endregion

#region Resources

        public override ResourceManager GetResourceManager()
        {
            return ComptabiliteBaseStrings.ResourceManager;
        }

#endregion
        
        /// <summary>
        /// Runs last, after the sequence is registered; its body is empty.
        /// </summary>
        void ConstructorUserCode()
        {
        }
    }
    #endregion
}
