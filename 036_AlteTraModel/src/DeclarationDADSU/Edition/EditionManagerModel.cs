using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDADSU.Edition
{
    /// <summary>
    /// Défintion de l'objet EditionManager.
    /// </summary>
    [Serializable]
    public abstract class EditionManagerModel : PaieTransactableModel
    {
        #region Initiations

        /// <summary>
        /// Runs from the base constructor, before any derived constructor body. Overrides cannot
        /// rely on fields set there.
        /// </summary>
        protected abstract void InitSubFactories();
        #endregion Initiations

        #region Sous-Factories

        /// <summary>
        /// Retourne une référence vers la factory FicheAEDControle.
        /// </summary>
        public FicheAEDControleModel FicheAEDControleModel { get; protected set; }
        /// <summary>
        /// Retourne une référence vers la factory FicheAEDControlePrimeVersee.
        /// </summary>
        public FicheAEDControlePrimeVerseeModel FicheAEDControlePrimeVerseeModel { get; protected set; }
        /// <summary>
        /// Retourne une référence vers la factory FicheAEDControleSalairesPrecedents.
        /// </summary>
        public FicheAEDControleSalairesPrecedentsModel FicheAEDControleSalairesPrecedentsModel { get; protected set; }
        /// <summary>
        /// Retourne une référence vers la factory FicheAEDControleCaisseRetraiteCompl.
        /// </summary>
        public FicheAEDControleCaisseRetraiteComplModel FicheAEDControleCaisseRetraiteComplModel { get; protected set; }
        /// <summary>
        /// Retourne une référence vers la factory FicheAEDControleIndemnitesVersees.
        /// </summary>
        public FicheAEDControleIndemnitesVerseesModel FicheAEDControleIndemnitesVerseesModel { get; protected set; }
        /// <summary>
        /// Retourne une référence vers la factory FicheAEDControlePreavis.
        /// </summary>
        public FicheAEDControlePreavisModel FicheAEDControlePreavisModel { get; protected set; }
        #endregion Sous-Factories

        #region Constructeur(s)

        /// <summary>
        /// The order matters: the object is marked as a manager before the sub-factories are
        /// created.
        /// </summary>
        protected EditionManagerModel( UbiBaseWorld world, Type type, string name, string externalName ) : base( world, type, name, externalName )
        {
            this.SetIsManager();
            this.InitSubFactories();
        }

        #endregion Constructeur(s)
    }
}
