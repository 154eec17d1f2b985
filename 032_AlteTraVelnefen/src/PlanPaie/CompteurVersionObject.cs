/*
 * Represents one counter version within a pay plan update as a typed object: it links a counter
 * and a plan update, keeps their Guid keys, and holds four string expressions for acquired and
 * taken values. Each property reads and writes through the base PaieObject accessors, using the
 * property descriptors of CompteurVersionModel. That model is the nested Factory itself, which the
 * Model accessor gets back from GetFactory. Instances are created only through
 * Factory.NewInstance, because the constructor is private. The factory builds its FactoryContext
 * before any instance can ask for it, and ValidateCompleteExpressions checks the four expressions
 * into an error container that the caller supplies.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Script;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Velnefen.PlanPaie
{
    [Serializable]
    public sealed class CompteurVersionObject : PaieObject, ICompteurVersion
    {
        #region Constructor and Factory

        /// <summary>
        /// Private, so only the nested Factory can build an instance; the base constructor binds
        /// the model and manager before the user-code hook runs.
        /// </summary>
        private CompteurVersionObject(CompteurVersionModel model, UbiMainManager mainManager)
            : base(model, mainManager)
        {
            ConstructorUserCode();
        }

        #endregion Constructor and Factory

        #region Public Properties

        public Guid IdMiseAJourPlanPaie
        {
            // The value lives in the base object's property store under the descriptor taken from
            // Model, not in a field of this class.
            get => GuidPropertyValue(Model.IdMiseAJourPlanPaieProperty);
            set => SetGuidPropertyValue(Model.IdMiseAJourPlanPaieProperty, value);
        }

        public string ValeurAcquise
        {
            get => StringPropertyValue(Model.ValeurAcquiseProperty);
            set => SetStringPropertyValue(Model.ValeurAcquiseProperty, value);
        }

        public string ValeurAcquiseSupplementaire
        {
            get => StringPropertyValue(Model.ValeurAcquiseSupplementaireProperty);
            set => SetStringPropertyValue(Model.ValeurAcquiseSupplementaireProperty, value);
        }

        public string ValeurPrise
        {
            get => StringPropertyValue(Model.ValeurPriseProperty);
            set => SetStringPropertyValue(Model.ValeurPriseProperty, value);
        }

        public string ValeurPriseSupplementaire
        {
            get => StringPropertyValue(Model.ValeurPriseSupplementaireProperty);
            set => SetStringPropertyValue(Model.ValeurPriseSupplementaireProperty, value);
        }

        public Guid IdCompteur
        {
            get => GuidPropertyValue(Model.IdCompteurProperty);
            set => SetGuidPropertyValue(Model.IdCompteurProperty, value);
        }

        /// <summary>
        /// The stored value is cast to ICompteur: null comes back as null, and any other type
        /// throws InvalidCastException. IdCompteur is a separate property, so these accessors set
        /// the link and its key independently.
        /// </summary>
        public ICompteur Compteur
        {
            get => (ICompteur) GetPropertyValue(Model.CompteurProperty);
            set => SetPropertyValue(Model.CompteurProperty, value);
        }

        public IMiseAJourPlanPaie MiseAJourPlanPaie
        {
            get => (IMiseAJourPlanPaie) GetPropertyValue(Model.MiseAJourPlanPaieProperty);
            set => SetPropertyValue(Model.MiseAJourPlanPaieProperty, value);
        }

        #endregion Public Properties

        #region Accessors to Factory and Context

        /// <summary>
        /// Factory derives from CompteurVersionModel, so GetFactory() can be cast back to the model
        /// whose descriptors every property accessor uses.
        /// </summary>
        private CompteurVersionModel Model => (CompteurVersionModel) GetFactory();

        /// <summary>
        /// The cast depends on the Factory constructor having assigned its own FactoryContext to
        /// Context.
        /// </summary>
        private Factory.FactoryContext FactoryContext => (Factory.FactoryContext) GetFactory().Context;

        #endregion Accessors to Factory and Context

        #region Construction and Validation UserCode

        // method used for adding initialization code at the end of Constructors
        private void ConstructorUserCode()
        {
        }

        /// <summary>
        /// Checks the acquired pair and then the taken pair, all into the same container; the
        /// caller owns the container and reads the errors from it afterwards.
        /// </summary>
        internal void ValidateCompleteExpressions(UbiErrorContainer errors)
        {
            ValidateExpression(Model.ValeurAcquiseProperty, errors);
            ValidateExpression(Model.ValeurAcquiseSupplementaireProperty, errors);
            ValidateExpression(Model.ValeurPriseProperty, errors);
            ValidateExpression(Model.ValeurPriseSupplementaireProperty, errors);
        }

        #endregion Construction and Validation UserCode

        #region Nested Classes : Factory

        [Serializable]
        public sealed new class Factory : CompteurVersionModel, IMasterDataFactory
        {
            /// <summary>
            /// Registers the object type and interface name with the base model, then creates the
            /// context at once, because the object's FactoryContext accessor casts Context without
            /// a null check.
            /// </summary>
            internal Factory(PaieModel model) : base(model, typeof(CompteurVersionObject), "ICompteurVersion")
            {
                Context = new FactoryContext(this);
            }

            #region Creator methods

            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                // Passes this factory as the model, which is what the Model accessor later casts
                // GetFactory() back to.
                return new CompteurVersionObject(this, mainManager);
            }

            #endregion Creator methods

            #region Nested Classes : Factory Context

            public sealed new class FactoryContext : PaieObject.Factory.FactoryContext
            {
                internal FactoryContext(CompteurVersionModel model) : base(model)
                {
                    FactoryContextConstructorUserCode();
                }

                #region Public Properties

                /// <summary>
                /// Gives the base model back under its specific type, so callers can reach its
                /// descriptors without casting.
                /// </summary>
                public CompteurVersionModel Model => (CompteurVersionModel) base.Model;

                #endregion Public Properties

                #region Construction User Code

                // Method used for adding FactoryContext Initialization code at the end of constructor
                private void FactoryContextConstructorUserCode()
                {
                }

                #endregion Construction User Code
            }

            #endregion Nested Classes : Factory Context
        }

        #endregion Nested Classes : Factory
    }
}
