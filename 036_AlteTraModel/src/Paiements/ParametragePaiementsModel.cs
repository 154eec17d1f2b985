namespace AlteTra.Model.Paiements
{
    using System;
    using System.Resources;
    using AlteTra.Model.Main;
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;
    using Valdera.Script;

    /// <summary>
    /// This is the model class for the <see cref="IParametragePaiements"/> facet
    /// </summary>
    /// <remarks>
    /// <para>
    /// This code is automatically generated all changes made to this file 
    /// will be lost on the next generation
    /// </para>
    /// <para>
    /// If you are new to the Ubiquis generated object structure please see
    /// the Ubiquis/Sage Distributed Coding Concepts documentation.
    /// </para>
    /// </remarks>
    [Serializable()]
    public abstract class ParametragePaiementsModel : PaieTransactableModel
    {
        
        /// <summary>
        /// The constructor for the class model
        /// </summary>
        /// <param name="world">The world the model lives in</param>
        /// <param name="type">The type of the object</param>
        /// <param name="name">The name of the model</param>
        protected ParametragePaiementsModel(UbiBaseWorld world, Type type, string name) : 
                base(world, type, name, "ParametragePaiements")
        {
            // The table name repeats the model name passed to the base constructor, so the two
            // must change together. This model declares no properties or indexes of its own.
            base.TableName = "ParametragePaiements";
            // Factory patching is turned off here, as it is for PaiementModel.
            base.CanHaveFactoryPatcher = false;
            // This is called last, after the table settings are in place.
            this.ConstructorUserCode();
        }
        
        /// <summary>
        /// Create a new collection of interface <see cref="IParametragePaiements"/>
        /// </summary>
        public UbiList<IParametragePaiements> NewCollection()
        {
            // This cast holds because the override below builds UbiList of IParametragePaiements.
            return ((UbiList<IParametragePaiements>)(base.NewCollection()));
        }
        
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // All arguments pass through unchanged into a list typed to IParametragePaiements.
            return new UbiList<IParametragePaiements>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        /// <summary>
        /// Get the registration key for this model
        /// </summary>
        /// <returns>The full-qualified name of the model interface</returns>
        protected override string GetDefaultRegistrationKey()
        {
            // The key is the full name of IParametragePaiements, so renaming that interface
            // changes it.
            return typeof(IParametragePaiements).FullName;
        }
        
        /// <summary>
        /// Answer the resource manager that is associated with the
        /// DB strings contained in the model
        /// </summary>
        /// <returns>The Resource Manager for this model</returns>
        public override ResourceManager GetResourceManager()
        {
            // This is the same resource manager that PaiementModel returns, so both models resolve
            // their strings from one set.
            return PaiementsBaseStrings.ResourceManager;
        }
        
        /// <summary>
        /// This is an empty hook, called last by the constructor.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
    }
}
