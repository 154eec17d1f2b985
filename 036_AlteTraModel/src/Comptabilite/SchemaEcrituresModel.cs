/*
 * Describes the SchemaEcritures table: a schema of accounting entries identified by its code, with
 * a label and the pieces that make it up. The constructor creates the three properties, makes Code
 * the secondary key, sets the table name, and runs the empty user hook. The remaining methods bind
 * the model to ISchemaEcritures and the Comptabilite strings.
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
    public abstract class SchemaEcrituresModel : PaieTransactableModel
    {
        #region Properties

        /// <summary>
        /// Code of the schema of accounting entries
        /// </summary>
        public readonly UbiProperty CodeProperty;


        /// <summary>
        /// Label of the schema of accounting entries
        /// </summary>
        public readonly UbiProperty LibelleProperty;


        /// <summary>
        /// Pieces that define the scheme of accounting entries
        /// </summary>
        public readonly UbiProperty PiecesProperty;
        #endregion

    

        #region Constructor

        protected SchemaEcrituresModel(UbiBaseWorld world, Type type, String name) : 
                base(world, type, name, "SchemaEcritures")
        {
            // Code is NotNull and flagged ID, and the secondary key below is built on it alone.
            this.CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make( 40, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.None), 
                            (UbiProperty.Flags.NotNull | UbiProperty.Flags.ID));

            this.LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make( 100, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.None, false, true ));

            // Pieces are found through the IPiece IdxSchema lookup keyed by this schema's
            // InstanceId, with * for the rest of the key. The property is flagged IsIntermediate,
            // like the association collections in EcritureModel.
            this.PiecesProperty = new UbiProperty(this, "Pieces", UbiCollection.DefaultDomain, "IPiece.IdxSchema(InstanceId,*)", 
                            UbiProperty.Flags.IsIntermediate);

            this.MakeSecondaryKey(new UbiProperty[] { this.CodeProperty}, true);

            this.TableName = "SchemaEcritures";
            // Factory patchers are allowed here, as in EcritureModel.
            this.CanHaveFactoryPatcher = true ;

            this.ConstructorUserCode();
        }
        #endregion

#region New Collection
        /// <summary>
        /// Create a new typed collection containing SchemaEcritures interfaces
        /// </summary>
        public UbiList<ISchemaEcritures> NewCollection()
        {
            // The cast throws InvalidCastException if the base call yields anything other than a
            // UbiList<ISchemaEcritures>.
            return ((UbiList<ISchemaEcritures>)(base.NewCollection()));
        }

        public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, Boolean readOnly)
        {
            // Builds the typed list and passes every argument through unchanged.
            return new UbiList<ISchemaEcritures>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
#endregion

#region Registration

        protected override string GetDefaultRegistrationKey()
        {
            return @"AlteTra.Model.Comptabilite.ISchemaEcritures";
        }
#endregion

#region Resources

        public override ResourceManager GetResourceManager()
        {
            return ComptabiliteBaseStrings.ResourceManager;
        }

#endregion
        
        /// <summary>
        /// Called last in the constructor; its body is empty.
        /// </summary>
        void ConstructorUserCode()
        {
        }
    }
    #endregion
}
