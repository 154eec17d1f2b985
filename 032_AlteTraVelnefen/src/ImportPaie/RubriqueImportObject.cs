/*
 * Imports a payroll rubrique (code, label, sens and type) into the payroll plan. VerifiePrimaryKey
 * requires a code, and TrouvePaieObject looks the rubrique up by that code. CreatePaieObject
 * builds a new rubrique, gives it the next order number from the shared ImportHelper counter and
 * records its id by code in ImportHelper.ListePKRubriquesByCode. RemplitPaieObject copies the
 * label, type and sens onto whichever rubrique Transactable holds, so an existing rubrique is
 * overwritten with the imported values.
 */
using System;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie {
    [Serializable]
    public sealed class RubriqueImportObject : DonneeImportObject, IRubriqueImport {
        #region Custom fields and constants
        // Custom fields and constants
        #endregion // Custom fields and constants
        #region Factory definition
        
        [Serializable]
        public sealed class Factory : RubriqueImportModel {
            /// <summary>
            /// Registers this class and its interface name with the base model and attaches a
            /// FactoryContext wrapping this factory.
            /// </summary>
            internal Factory(PaieModel model) : base(model, typeof(RubriqueImportObject), "IRubriqueImport") {
                Context = new FactoryContext(this);
            }
            
            /// <summary>
            /// Instantiate a new object
            /// </summary>
            public override  UbiBaseObject NewInstance(UbiMainManager mainMng) {
                // Returns a fresh import object bound to this factory.
                return new RubriqueImportObject(this, mainMng);
            }
            
            public sealed class FactoryContext : DonneeImportObject.Factory.FactoryContext {
                public new RubriqueImportModel Model {
                    get { return (RubriqueImportModel) base.Model; }
                }
                internal FactoryContext(RubriqueImportModel model) : base(model) {
                    _factoryContextConstructorUserCode();				
                }
                private void _factoryContextConstructorUserCode() {
                }
            }
        }
    
        #endregion // Factory definition
        #region Properties Code
        
        /// <summary>
        /// Code de la rubrique à importer
        /// </summary>
        public string CodeRubrique {
            get { return StringPropertyValue(_getModel().CodeRubriqueProperty); }
            set { SetStringPropertyValue(_getModel().CodeRubriqueProperty, value); }
        }
        
        /// <summary>
        /// Libelle de la rubrique à importer
        /// </summary>
        public string LibelleRubrique {
            get { return StringPropertyValue(_getModel().LibelleRubriqueProperty); }
            set { SetStringPropertyValue(_getModel().LibelleRubriqueProperty, value); }
        }
        
        /// <summary>
        /// Sens de la rubrique
        /// </summary>
        public AlteTra.Model.PlanPaie.SensEnum SensRubrique {
            get { return (AlteTra.Model.PlanPaie.SensEnum) EnumPropertyValue(_getModel().SensRubriqueProperty); }
            set { SetEnumPropertyValue(_getModel().SensRubriqueProperty, value); }
        }
        
        /// <summary>
        /// Both enum properties are stored through the model's descriptors and cast back to their
        /// enum type on read.
        /// </summary>
        public AlteTra.Model.PlanPaie.TypeRubriqueEnum TypeRubrique {
            get { return (AlteTra.Model.PlanPaie.TypeRubriqueEnum) EnumPropertyValue(_getModel().TypeRubriqueProperty); }
            set { SetEnumPropertyValue(_getModel().TypeRubriqueProperty, value); }
        }
        
        /// <summary>
        /// Factory derives from RubriqueImportModel and passes itself in NewInstance, so this cast
        /// holds.
        /// </summary>
        private RubriqueImportModel _getModel() {
            return (RubriqueImportModel) GetFactory();	
        }
        
        private Factory.FactoryContext _getFactoryContext() {
            return (Factory.FactoryContext)(this.GetFactory().Context);	
        }
        private void _constructorUserCode() {
        }
    		#endregion // Properties Code
    		#region Constructor
    
        private RubriqueImportObject(RubriqueImportModel model, UbiMainManager mainMng) : base(model, mainMng) {
            _constructorUserCode();	
        }
    
        #endregion // Constructor

        protected override bool VerifiePrimaryKey() {
            // A null or empty code rejects the row; the code is also the lookup key in
            // TrouvePaieObject.
            return !String.IsNullOrEmpty(this.CodeRubrique);
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent) {
            global::AlteTra.Model.PlanPaie.IRubrique newRubrique = base.MainManager.PlanPaieManager.CreateRubrique();
            newRubrique.Code = this.CodeRubrique;
            // Pre-increment of the shared counter: with NumeroRubrique at 4, the new rubrique gets
            // Ordre 5 and the counter stays at 5 for the next creation.
            newRubrique.Ordre = ++ImportHelpers.ImportHelper.NumeroRubrique;
            // Records the new id under its code in the shared ImportHelper map; TrouvePaieObject
            // does not read this map and goes through the plan manager instead.
            ImportHelpers.ImportHelper.ListePKRubriquesByCode.Add(
                this.CodeRubrique,
                newRubrique.InstanceId
            );
            return newRubrique;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent) {
            return this.MainManager.PlanPaieManager.GetRubriqueBySK(this.CodeRubrique);
        }

        protected override void RemplitPaieObject() {
            // Applies to a found rubrique as well as a newly created one, so the imported label,
            // type and sens replace any existing values.
            global::AlteTra.Model.PlanPaie.IRubrique rubrique = (global::AlteTra.Model.PlanPaie.IRubrique) this.Transactable;
            rubrique.Libelle = this.LibelleRubrique;
            rubrique.TypeRubrique = this.TypeRubrique;
            rubrique.Sens = this.SensRubrique;
        }
    }
}
