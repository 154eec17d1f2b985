using System;
using System.Xml.Serialization;

using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Script;
using Valdera.Security.Model;

using AlteTra.Velnefen;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Main;
using AlteTra.Model.Parametres;
using Valdera.Kernel.Collections;

namespace AlteTra.Velnefen.Comptabilite
{
    /// <summary>
    /// Cette classe correspondant à une pièce comptable. Une pièce réunit des écritures.
    /// </summary>
    [Serializable]
    public sealed class PieceObject : PaieObject, IPiece
    {
        #region Constructeur(s)
        /// <summary>
        /// Constructeur d'une instance de la classe PieceObject
        /// </summary>
        private PieceObject(PieceModel model, UbiMainManager mainManager)
            : base(model, mainManager)
        {
            ConstructorUserCode();
        }
        #endregion

        #region Accesseurs
      
        /// <summary>
        /// Numéro de pièce
        /// </summary>
        public long Numero
        {
            // A long property, so piece numbers are not limited to the int range.
            get { return LongPropertyValue(Model.NumeroProperty); }
            set { SetLongPropertyValue(Model.NumeroProperty, value); }
        }

      
        /// <summary>
        /// Code du journal propriétaire de la pièce
        /// </summary>
        public string CodeJournal
        {
            // Read-only and derived from the journal link rather than stored on the piece.
            get { return CodeJournalImplementation; }
        }

      
        /// <summary>
        /// Référence de la pièce
        /// </summary>
        public string Reference
        {
            // Stored directly, with no preference override, unlike Utilisee.
            get { return StringPropertyValue(Model.ReferenceProperty); }
            set { SetStringPropertyValue(Model.ReferenceProperty, value); }
        }

      
        /// <summary>
        /// Libellé de la pièce
        /// </summary>
        public string Libelle
        {
            get { return StringPropertyValue(Model.LibelleProperty); }
            set { SetStringPropertyValue(Model.LibelleProperty, value); }
        }

      
        /// <summary>
        /// Code du schéma propriétaire de la pièce
        /// </summary>
        public string CodeSchema
        {
            get { return CodeSchemaImplementation; }
        }

      
        /// <summary>
        /// Identifiant du journal propriétaire de la pièce
        /// </summary>
        public Guid IdJournal
        {
            // This id is what CodeJournal tests before it follows the Journal link.
            get { return GuidPropertyValue(Model.IdJournalProperty); }
            set { SetGuidPropertyValue(Model.IdJournalProperty, value); }
        }

      
        /// <summary>
        /// Identifiant du schéma propriétaire de la pièce
        /// </summary>
        public Guid IdSchema
        {
            get { return GuidPropertyValue(Model.IdSchemaProperty); }
            set { SetGuidPropertyValue(Model.IdSchemaProperty, value); }
        }

      
        /// <summary>
        /// Accesseur Data access
        /// </summary>
        private bool UtiliseeDataAccess
        {
            get { return BooleanPropertyValue(Model.UtiliseeProperty); }
            set { SetBooleanPropertyValue(Model.UtiliseeProperty, value); }
        }

        /// <summary>
        /// Utilisée
        /// </summary>
        public bool Utilisee
        {
            // Goes through the preference layer, so the value read may differ from the stored
            // field.
            get { return UtiliseeImplementation; }
            set { UtiliseeImplementation = value; }
        }

        /// <summary>
        /// Journal contenant la pièce
        /// </summary>
        public IJournal Journal
        {
            // Separate from IdJournal; the code getters assume the two agree whenever the id is
            // set.
            get { return (IJournal)GetPropertyValue(Model.JournalProperty); }
            set { SetPropertyValue(Model.JournalProperty, value); }
        }

        /// <summary>
        /// Liste des écritures rattachées à la pièce
        /// </summary>
        public UbiList<IEcriture> Ecritures
        {
            get { return (UbiList<IEcriture>)CollectionPropertyValue(Model.EcrituresProperty); }
        }

        /// <summary>
        /// Retrouve un IEcriture dans la liste des Ecritures grâce à l'instanceId
        /// </summary>
        public IEcriture GetFromEcritures(Guid instanceId)
        {
            // The index is keyed on the piece id, so only entries of this piece are searched.
            UbiIndex index = World.ComptabiliteModel.EcritureModel.IdxPieceIndex;
            return (IEcriture)index.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
        }

