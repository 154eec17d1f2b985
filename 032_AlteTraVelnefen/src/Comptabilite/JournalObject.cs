using System;
using System.Xml.Serialization;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Script;
using Valdera.Security.Model;
using Valdera.Kernel.Collections;

using AlteTra.Velnefen;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Main;
using AlteTra.Model.Parametres;
using AlteTra.GenerationCOPLAT;

namespace AlteTra.Velnefen.Comptabilite
{
    /// <summary>
    /// Cette classe est le conteneur pour regrouper dans des pièces comptables les écritures comptables.
    /// </summary>
    [Serializable]
    public sealed class JournalObject : PaieObject, IJournal
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur d'une instance de la classe JournalObject
        /// </summary>
        private JournalObject(JournalModel model, UbiMainManager mainManager)
            : base(model, mainManager)
        {
            ConstructorUserCode();
        }
        #endregion

        #region Accesseurs
      
        /// <summary>
        /// Code
        /// </summary>
        public string Code
        {
            get { return StringPropertyValue(Model.CodeProperty); }
            set { SetStringPropertyValue(Model.CodeProperty, value); }
        }

      
        /// <summary>
        /// Libellé
        /// </summary>
        public string Libelle
        {
            get { return StringPropertyValue(Model.LibelleProperty); }
            set { SetStringPropertyValue(Model.LibelleProperty, value); }
        }

        /// <summary>
        /// Liste des pièces
        /// </summary>
        public UbiList<IPiece> Pieces
        {
            get { return (UbiList<IPiece>)CollectionPropertyValue(Model.PiecesProperty); }
        }

        /// <summary>
        /// Retrouve un IPiece dans la liste des Pieces grâce à l'instanceId
        /// </summary>
        public IPiece GetFromPieces(Guid instanceId)
        {
            // The index is keyed on the journal id, so only pieces of this journal are searched;
            // returns the first match for instanceId.
            UbiIndex index = World.ComptabiliteModel.PieceModel.IdxJournalIndex;
            // The cast assumes the index holds only piece objects.
            return (IPiece)index.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
        }

        #endregion // Accesseurs


        #region Accesseurs Génériques

        private JournalModel Model
        {
            // The model is the factory itself, because Factory derives from JournalModel; the cast
            // fails if another factory built this object.
            get { return (JournalModel)GetFactory(); }
        }

        private Factory.FactoryContext FactoryContext
        {
            get { return (Factory.FactoryContext)GetFactory().Context; }
        }

        #endregion


        private void ConstructorUserCode()
        {
        }

        #region Métier
        /// <summary>
        /// Indique si le journal peut être supprimé (aucune pièce rattachée)
        /// </summary>
        internal bool JournalSupprimable(UbiErrorContainer errorContainer)
        {
            // Any attached piece blocks deletion, whatever its state; an empty list allows it.
            if (Pieces.Count != 0)
            {
                // The error is attached to this journal with an empty property name, so it
                // concerns the object as a whole rather than one field.
                errorContainer.AddError(this, string.Empty, MsgErreursVelnefen.SuppressionJournalUtilise);
                return false;
            }
            return true;
        }
        #endregion //Métier

        #region Factory Context




        /// <summary>
        /// Factory pour créer des instances de JournalObject
        /// </summary>
        [Serializable]
        public sealed class Factory : JournalModel, IMasterDataFactory
        {
            /// <summary>
            /// The type and the interface name given here tie this factory to JournalObject and
            /// IJournal.
            /// </summary>
            internal Factory(PaieModel model) : base(model, typeof(JournalObject), "IJournal")
            {
                // The context must be created after the base constructor, since it registers rules
                // against this model.
                Context = new FactoryContext(this);
            }

            /// <summary>
            /// Crée une nouvelle instance de l'objet géré par la Factory.
            /// </summary>
            /// <param name="mainManager">UbiMainManager</param>
            /// <returns>Une nouvelle instance de l'objet géré par la Factory</returns>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                return new JournalObject(this, mainManager);
            }

            /// <summary>
            /// Contexte de la factory.
            /// </summary>
            public sealed class FactoryContext : PaieObject.Factory.FactoryContext
            {
                internal FactoryContext(JournalModel model)
                        : base(model)
                {
                    FactoryContextConstructorUserCode();
                }

                public new JournalModel Model
                {
                    get { return (JournalModel)base.Model; }
                }

                private void FactoryContextConstructorUserCode()
                {
                    // Registers the deletion rule, so every delete of a journal goes through
                    // JournalSupprimable below.
                    AjouteRegleObjet(ReglesObjet.Supprimable, JournalSupprimable);
                }

                private bool JournalSupprimable(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
                {
                    // The rule only receives journals, so the cast to JournalObject is expected to
                    // hold.
                    return ((JournalObject)paieInstance).JournalSupprimable(errorContainer);
                }
            }
        }
        #endregion // Factory Context
    }
}
