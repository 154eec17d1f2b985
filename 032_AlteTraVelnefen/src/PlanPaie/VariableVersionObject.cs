/*
 * Represents one variable version within a pay plan update: it links a variable and a plan update,
 * and holds a single typed value. The value is split into a domain and a stored part. The domain
 * is never stored here; it is read from the linked Variable, and it controls how the stored part
 * is read and written. Property access goes through the base PaieObject accessors, using
 * descriptors from VariableVersionModel, which is the nested Factory that GetFactory returns.
 * Instances come only from Factory.NewInstance, and ValidateCompleteExpressions checks the stored
 * value only when a domain descriptor is present.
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
    public sealed class VariableVersionObject : PaieObject, IVariableVersion
    {
        #region Constructor and Factory

        /// <summary>
        /// Private, so only the nested Factory creates instances; the base constructor binds the
        /// model and manager before the hook runs.
        /// </summary>
        private VariableVersionObject(VariableVersionModel model, UbiMainManager mainManager)
            : base(model, mainManager)
        {
            ConstructorUserCode();
        }

        #endregion Constructor and Factory

        #region Public Properties

        public Guid IdVariable
        {
            get => GuidPropertyValue(Model.IdVariableProperty);
            set => SetGuidPropertyValue(Model.IdVariableProperty, value);
        }

        /// <summary>
        /// The name is used as it stands and matches the descriptor IdMiseAJourPlanPlaieProperty on
        /// the model.
        /// </summary>
        public Guid IdMiseAJourPlanPlaie
        {
            get => GuidPropertyValue(Model.IdMiseAJourPlanPlaieProperty);
            set => SetGuidPropertyValue(Model.IdMiseAJourPlanPlaieProperty, value);
        }

        /// <summary>
        /// The getter joins the domain from ValeurDomaine with the stored value into one variant.
        /// The setter writes the value across the domain and stored-value descriptors. Either way,
        /// reading the domain needs a linked Variable.
        /// </summary>
        public UbiVariant Valeur
        {
            get => VariantPropertyValue(this.ValeurDomaine, this.ValeurStockee);
            set => SetVariantPropertyValue(value,
                Model.ValeurDomaineProperty,
                Model.ValeurStockeeProperty
            );
        }

        public object ValeurStockee
        {
            // The domain is passed on every read and write so the stored object is handled
            // according to the variable's domain. With no Variable linked, ValeurDomaine throws
            // before storage is touched.
            get => VariantValuePropertyValue(this.ValeurDomaine, Model.ValeurStockeeProperty);
            set => SetVariantValuePropertyValue(this.ValeurDomaine, Model.ValeurStockeeProperty, value);
        }

        /// <summary>
        /// Read-only here, because the domain belongs to the linked Variable and not to this
        /// version.
        /// </summary>
        public long? ValeurDomaine => ValeurDomaineImplementation;

        public IVariable Variable
        {
            get => (IVariable) GetPropertyValue(Model.VariableProperty);
            set => SetPropertyValue(Model.VariableProperty, value);
        }

        public IMiseAJourPlanPaie MiseAJourPlanPaie
        {
            get => (IMiseAJourPlanPaie) GetPropertyValue(Model.MiseAJourPlanPaieProperty);
            set => SetPropertyValue(Model.MiseAJourPlanPaieProperty, value);
        }

        #endregion Public Properties

        #region Accessors to Factory and Context

        private VariableVersionModel Model => (VariableVersionModel) GetFactory();

        private Factory.FactoryContext FactoryContext => (Factory.FactoryContext) GetFactory().Context;

        #endregion Accessors to Factory and Context

        #region Construction and Validation UserCode

        // method used for adding initialization code at the end of Constructors
        private void ConstructorUserCode()
        {
        }

        /// <summary>
        /// Returns without any check when Valeur is null or has no DomainDescriptor. Otherwise only
        /// the stored part is validated into the caller's container. Reading Valeur goes through
        /// ValeurDomaine, so this method also needs Variable to be linked.
        /// </summary>
        internal void ValidateCompleteExpressions(UbiErrorContainer errors)
        {
            if (Valeur?.DomainDescriptor is not { } domainDescriptor)
            {
                return;
            }
            ValidateExpression(Model.ValeurStockeeProperty,errors);
        }

        #endregion Construction and Validation UserCode

        #region Implementation

        /// <summary>
        /// Dereferences Variable directly, so a missing link throws NullReferenceException instead
        /// of yielding a null domain.
        /// </summary>
        private long? ValeurDomaineImplementation => Variable.ValeurDomaine;

       
        #endregion Implementation

        #region Nested Classes : Factory

        [Serializable]
        public sealed new class Factory : VariableVersionModel, IMasterDataFactory
        {
            /// <summary>
            /// Registers the object type and interface name with the base model, then creates the
            /// context that the object's FactoryContext accessor casts to.
            /// </summary>
            internal Factory(PaieModel model) : base(model, typeof(VariableVersionObject), "IVariableVersion")
            {
                Context = new FactoryContext(this);
            }

            #region Creator methods

            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                // Passes this factory as the model; the object's Model accessor casts it back to
                // VariableVersionModel.
                return new VariableVersionObject(this, mainManager);
            }

            #endregion Creator methods

            #region Nested Classes : Factory Context

            public sealed new class FactoryContext : PaieObject.Factory.FactoryContext
            {
                internal FactoryContext(VariableVersionModel model) : base(model)
                {
                    FactoryContextConstructorUserCode();
                }

                #region Public Properties

                /// <summary>
                /// Gives the base model back as VariableVersionModel so callers of the context can
                /// reach its descriptors without a cast.
                /// </summary>
                public VariableVersionModel Model => (VariableVersionModel) base.Model;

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
