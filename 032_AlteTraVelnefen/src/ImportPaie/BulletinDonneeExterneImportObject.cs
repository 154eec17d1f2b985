/*
 * Turns one imported external payroll total (a cumul code with a decimal value) into a DSIJ or
 * DADSU external cumul line attached to a bulletin. The nested Factory builds instances and is
 * also the model whose property descriptors back every property accessor. The bulletin import
 * passes its bulletin in as parent, and CreatePaieObject links the new line to that bulletin's
 * InstanceId. RemplitPaieObject then makes sure a DSIJ or DADSU calculation exists for the code
 * and writes the value onto the line held in Transactable. TypeCumul values other than DSIJ and
 * DADSU produce no line.
 */
using System;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.Declarations;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie {
    [Serializable]
    public sealed class BulletinDonneeExterneImportObject : DonneeImportObject, IBulletinDonneeExterneImport {
        #region Factory definition
        
        [Serializable]
        public sealed class Factory : BulletinDonneeExterneImportModel {
            /// <summary>
            /// Registers this class and its interface name with the base model, then attaches a
            /// FactoryContext, so the factory has a context from construction on.
            /// </summary>
            internal Factory(PaieModel model) : base(model, typeof(BulletinDonneeExterneImportObject), "IBulletinDonneeExterneImport") {
                Context = new FactoryContext(this);
            }
            
            /// <summary>
            /// Instantiate a new object
            /// </summary>
            public override  UbiBaseObject NewInstance(UbiMainManager mainMng) {
                // Each call returns a fresh object bound to this factory, which the object later
                // casts back to its model in _getModel.
                return new BulletinDonneeExterneImportObject(this, mainMng);
            }
            
            public sealed class FactoryContext : DonneeImportObject.Factory.FactoryContext {
                /// <summary>
                /// Hides the base Model with a typed version; the cast holds because the
                /// constructor accepts only a BulletinDonneeExterneImportModel.
                /// </summary>
                public new BulletinDonneeExterneImportModel Model {
                    get { return (BulletinDonneeExterneImportModel) base.Model; }
                }
                internal FactoryContext(BulletinDonneeExterneImportModel model) : base(model) {
                    _factoryContextConstructorUserCode();				
                }
                private void _factoryContextConstructorUserCode() {
                }
            }
        }
        #endregion // Factory definition
        #region Properties Code
        /// <summary>
        /// Each property reads and writes through a descriptor held by the model, so its value is
        /// not kept in a field of this class.
        /// </summary>
        public string CodeCumul {
            get { return StringPropertyValue(_getModel().CodeCumulProperty); }
            set { SetStringPropertyValue(_getModel().CodeCumulProperty, value); }
        }
        
        public decimal Valeur {
            get { return DecimalPropertyValue(_getModel().ValeurProperty); }
            set { SetDecimalPropertyValue(_getModel().ValeurProperty, value); }
        }
        
        public Guid IdBulletinImport {
            get { return GuidPropertyValue(_getModel().IdBulletinImportProperty); }
            set { SetGuidPropertyValue(_getModel().IdBulletinImportProperty, value); }
        }
        
        public TypeCumulImportEnum TypeCumul {
            get { return (TypeCumulImportEnum) EnumPropertyValue(_getModel().TypeCumulProperty); }
            set { SetEnumPropertyValue(_getModel().TypeCumulProperty, value); }
        }
        
        public string Nature {
            get { return StringPropertyValue(_getModel().NatureProperty); }
            set { SetStringPropertyValue(_getModel().NatureProperty, value); }
        }
        
        public string IDCaisse {
            get { return StringPropertyValue(_getModel().IDCaisseProperty); }
            set { SetStringPropertyValue(_getModel().IDCaisseProperty, value); }
        }
        
        public string IDContrat {
            get { return StringPropertyValue(_getModel().IDContratProperty); }
            set { SetStringPropertyValue(_getModel().IDContratProperty, value); }
        }
        
        /// <summary>
        /// Factory derives from BulletinDonneeExterneImportModel, and NewInstance passes the
        /// factory itself as the model, so this cast holds for objects it builds.
        /// </summary>
        private BulletinDonneeExterneImportModel _getModel() {
            return (BulletinDonneeExterneImportModel) GetFactory();	
        }
        
        private Factory.FactoryContext _getFactoryContext() {
            return (Factory.FactoryContext)(this.GetFactory().Context);	
        }
        #endregion // Properties Code
        #region Constructor
        
        /// <summary>
        /// Standard constructor
        /// </summary>
        private BulletinDonneeExterneImportObject(BulletinDonneeExterneImportModel model, UbiMainManager mainMng) : base(model, mainMng) {
            _constructorUserCode();	
        }
        
        /// <summary>
        /// User editable constructor code
        /// </summary>
        /// <remarks>
        /// This method is called by all paths leading to an instance of this class (constructors, materialize, duplicate, etc)
        /// You can add code here.
        /// </remarks>
        private void _constructorUserCode() {
        }
    
        #endregion // Constructor

        /// <summary>
        /// A row is keyed only when CodeCumul is non-empty; null and empty both fail, and TypeCumul
        /// is not checked here.
        /// </summary>
        protected override bool VerifiePrimaryKey() {
            return !String.IsNullOrEmpty(this.CodeCumul);
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent) {

            // The type decides which external cumul is created; for DADSU the Nature is copied
            // too, because only the DADSU interface is cast to set it.
            IBulletinDonneeExterne cumulExterne = null;
            if (this.TypeCumul == TypeCumulImportEnum.DSIJ) {
                cumulExterne = this.MainManager.LienPaieExterneManager.CreateBulletinCumulDSIJExterne();
            } else if (this.TypeCumul == TypeCumulImportEnum.DADSU)  {
                cumulExterne = this.MainManager.LienPaieExterneManager.CreateBulletinCumulDADSUExterne();
                ((IBulletinCumulDADSUExterne)cumulExterne).Nature = this.Nature;
            }
            else {
                // Any other TypeCumul yields null, and the linking steps below are skipped.
                return null;
            }
      
            // parent is the bulletin handed over by the bulletin import, so its InstanceId becomes
            // the line's IdBulletin; the code is the one checked in VerifiePrimaryKey.
            cumulExterne.IdBulletin = parent.InstanceId;
            cumulExterne.Code = this.CodeCumul;
            return cumulExterne;
        }

        /// <summary>
        /// Returns null in every case, so no existing external cumul is ever matched to this row.
        /// </summary>
        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent) {
            return null;
        }

        protected override void RemplitPaieObject() {
            
            if (this.TypeCumul == TypeCumulImportEnum.DSIJ) {
                // Looks the DSIJ calculation up by CodeCumul and, when none exists, creates one
                // with the same code flagged as external data, so each imported code has a
                // matching calculation.
                ICalculDSIJ calcul = this.MainManager.DeclarationDSIJManager.GetCalculDSIJBySK(this.CodeCumul);
                if(calcul == null) {
                    calcul = this.MainManager.DeclarationDSIJManager.CreateCalculDSIJ();
                    calcul.Code = this.CodeCumul;
                    calcul.TypeCalcul = TypeCalculDonnee.DonneeExterne;
                }            
            } else if (this.TypeCumul == TypeCumulImportEnum.DADSU) {
                // Same lookup-or-create step as the DSIJ branch, against the DADSU declaration
                // manager.
                ICalculDADSU calcul = this.MainManager.DeclarationDADSUManager.GetCalculDADSUBySK(this.CodeCumul);
                if (calcul == null) {
                    calcul = this.MainManager.DeclarationDADSUManager.CreateCalculDADSU();
                    calcul.Code = this.CodeCumul;
                    calcul.TypeCalcul = TypeCalculDonnee.DonneeExterne; ;
                }
            }

            // Neither branch above changes Transactable, which holds the line built in
            // CreatePaieObject; the imported decimal is wrapped in a UbiVariant before it is
            // assigned.
            IBulletinDonneeExterne cumulExterne = (IBulletinDonneeExterne) this.Transactable;
            cumulExterne.Valeur = new UbiVariant(this.MainManager, 2L, this.Valeur);            
        }
    }
}
