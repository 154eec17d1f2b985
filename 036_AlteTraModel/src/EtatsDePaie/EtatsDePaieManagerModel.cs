using System;
using AlteTra.Model.Main;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.EtatsDePaie
{
    /// <summary>
    /// la gestion des Etats de charges, Etats de charges, Livres de paie et Etats DADSU
    /// </summary>
    [Serializable()]
    public abstract class EtatsDePaieManagerModel : PaieTransactableModel
    {
        #region Collections Properties

        /// <summary>
        /// Nom de la propriété (colonne) 'ColEtatCharges'.
        /// </summary>
        public readonly UbiProperty ColEtatChargesProperty;

        /// <summary>
        /// Nom de la propriété (colonne) 'ColLivreDePaie'.
        /// </summary>
        public readonly UbiProperty ColLivreDePaieProperty;

        /// <summary>
        /// Nom de la propriété (colonne) 'ColEtatPrepaDADSU'.
        /// </summary>
        public readonly UbiProperty ColEtatPrepaDADSUProperty;

        /// <summary>
        /// Nom de la propriété (colonne) 'ColEtatFillonTepa'.
        /// </summary>
        public readonly UbiProperty ColEtatFillonTepaProperty;

        #endregion

        /// <summary>
        /// Constructeur de la classe EtatsDePaieManager.
        /// </summary>
        /// <param name="world">Le monde.</param>
        /// <param name="type">Type du maître-détail.</param>
        /// <param name="name">Nom du maître-détail.</param>
        /// <param name="externalName">Partie externe du nom du maître-détail.</param>
        protected EtatsDePaieManagerModel(UbiBaseWorld world, Type type, string name, string externalName)
            : base(world, type, name, externalName)
        {
            // Marks this model as a manager before the collection properties are declared.
            this.SetIsManager();

            // The three wildcards match the secondary key arity of the charges model; the index
            // string must have as many wildcards as that key has fields.
            this.ColEtatChargesProperty = new UbiProperty(this, "etatChargess", UbiCollection.DefaultDomain, "IEtatCharges.IdxSecondaryKey(*,*,*)");
            // Two wildcards, matching the two-field (FinPeriode, DebutPeriode) secondary key of
            // the ledger model.
            this.ColLivreDePaieProperty = new UbiProperty(this, "livreDePaies", UbiCollection.DefaultDomain, "ILivreDePaie.IdxSecondaryKey(*,*)");
            // Two wildcards, so the DADS-U preparation key must stay a two-field key.
            this.ColEtatPrepaDADSUProperty = new UbiProperty(this, "etatPrepaDADSUs", UbiCollection.DefaultDomain, "IEtatPrepaDADSU.IdxSecondaryKey(*,*)");
            // Three wildcards, matching a three-field secondary key on the Fillon/Tepa model.
            this.ColEtatFillonTepaProperty = new UbiProperty(this, "etatFillonTepas", UbiCollection.DefaultDomain, "IEtatFillonTepa.IdxSecondaryKey(*,*,*)");
            // Derived classes fill the sub-model properties here; it runs from the base
            // constructor, so an override sees derived fields not yet initialised.
            InitSubFactories();
        }

        /// <summary>
        /// Implementations set the sub-model properties of this class; any left unset stay null.
        /// </summary>
        protected abstract void InitSubFactories();

        #region Sub-Models

        /// <summary>
        /// Gets the associated model for property EtatChargesModel.
        /// </summary>
        public EtatChargesModel EtatChargesModel { get; protected set; }

        /// <summary>
        /// Gets the associated model for property LivreDePaieModel.
        /// </summary>
        public LivreDePaieModel LivreDePaieModel { get; protected set; }

        /// <summary>
        /// Gets the associated model for property EtatPrepaDADSUModel.
        /// </summary>
        public EtatPrepaDADSUModel EtatPrepaDADSUModel { get; protected set; }

        /// <summary>
        /// Gets the associated model for property EtatFillonTepaModel.
        /// </summary>
        public EtatFillonTepaModel EtatFillonTepaModel { get; protected set; }

        #region Sub-Models - virtual

        /// <summary>
        /// Gets the associated model for property EtatChargesRubriqueModel.
        /// </summary>
        public EtatChargesRubriqueModel EtatChargesRubriqueModel { get; protected set; }

        /// <summary>
        /// Gets the associated model for property EtatChargesEnteteModel.
        /// </summary>
        public EtatChargesEnteteModel EtatChargesEnteteModel { get; protected set; }

        /// <summary>
        /// Gets the associated model for property EtatLivreDePaieModel.
        /// </summary>
        public EtatLivreDePaieModel EtatLivreDePaieModel { get; protected set; }

        /// <summary>
        /// Gets the associated model for property EtatLivreDePaieEnteteModel.
        /// </summary>
        public EtatLivreDePaieEnteteModel EtatLivreDePaieEnteteModel { get; protected set; }

        /// <summary>
        /// Gets the associated model for property EtatPrepaDADSUEnteteModel.
        /// </summary>
        public EtatPrepaDADSUEnteteModel EtatPrepaDADSUEnteteModel { get; protected set; }

        /// <summary>
        /// Gets the associated model for property EtatPrepaDADSULigneInfoAdminModel.
        /// </summary>
        public EtatPrepaDADSULigneInfoAdminModel EtatPrepaDADSULigneInfoAdminModel { get; protected set; }

        /// <summary>
        /// Gets the associated model for property EtatPrepaDADSULigneInfoMontant1Model.
        /// </summary>
        public EtatPrepaDADSULigneInfoMontant1Model EtatPrepaDADSULigneInfoMontant1Model { get; protected set; }

        /// <summary>
        /// Gets the associated model for property EtatPrepaDADSULigneInfoMontant2Model.
        /// </summary>
        public EtatPrepaDADSULigneInfoMontant2Model EtatPrepaDADSULigneInfoMontant2Model { get; protected set; }

        /// <summary>
        /// Gets the associated model for property EtatPrepaDADSULigneTATModel.
        /// </summary>
        public EtatPrepaDADSULigneTATModel EtatPrepaDADSULigneTATModel { get; protected set; }

        /// <summary>
        /// Gets the associated model for property EtatPrepaDADSUTotalisationModel.
        /// </summary>
        public EtatPrepaDADSUTotalisationModel EtatPrepaDADSUTotalisationModel { get; protected set; }

        /// <summary>
        /// Gets the associated model for property EtatFillonTepaEnteteModel.
        /// </summary>
        public EtatFillonTepaEnteteModel EtatFillonTepaEnteteModel { get; protected set; }

        /// <summary>
        /// Gets the associated model for property EtatFillonTepaSalarieModel.
        /// </summary>
        public EtatFillonTepaSalarieModel EtatFillonTepaSalarieModel { get; protected set; }

        #endregion

        #endregion
    }
}
