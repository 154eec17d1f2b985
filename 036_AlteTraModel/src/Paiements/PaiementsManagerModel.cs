/*
 * Ties the payment models together. The constructor marks the model as a manager, declares four
 * collection properties, each paired with an index expression, and then calls the abstract
 * InitSubFactories.
 */
using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Script;

namespace AlteTra.Model.Paiements {

    [Serializable]
    public abstract class PaiementsManagerModel: PaieTransactableModel {

        public readonly UbiProperty ColPaiementProperty;
        public readonly UbiProperty ColParametragePaiementsProperty;
        public readonly UbiProperty ColPaiementSalarieProperty;
        public readonly UbiProperty ColPaiementEmetteurProperty;

        /// <summary>
        /// The six sub-model properties have protected setters, so only this class or a subclass
        /// can assign them.
        /// </summary>
        public PaiementModel PaiementModel {
            get;
            protected set;
        }

        public ParametragePaiementsModel ParametragePaiementsModel {
            get;
            protected set;
        }

        public PaiementSalarieModel PaiementSalarieModel {
            get;
            protected set;
        }

        public PaiementEmetteurModel PaiementEmetteurModel {
            get;
            protected set;
        }

        public EditionEntetePaiementModel EditionEntetePaiementModel {
            get;
            protected set;
        }

        public EditionLignePaiementModel EditionLignePaiementModel {
            get;
            protected set;
        }

        /// <summary>
        /// This is called from the base constructor, before the subclass constructor body runs.
        /// Fields the subclass assigns in its own constructor are not yet set when it executes.
        /// </summary>
        protected abstract void InitSubFactories();

        protected PaiementsManagerModel(
            UbiBaseWorld world,
            Type type,
            String name,
            String externalName
        )
            : base(
            world,
            type,
            name,
            externalName
            ) {

            // This step comes before the collection properties are created.
            SetIsManager();

            // Primary-key indexes, used by paiements and parametragePaiementss, have one wildcard
            // argument. Secondary-key indexes, used by paiementSalaries and paiementEmetteurs,
            // have two.
            ColPaiementProperty = new UbiProperty(
                this,
                "paiements",
                UbiCollection.DefaultDomain,
                "IPaiement.IdxPrimaryKey(*)"
            );

            ColParametragePaiementsProperty = new UbiProperty(
                this,
                "parametragePaiementss",
                UbiCollection.DefaultDomain,
                "IParametragePaiements.IdxPrimaryKey(*)"
            );

            ColPaiementSalarieProperty = new UbiProperty(
                this,
                "paiementSalaries",
                UbiCollection.DefaultDomain,
                "IPaiementSalarie.IdxSecondaryKey(*,*)"
            );

            ColPaiementEmetteurProperty = new UbiProperty(
                this,
                "paiementEmetteurs",
                UbiCollection.DefaultDomain,
                "IPaiementEmetteur.IdxSecondaryKey(*,*)"
            );

            // This is called last, so the collection properties already exist when the subclass
            // fills in the sub-models.
            InitSubFactories();
        }
    }
}
