/*
 * Sealed, concrete form of the abstract DSN group base: it adds an `IdDSN` identifier and a `DSN`
 * reference, stored like the inherited properties through the model's property descriptors, and
 * sets fixed `Numero` and `Cle` defaults. Instances come only from the nested Factory, which
 * passes itself as the model and builds its FactoryContext in its own constructor, so the private
 * `Model` and `FactoryContext` casts depend on that setup.
 */
using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;
using System;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDSN
{

    /// <summary>
    /// Factory of the <c> DSNGroupeEnvoi </c> class.
    /// </summary>
    [Serializable]
    public sealed class DSNGroupeEnvoiObject : DSNGroupeAncetreObject, IDSNGroupeEnvoi
    {
        #region Constructors
        /// <summary>
        /// Constructeur de pool 
        /// </summary> 
        private DSNGroupeEnvoiObject(DSNGroupeEnvoiModel model,
                UbiMainManager mainManager) : base(model,
                        mainManager)
        {
            // The constructor is private, so `Factory.NewInstance` is the only way to create this
            // object.
            ConstructorUserCode();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Accesseur (get/set) sur la propriété <c>IdDSN</c> de type Guid.
        /// </summary>
        public Guid IdDSN
        {
            get
            {
                // Unlike the inherited `IdObjetPaie`, which reads a nullable Guid, this reads a
                // non-nullable Guid.
                return GuidPropertyValue(Model.IdDSNProperty);
            }
            set
            {
                SetGuidPropertyValue(Model.IdDSNProperty,
                        value);
            }
        }

        /// <summary>
        /// Accesseur (get/set) sur la propriété <c>DSN</c> de type IDSNAncetre.
        /// </summary>
        public IDSNAncetre DSN
        {
            get
            {
                return (IDSNAncetre) GetPropertyValue(Model.DSNProperty);
            }
            set
            {
                SetPropertyValue(Model.DSNProperty,
                        value);
            }
        }
        #endregion

        #region User Code
        private DSNGroupeEnvoiModel Model
        {
            get
            {
                // The cast holds because the Factory, itself a `DSNGroupeEnvoiModel`, passes
                // itself as the model when it creates the instance.
                return (DSNGroupeEnvoiModel) GetFactory();
            }
        }
        #endregion

        private DSNGroupeEnvoiObject.Factory.FactoryContext FactoryContext
        {
            get
            {
                // Valid because the Factory constructor assigns exactly this context type before
                // any instance exists.
                return (DSNGroupeEnvoiObject.Factory.FactoryContext) GetFactory().Context;
            }
        }

        private void ConstructorUserCode()
        {
        }

        public override void FillDefaultValues()
        {
            // The base defaults are applied first, so the two values set below win over anything
            // the base sets for `Numero` or `Cle`.
            base.FillDefaultValues();

            // Every new envoi group gets this same fixed number and the key "Envoi".
            Numero = "S10.G00.00";
            Cle = "Envoi";
        }

        #region Factory
        /// <summary>
        /// Factory for class <c> DSNGroupeEnvoiObject </c>.
        /// </summary>
        [Serializable]
        public sealed class Factory : DSNGroupeEnvoiModel
        {
            internal Factory(PaieModel model) : base(model,
                    typeof(DSNGroupeEnvoiObject),
                    "IDSNGroupeEnvoi")
            {
                // The third base argument gives the interface name, and the context is assigned
                // here so it exists for the whole life of the factory.
                Context = new DSNGroupeEnvoiObject.Factory.FactoryContext(this);
            }

            /// <summary>
            /// Crée une instance de <c>DSNGroupeEnvoiObject</c>.
            /// </summary>
            /// <param name="mainManager">Le manager.</param>
            /// <returns>Une instance de <c>DSNGroupeEnvoiObject</c>.</returns>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                // The abstract base factory throws here, so this override is where concrete envoi
                // groups are made.
                return new DSNGroupeEnvoiObject(this,
                        mainManager);
            }

            /// <summary>
            /// Commun à toutes les instances du monde
            /// </summary>
            public sealed class FactoryContext : DSNGroupeAncetreObject.Factory.FactoryContext
            {
                #region Constructors
                internal FactoryContext(DSNGroupeEnvoiModel model) : base(model)
                {
                    FactoryContextConstructorUserCode();
                }
                #endregion

                #region User code
                /// <summary>
                /// Retourne la Factory courante.
                /// </summary>
                public new DSNGroupeEnvoiModel Model
                {
                    get
                    {
                        // The cast cannot fail, since the constructor only accepts a
                        // `DSNGroupeEnvoiModel`; `new` hides the base `Model` with this narrower
                        // type.
                        return (DSNGroupeEnvoiModel) base.Model;
                    }
                }
                #endregion

                private void FactoryContextConstructorUserCode()
                {
                }
            }
        }
        #endregion
    }
}
