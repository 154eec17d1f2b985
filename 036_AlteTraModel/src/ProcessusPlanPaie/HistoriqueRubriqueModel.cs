using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;

namespace AlteTra.Model.ProcessusPlanPaie
{
    /// <summary>
    /// This is an automatically generated class, don't change it !
    /// The class HistoriqueRubriqueModel belongs to specific "PlanPaie" project.
    /// </summary>
    [Serializable]
    public abstract class HistoriqueRubriqueModel : PaieTransactableModel
    {
        #region PROPERTIES AND INDEXES CONSTRUCTION
        
        /// <summary>
        /// Primary key of the table; the Guid this pay item was replaced by is held in the
        /// destination property.
        /// </summary>
        public readonly UbiProperty IdRubriqueOrigineProperty;

        /// <summary>
        /// Uses the nullable Guid domain, so a row may record an origin with no destination yet.
        /// </summary>
        public readonly UbiProperty IdRubriqueDestinationProperty;

        public readonly UbiIndex IdxOrigineIndex;

        public readonly UbiIndex IdxDestinationIndex;

        public readonly UbiIndex IdxOrigineDestinationIndex;

        #endregion
        
        #region CONSTRUCTOR

        /// <summary>
        /// Initialize a new instance of the <see cref="HistoriqueRubriqueModel"/> class.
        /// </summary>
        protected HistoriqueRubriqueModel(UbiBaseWorld world, Type type, string name): base(world, type, name, "HistoriqueRubrique")
        {
            #region PROPERTIES AND INDEXES CONSTRUCTION

            // The origin is the primary key, so each pay item can appear only once as an origin in
            // this table.
            IdRubriqueOrigineProperty = new UbiProperty(this, "IdRubriqueOrigine", UbiGuid.DefaultDomain, UbiProperty.Flags.PrimaryKey);
            IdRubriqueDestinationProperty = new UbiProperty(this, "IdRubriqueDestination", UbiGuid.NullableDomain);

            // Single-column index on the origin, used for lookups by the replaced pay item.
            IdxOrigineIndex = new UbiIndex(this, "IdxOrigine", new[] { IdRubriqueOrigineProperty }, false, true, "", true);
            // Single-column index on the destination, used to find which pay items were replaced
            // by a given one.
            IdxDestinationIndex = new UbiIndex(this, "IdxDestination", new[] { IdRubriqueDestinationProperty }, false, true, "", true);
            // Only this index passes true as its first flag, unlike the two single-column indexes
            // above.
            IdxOrigineDestinationIndex = new UbiIndex(this, "IdxOrigineDestination", new[] { IdRubriqueOrigineProperty, IdRubriqueDestinationProperty }, true, true, "", true);
            // The secondary key is the origin and destination pair; the manager's collection
            // property resolves through IdxSecondaryKey(*,*), so it depends on this key existing.
            MakeSecondaryKey(new[] { IdRubriqueOrigineProperty, IdRubriqueDestinationProperty }, true);
            #endregion

            #region STANDARD CONSTRUCTION

            // Table name is set after the properties and indexes are built and before
            // ConstructorUserCode runs.
            this.TableName = "HistoriqueRubrique";
            this.CanHaveFactoryPatcher = false;
            ConstructorUserCode();
            #endregion
        }
        private void ConstructorUserCode()
        {
        }
        #endregion

        #region FACTORY METHODS

        /// <summary>
        /// Factory method used to instantiate new collections.
        /// </summary>
        public UbiList <IHistoriqueRubrique> NewCollection()
        {
            // The cast holds because the override below always builds an UbiList of
            // IHistoriqueRubrique.
            return (UbiList<IHistoriqueRubrique>)base.NewCollection();
        }

        /// <summary>
        /// Factory method used to instantiate new collections.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, 
                                                    object[] restrictingValues, Boolean readOnly)
        {
            // Every collection from this factory is typed as IHistoriqueRubrique, which the
            // untyped NewCollection above relies on.
            return new UbiList <IHistoriqueRubrique>(this, contents, sortExpressions, sortBits, restrictingValues, 
                                                     readOnly);
        }

        /// <summary>
        /// Returns the registration key for the entity.
        /// </summary>
        /// <returns>
        /// The registration key for the entity.
        /// </returns>
        protected override String GetDefaultRegistrationKey()
        {
            // Registration key under which the entity is registered; it must match the interface
            // name used elsewhere.
            return @"AlteTra.Model.ProcessusPlanPaie.IHistoriqueRubrique";
        }

        /// <summary>
        /// Returns the resource manager.
        /// </summary>
        /// <returns>
        /// The resource manager.
        /// </returns>
        public override System.Resources.ResourceManager GetResourceManager()
        {
            // Labels for this entity come from the process strings resource of the same namespace.
            return ProcessusPlanPaieBaseStrings.ResourceManager;
        }
        #endregion
    }
}
