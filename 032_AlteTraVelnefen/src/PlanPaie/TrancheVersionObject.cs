/*
 * Represents one bracket version within a pay plan update: it links a bracket and a plan update,
 * keeps their Guid keys, and holds three string expressions for a floor, a ceiling and a reference
 * ratio. Reads and writes go through the base PaieObject accessors, using descriptors from
 * TrancheVersionModel. That model is the nested Factory, which the Model accessor gets back from
 * GetFactory. The private constructor means instances come only from Factory.NewInstance, and the
 * factory sets up its FactoryContext in its own constructor. ValidateCompleteExpressions checks
 * the three expressions into an error container supplied by the caller.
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
    public sealed class TrancheVersionObject : PaieObject, ITrancheVersion
    {
        #region Constructor and Factory

        /// <summary>
        /// Private, so creation goes only through the nested Factory; the base constructor binds
        /// the model and manager first, and the hook runs last.
        /// </summary>
        private TrancheVersionObject(TrancheVersionModel model, UbiMainManager mainManager)
            : base(model, mainManager)
        {
            ConstructorUserCode();
        }

        #endregion Constructor and Factory

        #region Public Properties

        public Guid IdTranche
        {
            get => GuidPropertyValue(Model.IdTrancheProperty);
            set => SetGuidPropertyValue(Model.IdTrancheProperty, value);
        }

        public Guid IdMiseAJourPlanPaie
        {
            get => GuidPropertyValue(Model.IdMiseAJourPlanPaieProperty);
            set => SetGuidPropertyValue(Model.IdMiseAJourPlanPaieProperty, value);
        }

        /// <summary>
        /// Kept as a string expression rather than a number; ValidateCompleteExpressions checks it
        /// together with Plafond and RapportReference.
        /// </summary>
        public string Plancher
        {
            get => StringPropertyValue(Model.PlancherProperty);
            set => SetStringPropertyValue(Model.PlancherProperty, value);
        }

        public string Plafond
        {
            get => StringPropertyValue(Model.PlafondProperty);
            set => SetStringPropertyValue(Model.PlafondProperty, value);
        }

        public string RapportReference
        {
            get => StringPropertyValue(Model.RapportReferenceProperty);
            set => SetStringPropertyValue(Model.RapportReferenceProperty, value);
        }

        /// <summary>
        /// A null stored value comes back as null, and a value that is not an ITranche throws
        /// InvalidCastException; IdTranche is stored separately from this link.
        /// </summary>
        public ITranche Tranche
        {
            get => (ITranche) GetPropertyValue(Model.TrancheProperty);
            set => SetPropertyValue(Model.TrancheProperty, value);
        }

        public IMiseAJourPlanPaie MiseAJourPlanPaie
        {
            get => (IMiseAJourPlanPaie) GetPropertyValue(Model.MiseAJourPlanPaieProperty);
            set => SetPropertyValue(Model.MiseAJourPlanPaieProperty, value);
        }

        #endregion Public Properties

        #region Accessors to Factory and Context

        /// <summary>
        /// Factory derives from TrancheVersionModel, so the factory returned by GetFactory() is
        /// also the model that supplies every descriptor used above.
        /// </summary>
        private TrancheVersionModel Model => (TrancheVersionModel) GetFactory();

        /// <summary>
        /// Depends on the Factory constructor having put a
        /// TrancheVersionObject.Factory.FactoryContext into Context.
        /// </summary>
        private Factory.FactoryContext FactoryContext => (Factory.FactoryContext) GetFactory().Context;

        #endregion Accessors to Factory and Context

        #region Construction and Validation UserCode

        // method used for adding initialization code at the end of Constructors
        private void ConstructorUserCode()
        {
        }

        /// <summary>
        /// Checks the ceiling first, then the floor, then the reference ratio, all into the one
        /// container owned by the caller.
        /// </summary>
        internal void ValidateCompleteExpressions(UbiErrorContainer errors)
        {
            ValidateExpression(Model.PlafondProperty, errors);
            ValidateExpression(Model.PlancherProperty, errors);
            ValidateExpression(Model.RapportReferenceProperty, errors);
        }

        #endregion Construction and Validation UserCode

        #region Nested Classes : Factory

        [Serializable]
        public sealed new class Factory : TrancheVersionModel, IMasterDataFactory
        {
            /// <summary>
            /// Passes the object type and interface name to the base model; Context is assigned
            /// immediately so the object's context accessor never finds it unset.
            /// </summary>
            internal Factory(PaieModel model) : base(model, typeof(TrancheVersionObject), "ITrancheVersion")
            {
                Context = new FactoryContext(this);
            }

            #region Creator methods

            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                // This factory is passed as the model, and the object's Model accessor casts it
                // back.
                return new TrancheVersionObject(this, mainManager);
            }

            #endregion Creator methods

            #region Nested Classes : Factory Context

            public sealed new class FactoryContext : PaieObject.Factory.FactoryContext
            {
                internal FactoryContext(TrancheVersionModel model) : base(model)
                {
                    FactoryContextConstructorUserCode();
                }

                #region Public Properties

                /// <summary>
                /// Narrows the base model to TrancheVersionModel for callers of the context.
                /// </summary>
                public TrancheVersionModel Model => (TrancheVersionModel) base.Model;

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
