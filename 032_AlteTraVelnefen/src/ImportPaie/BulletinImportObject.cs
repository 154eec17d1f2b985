/*
 * Imports one payslip: an employee code, a period, an optional number and a payment date are
 * matched to an existing bulletin or used to create one. VerifiePrimaryKey requires the employee
 * code to resolve to a salarie-poste id and both period dates to be present. TrouvePaieObject and
 * CreatePaieObject use that id, both dates and a number that defaults to 1. RemplitPaieObject sets
 * the payment date and deletes every existing rubrique, variable and DSIJ/DADSU external cumul
 * line. TransfertSousObjets hands the bulletin in Transactable to the rubrique, variable and
 * external-data imports recorded under this import's InstanceId.
 */
using System;
using System.Collections.Generic;
using AlteTra.Velnefen.ImportPaie.ImportHelpers;
using AlteTra.Model.Bulletins;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie {

    /// <summary>
    /// Repr&eacute;sente import d'un bulletin
    /// </summary>
    [Serializable]
    public sealed class BulletinImportObject : DonneeImportObject, IBulletinImport {	
        #region Custom fields and constants

        // Custom fields and constants

        #endregion // Custom fields and constants
        #region Factory definition
        
        [Serializable]
        public sealed class Factory : BulletinImportModel {
            /// <summary>
            /// Registers this class and its interface name with the base model and attaches a
            /// FactoryContext wrapping this factory.
            /// </summary>
            internal Factory(PaieModel model) : base(model, typeof(BulletinImportObject), "IBulletinImport") {
                Context = new FactoryContext(this);
            }
            
            /// <summary>
            /// Instantiate a new object
            /// </summary>
            public override  UbiBaseObject NewInstance(UbiMainManager mainMng) {
                // Returns a fresh import object bound to this factory, which _getModel casts back
                // to BulletinImportModel.
                return new BulletinImportObject(this, mainMng);
            }
            
            public sealed class FactoryContext : DonneeImportObject.Factory.FactoryContext {
                /// <summary>
                /// Typed view of the base Model; the cast holds because the constructor takes only
                /// a BulletinImportModel.
                /// </summary>
                public new BulletinImportModel Model {
                    get { return (BulletinImportModel) base.Model; }
                }
                internal FactoryContext(BulletinImportModel model) : base(model) {
                    _factoryContextConstructorUserCode();				
                }
                private void _factoryContextConstructorUserCode() {
                }
            }
        }
    
        #endregion // Factory definition

        #region Properties Code
        
        /// <summary>
        /// The accessors store values through the model's property descriptors, not in fields of
        /// this class.
        /// </summary>
        public string CodeSalarie {
            get { return StringPropertyValue(_getModel().CodeSalarieProperty); }
            set { SetStringPropertyValue(_getModel().CodeSalarieProperty, value); }
        }
        
        /// <summary>
        /// Date de d&eacute;but de la p&eacute;riode de pr&eacute;sence 
        /// couverte par le bulletin
        /// </summary>
        public UbiDate DateDebut {
            get { return DatePropertyValue(_getModel().DateDebutProperty); }
            set { SetDatePropertyValue(_getModel().DateDebutProperty, value); }
        }
        
        /// <summary>
        /// Date de fin de la p&eacute;riode de pr&eacute;sence couverte par le bulletin
        /// </summary>
        public UbiDate DateFin {
            get { return DatePropertyValue(_getModel().DateFinProperty); }
            set { SetDatePropertyValue(_getModel().DateFinProperty, value); }
        }
        
        /// <summary>
        /// Null means no number was supplied, and the create and lookup steps then fall back to 1.
        /// </summary>
        public int? Numero {
            get { return NullableIntPropertyValue(_getModel().NumeroProperty); }
            set { SetIntPropertyValue(_getModel().NumeroProperty, value); }
        }

        public UbiDate DatePaiement {
            get { return DatePropertyValue(_getModel().DatePaiementProperty); }
            set { SetDatePropertyValue(_getModel().DatePaiementProperty, value); }
        }

        /// <summary>
        /// Factory derives from BulletinImportModel and passes itself in NewInstance, so this cast
        /// holds.
        /// </summary>
        private BulletinImportModel _getModel() {
            return (BulletinImportModel) GetFactory();
        }

        private Factory.FactoryContext _getFactoryContext() {
            return (Factory.FactoryContext)(this.GetFactory().Context);
        }

        #endregion // Properties Code

        #region Constructor
        
        /// <summary>
        /// Standard constructor
        /// </summary>
        private BulletinImportObject(BulletinImportModel model, UbiMainManager mainMng) : base(model, mainMng) {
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
        #region Metier Methods Public

        protected override bool VerifiePrimaryKey() {

            // Rejects the row when the employee code does not resolve to a salarie-poste id; the
            // later steps call .Value on the same lookup.
            if (!ImportHelper.GetPKSalariePoste(CodeSalarie, this.MainManager).HasValue) {
                return false;        
            }

            // Both period dates are required because they are part of the key that
            // TrouvePaieObject uses.
            return DateDebut != null && DateFin != null;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent) {

            IBulletin bulletin = this.MainManager.BulletinsManager.CreateBulletin();
            // .Value throws InvalidOperationException when the lookup has no id, which is the case
            // VerifiePrimaryKey rejects.
            bulletin.IdSalariePoste = ImportHelper.GetPKSalariePoste(CodeSalarie, this.MainManager).Value;
            bulletin.DateDebut = DateDebut;
            bulletin.DateFin = DateFin;
            // Example: a null Numero gives 1 and Numero 3 gives 3; TrouvePaieObject applies the
            // same default, so lookup and creation agree.
            bulletin.Numero = (Numero != null) ? Numero.Value : 1;
            return bulletin;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent) {
            Guid idSalariePoste = ImportHelper.GetPKSalariePoste(CodeSalarie, this.MainManager).Value;
            int numero = (Numero != null) ? Numero.Value : 1;
            // Uses the same salarie-poste id and default number as CreatePaieObject, so a
            // re-import of the same period can match the bulletin created earlier.
            IBulletin bulletin = this.MainManager.BulletinsManager.GetBulletinBySK(idSalariePoste, this.DateFin, this.DateDebut, null, numero);
            return bulletin;
        }

        protected override void RemplitPaieObject() {

            // Transactable holds the bulletin that was found or created for this row.
            IBulletin bulletin = (IBulletin) this.Transactable;
            bulletin.DatePaiement = SetDate(this.DatePaiement, bulletin.DatePaiement);

            // Existing lines are deleted so that, on a matched bulletin, the lines transferred
            // from this import replace the old ones instead of adding to them.
            foreach (IBulletinRubrique bullRub in bulletin.BulletinRubriques) {
                bullRub.Delete();
            }
            foreach (IBulletinVariable bullVar in bulletin.BulletinVariables) {
                bullVar.Delete();
            }
            foreach (IBulletinCumulDSIJExterne bullDsijExt in bulletin.BulletinCumulsDSIJExternes) {
                bullDsijExt.Delete();
            }
            foreach (IBulletinCumulDADSUExterne bullDadsuExt in bulletin.BulletinCumulsDADSUExternes) {
                bullDadsuExt.Delete();
            }

        }

        protected override void TransfertSousObjets() {

            List<BulletinRubriqueImportObject> listeImportsBullRub;
            // Child imports are grouped in ImportHelper maps keyed by the parent bulletin import's
            // InstanceId; TryGetValue leaves the list null when this bulletin has none, hence the
            // null check.
            ImportHelper.BulletinsRubriquesImport.TryGetValue(this.InstanceId, out listeImportsBullRub);
            if (listeImportsBullRub != null) {
                // Each child receives the bulletin as parent; for external data, that parent's
                // InstanceId becomes the line's IdBulletin.
                foreach (BulletinRubriqueImportObject import in listeImportsBullRub) {
                    import.TransfertPaie(this.Transactable);
                }
            }

            // Variables are transferred after rubriques and external data last; each kind is
            // optional.
            List<BulletinVariableImportObject> listeImportsBullVar;
            ImportHelper.BulletinsVariablesImport.TryGetValue(this.InstanceId, out listeImportsBullVar);
            if (listeImportsBullVar != null) {
                foreach (BulletinVariableImportObject import in listeImportsBullVar) {
                    import.TransfertPaie(this.Transactable);
                }
            }

            List<BulletinDonneeExterneImportObject> listeImportsBullDonnees;
            ImportHelper.BulletinsDonneesImport.TryGetValue(this.InstanceId, out listeImportsBullDonnees);
            if (listeImportsBullDonnees != null) {
                foreach (BulletinDonneeExterneImportObject import in listeImportsBullDonnees) {
                    import.TransfertPaie(this.Transactable);
                }
            }
        }

        #endregion Metier Methods Public
    }
}
