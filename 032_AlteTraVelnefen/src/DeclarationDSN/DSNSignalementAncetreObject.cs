using System;
namespace AlteTra.Velnefen.DeclarationDSN
{
    using Valdera.Kernel.Meta;
    
    /// <Description>
    /// Signaler les informations concernant un changement de situation du salarié. Ces informations seront transmises à l'URSSAF par l'intermédiaire de la DSN.
    /// </Description>
    [Serializable()]
    public abstract class DSNSignalementAncetreObject : DSNAncetreObject, AlteTra.Model.DeclarationDSN.IDSNSignalementAncetre
    {
        ///<summary>
        /// Constructor for DSNSignalementAncetreObject
        ///</summary>
        protected DSNSignalementAncetreObject(AlteTra.Model.DeclarationDSN.DSNSignalementAncetreModel model, UbiMainManager mainManager) : 
                base(model, mainManager)
        {
            // Runs after the base constructor, so the model and main manager are already set when
            // this hook executes.
            this.ConstructorUserCode();
        }
        
        /// <summary>
        /// Valeur de la propriété IdSalarie({6574dd60-153d-4d25-9f27-e6f75c3e1524})
        /// Element de structure IdSalariéType
        /// </summary>
        public System.Guid IdSalarie
        {
            get
            {
                // Reads the employee identifier from the property slot declared on the model; the
                // get and set pair here must use the same property descriptor to stay consistent.
                return this.GuidPropertyValue(this.Model.IdSalarieProperty);
            }
            set
            {
                this.SetGuidPropertyValue(this.Model.IdSalarieProperty, value);
            }
        }
        
        /// <summary>
        /// Valeur de la propriété IdSalarieEvenementDSN({abfe4729-1a20-4185-b4ff-bcdafb8076f4})
        /// Element de structure IdSalariéEvenementDSNType
        /// </summary>
        public System.Guid IdSalarieEvenementDSN
        {
            get
            {
                // Links this report to the employee's DSN event record; stored the same way as
                // IdSalarie, through the model's property descriptor.
                return this.GuidPropertyValue(this.Model.IdSalarieEvenementDSNProperty);
            }
            set
            {
                this.SetGuidPropertyValue(this.Model.IdSalarieEvenementDSNProperty, value);
            }
        }

        private AlteTra.Model.DeclarationDSN.DSNSignalementAncetreModel Model
        {
            get
            {
                // The factory returned by GetFactory is the model itself, since Factory derives
                // from DSNSignalementAncetreModel; the cast fails if the object was built by a
                // factory of another model type.
                return ((AlteTra.Model.DeclarationDSN.DSNSignalementAncetreModel)(this.GetFactory()));
            }
        }

        private Factory.FactoryContext FactoryContext
        {
            get
            {
                // The context is read through the factory on every access rather than stored, so
                // it always follows whichever factory the object is currently bound to.
                return ((Factory.FactoryContext)(this.GetFactory().Context));
            }
        }

        /// <summary>
        /// Code équivalent au constructeur, permettant à l'utilisateur d'initialiser des variables.
        /// </summary>
        private void ConstructorUserCode()
        {
        }

        /// <summary>
        /// Define Factory class that initialize system and user property instances
        /// </summary>
        [Serializable()]
        public class Factory : AlteTra.Model.DeclarationDSN.DSNSignalementAncetreModel
        {
            /// <summary>
            /// Constructor for Factory
            /// </summary>
            internal Factory(AlteTra.Model.Main.PaieModel model) : 
                    base(model, typeof(DSNSignalementAncetreObject))
            {
            }
            
            /// <summary>
            /// Create an instance of type DSNSignalementAncetreObject
            /// </summary>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                // Always throws, so this factory can never yield an object directly; only the
                // factories of concrete subclasses produce instances, each passing its own type to
                // the base constructor.
                throw new Valdera.Kernel.Core.UbiException("Can\'t create an instance of abstract class \'DSNSignalementAncetreObject\'");
            }
            
            /// <summary>
            /// Define FactoryContext class as a container that holds the entities being constructed, this means all entity transmitted from one instance factory to the other.
            /// </summary>
            public abstract class FactoryContext : DSNAncetreObject.Factory.FactoryContext
            {
                /// <summary>
                /// Stack constructor
                /// </summary>
                protected FactoryContext(AlteTra.Model.DeclarationDSN.DSNSignalementAncetreModel model) : 
                        base(model)
                {
                    // Runs after the base context is built, so base.Model is available to any
                    // filling done here.
                    this.FactoryContextConstructorUserCode();
                }
                
                /// <summary>
                /// Get the model the context is bound to.
                /// </summary>
                public new AlteTra.Model.DeclarationDSN.DSNSignalementAncetreModel Model
                {
                    get
                    {
                        // Hides the base Model with the narrower type; the cast holds because the
                        // constructor only accepts a DSNSignalementAncetreModel.
                        return ((AlteTra.Model.DeclarationDSN.DSNSignalementAncetreModel)(base.Model));
                    }
                }
                
                /// <summary>
                /// Code equivalent to constructor in XMLObject.cs, allowing implementation of factory context data filling specific to user business.
                /// </summary>
                private void FactoryContextConstructorUserCode()
                {
                }
            }
        }
    }
}