        /// <summary>
        /// Schéma des écritures (objet critère)
        /// </summary>
        public ISchemaEcritures Schema
        {
            get { return (ISchemaEcritures)GetPropertyValue(Model.SchemaProperty); }
            set { SetPropertyValue(Model.SchemaProperty, value); }
        }

        #endregion // Accesseurs


        #region Accesseurs Génériques

        private PieceModel Model
        {
            // The model is the factory itself, because Factory derives from PieceModel.
            get { return (PieceModel)GetFactory(); }
        }

        private Factory.FactoryContext FactoryContext
        {
            get { return (Factory.FactoryContext)GetFactory().Context; }
        }

        #endregion


        private void ConstructorUserCode()
        {
        }
        #region Services
        /// <summary>
        /// Initializes a new instance, adding default instances to the collections.
        /// </summary>
        public override void FillDefaultValues()
        {
            // Base defaults first, so Utilisee ends up true even if the base sets it.
            base.FillDefaultValues();
            // A new piece starts flagged as used, and this write goes through the preference
            // layer.
            Utilisee = true;
        }

        #endregion // Services

        #region Métier
        private string CodeJournalImplementation
        {
            get {
                // An empty id means no journal, so the result is null and the Journal link is not
                // read.
                if (IdJournal != Guid.Empty)
                {
                    // Relies on Journal resolving whenever IdJournal is set.
                    return Journal.Code;
                }
                else
                {
                    return null;
                }
            }
        }
        private string CodeSchemaImplementation
        {
            get
            {
                // An empty id means no schema, so the result is null.
                if (IdSchema != Guid.Empty)
                {
                    // Relies on Schema resolving whenever IdSchema is set.
                    return Schema.Code;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Réalise la méthodeController Recopie de l'objet PieceObject
        /// </summary>
        /// <param name="idPiece">IdPiece de la pièce à recopier</param>
        public void Recopie(Guid idPiece)
        {
            // Copies from the piece with this id into this instance.
            RecopieImplementation(idPiece);
        }

        private void RecopieImplementation(Guid idPiece)
        {
            //RECUPERER LA PIECE DE REFERENCE
            new PieceHelperObject(this).Recopie(idPiece);
        }

        /// <summary>
        /// Fonction appelée après la transaction finale de sauvegarde ou de rollback
        /// </summary>
        /// <param name="transactionState">L'état de l'objet après la transaction finale de sauvegarde ou de rollback</param>
        protected override void AfterCommit(UbiBaseObject.StateEnum transactionState)
        {
            // Only defers to the base class; no piece-specific work happens after commit.
            base.AfterCommit(transactionState);
        }

        private bool UtiliseeImplementation
        {
            // The stored value is the fallback used when no preference overrides the property.
            get { return PreferencesHelper.GetBooleanValue(this, Model.UtiliseeProperty.Name, UtiliseeDataAccess); }
            // The lambda writes the captured value, so the stored field gets the value passed to
            // the setter.
            set { PreferencesHelper.SetBooleanValue(this, Model.UtiliseeProperty.Name, value, val => UtiliseeDataAccess = value); }
        }
        #endregion //Métier
        #region Factory Context




        /// <summary>
        /// Factory pour créer des instances de PieceObject
        /// </summary>
        [Serializable]
        public sealed class Factory : PieceModel, IMasterDataFactory
        {
            internal Factory(PaieModel model) : base(model, typeof(PieceObject), "IPiece")
            {
                Context = new FactoryContext(this); 
            }

            /// <summary>
            /// Crée une nouvelle instance de l'objet géré par la Factory.
            /// </summary>
            /// <param name="mainManager">UbiMainManager</param>
            /// <returns>Une nouvelle instance de l'objet géré par la Factory</returns>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                return new PieceObject(this, mainManager);
            }

            /// <summary>
            /// Contexte de la factory.
            /// </summary>
            public sealed class FactoryContext : PaieObject.Factory.FactoryContext
            {
                internal FactoryContext(PieceModel model)
                        : base(model)
                {
                    FactoryContextConstructorUserCode();
                }

                public new PieceModel Model
                {
                    get { return (PieceModel)base.Model; }
                }

                private void FactoryContextConstructorUserCode()
                {
                }
            }
        }
        #endregion // Factory Context
    }
}
