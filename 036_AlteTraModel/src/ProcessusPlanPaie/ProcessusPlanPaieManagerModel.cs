using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.ProcessusPlanPaie
{
    /// <summary>
    /// This is an automatically generated class, don't change it !
    /// The class ProcessusPlanPaieManagerModel belongs to specific "PlanPaie" project.
    /// </summary>
    [Serializable]
    public abstract class ProcessusPlanPaieManagerModel : PaieTransactableModel
    {
        #region PROPERTIES AND INDEXES CONSTRUCTION

        /// <summary>
        /// Collection of all history rows, reached through the IHistoriqueRubrique secondary key
        /// with both columns as wildcards.
        /// </summary>
        public readonly UbiProperty ColHistoriqueRubriqueProperty;

        #endregion

        #region INIT SUB FACTORY

        /// <summary>
        /// Gets the HistoriqueRubriqueModel model.
        /// </summary>
        public HistoriqueRubriqueModel HistoriqueRubriqueModel { get; protected set; }

        /// <summary>
        /// Initialize subfactories of table PlanPaieManager
        /// </summary>
        protected abstract void InitSubFactories();

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Initialize a new instance of the <see cref="ProcessusPlanPaieManagerModel"/> class.
        /// </summary>
        protected ProcessusPlanPaieManagerModel(UbiBaseWorld world, System.Type type, string name, string externalName): base(world, type, name, externalName) 
        {
            #region ASSOCIATIONS AND AUTO PROPERTIES CONSTRUCTION
            // Marks this model as a manager before any property is declared.
            SetIsManager();
            #endregion

            #region PROPERTIES AND INDEXES CONSTRUCTION

            // The wildcard pattern IdxSecondaryKey(*,*) selects every row of the history table,
            // whatever its origin and destination.
            ColHistoriqueRubriqueProperty = new UbiProperty(this, "historiqueRubriques", UbiCollection.DefaultDomain, "IHistoriqueRubrique.IdxSecondaryKey(*,*)");
            #endregion

            #region INIT SUB FACTORY
            // Called last, so sub-factories created by a derived class can rely on the collection
            // property already existing.
            InitSubFactories();
            #endregion
        }

        #endregion
    }
}
