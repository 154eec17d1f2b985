/*
 * Imports the DADSU emitter settings, which the DADSU declaration manager exposes as a single
 * ParametrageDADSUEmetteur object. Every row passes the key check and is matched to that one
 * settings object rather than looked up by key. A new settings object is built only through
 * CreatePaieObject, and RemplitPaieObject copies no values, so an imported row writes nothing onto
 * the settings.
 */
using System;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie {
    [Serializable]
    public sealed class EmetteurDADSUObject : DonneeImportObject, IEmetteurDADSU {
        #region Factory definition
        
        [Serializable]
        public sealed class Factory : EmetteurDADSUModel {
            /// <summary>
            /// Registers this class and its interface name with the base model and attaches a
            /// FactoryContext wrapping this factory.
            /// </summary>
            internal Factory(PaieModel model) : base(model, typeof(EmetteurDADSUObject), "IEmetteurDADSU") {
                Context = new FactoryContext(this);
            }
            
            /// <summary>
            /// Instantiate a new object
            /// </summary>
            public override  UbiBaseObject NewInstance(UbiMainManager mainMng) {
                // Returns a fresh import object bound to this factory.
                return new EmetteurDADSUObject(this, mainMng);
            }
            
            public sealed class FactoryContext : DonneeImportObject.Factory.FactoryContext {
                public new EmetteurDADSUModel Model {
                    get { return (EmetteurDADSUModel) base.Model; }
                }
                internal FactoryContext(EmetteurDADSUModel model) : base(model) {
                    _factoryContextConstructorUserCode();				
                }
                private void _factoryContextConstructorUserCode() {
                }
            }
        }
    
        #endregion // Factory definition
        #region Custom fields and constants
        // Custom fields and constants
        #endregion // Custom fields and constants
        #region Properties Code
        private void _constructorUserCode() {
        }

        #endregion // Properties Code
        #region Constructor
    
        /// <summary>
        /// Standard constructor
        /// </summary>
        private EmetteurDADSUObject(EmetteurDADSUModel model, UbiMainManager mainMng) : base(model, mainMng) {
            _constructorUserCode();	
        }
        
        /// <summary>
        /// Factory derives from EmetteurDADSUModel and passes itself in NewInstance, so this cast
        /// holds.
        /// </summary>
        private EmetteurDADSUModel _getModel() {
            return (EmetteurDADSUModel) GetFactory();	
        }

        private Factory.FactoryContext _getFactoryContext() {
            return (Factory.FactoryContext)(this.GetFactory().Context);	
        }

    
        #endregion // Constructor
    	#region Metier Methods Public
    		#endregion Metier Methods Public
    	#region Metier Methods Private
        // L'émetteur DADSU est le paramétrage émetteur unique du dossier.
        protected override bool VerifiePrimaryKey() {
            // Returns true for every row because there are no key fields to check.
            return true;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent) {
            // Builds new emitter settings through the DADSU declaration manager.
            return MainManager.DeclarationDADSUManager.CreateParametrageDADSUEmetteur();
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent) {
            // Every row is matched to the same settings object held by the manager, with no key
            // involved.
            return MainManager.DeclarationDADSUManager.ParametrageDADSUEmetteur;
        }

        /// <summary>
        /// Left empty: no imported value is copied onto the settings.
        /// </summary>
        protected override void RemplitPaieObject() {
        }
    		#endregion Metier Methods Private
    	#region DataExchange
    		#endregion DataExchange
    	#region Controls
    		#endregion Controls
    	#region Import/Export
    		#endregion Import/Export
    
    }
}
