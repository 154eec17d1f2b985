using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.DeclarationDUE {
    /// <summary>
    /// Classe de base pour le grand modèle métier.
    /// </summary>
    [Serializable]  
    public abstract class DeclarationDUEManagerModel : AlteTra.Model.Main.PaieTransactableModel {
        #region Déclarations de champs d'instance

        #region DUE
        /// <summary>
        /// Déclaration d'une propriété de type collection des DUE.
        /// </summary>
        public readonly UbiProperty ColDUEProperty;
        #endregion

        #endregion // Déclarations de champs

        #region Déclarations de propriétés

        #region Déclarations de propriétés d'instances

        #region DUE
        /// <summary>
        /// Gets Sets La propriété de type collection sur le modèle DUE.
        /// </summary>
        public DUEModel DUEModel { get; protected set;}
        #endregion // DUE
        #endregion // Déclarations de propriétés d'instances
        #endregion // Déclarations de propriétés

        #region Constructeur par défaut

        /// <summary>
        /// Constructeur d'un grand modèle.
        /// </summary>
        /// <param name="world">Monde.</param>
        /// <param name="type">Sous type du grand modèle.</param>
        /// <param name="name">Nom technique interne du sous type du grand modèle.</param>
        /// <param name="externalName">Nom technique externe du sous type du grand modèle.</param>
        protected DeclarationDUEManagerModel(UbiBaseWorld world, Type type, string name, string externalName)
                : base(world, type, name, externalName) 
        {
            // This must run before the collection property is declared and before
            // InitSubFactories, so that anything built there already sees this model flagged as a
            // manager.
            SetIsManager(); // On retient que ce modèle est un grand modèle.
        // Déclaration de la propriété collection des usines du grand modèle

            #region DUE
            this.ColDUEProperty = new UbiProperty(this, "dUEs", UbiCollection.DefaultDomain, "IDUE.IdxSecondaryKey(*)");
            #endregion // DUE

            // Appel du sous programme qui instancie les sous usines.
            // C'est une méthode abstraite implementée par les sous Factory des metadonnées faisant partie du même metamodèle métier.
            InitSubFactories();
        } // Constructeur

        #endregion // Constructeur par défaut

        #region Méthodes abstraites

        /// <summary>
        /// Initialisation des sous Factory du metamodèle métier suivi.
        /// </summary>
        protected abstract void InitSubFactories();

        #endregion // Méthodes abstraites
    }
}
