using System;
using System.Collections.Generic;
using System.Text;
using Valdera.Kernel.Meta;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Script.Expressions;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.Core;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Script;
using Valdera.Kernel;

namespace AlteTra.Velnefen.PlanPaie
{
    [Serializable]
    public sealed class PlanPaieManagerObject : PaieManagerObject, IPlanPaieManager
    {
        #region DomainClassFactory
        [Serializable]
        public new sealed class Factory : PlanPaieManagerModel
        {
            /// <summary>
            /// The model and its name strings tie this factory to PlanPaieManagerObject, which
            /// NewInstance creates.
            /// </summary>
            public Factory(PaieModel model)
                : base(model, typeof(PlanPaieManagerObject), "PlanPaieManager", "PlanPaieManager")
            {
                ConstructorUserCode();
            }

            private new PaieModel WorldObject => base.WorldObject;

            public new RubriqueObject.Factory RubriqueModel
            {
                get { return (RubriqueObject.Factory)base.RubriqueModel; }
                private set { base.RubriqueModel = value; }
            }

            public new CumulObject.Factory CumulModel
            {
                get { return (CumulObject.Factory)base.CumulModel; }
                private set { base.CumulModel = value; }
            }

            public new VariableObject.Factory VariableModel
            {
                get { return (VariableObject.Factory)base.VariableModel; }
                private set { base.VariableModel = value; }
            }

            public new ProfilModeleObject.Factory ProfilModeleModel
            {
                get { return (ProfilModeleObject.Factory)base.ProfilModeleModel; }
                private set { base.ProfilModeleModel = value; }
            }

            public new CompteurObject.Factory CompteurModel
            {
                get { return (CompteurObject.Factory)base.CompteurModel; }
                private set { base.CompteurModel = value; }
            }

            public new ModuleScriptObject.Factory ModuleScriptModel
            {
                get { return (ModuleScriptObject.Factory)base.ModuleScriptModel; }
                private set { base.ModuleScriptModel = value; }
            }

            public new AssociationProfilSousProfilObject.Factory AssociationProfilSousProfilModel
            {
                get { return (AssociationProfilSousProfilObject.Factory)base.AssociationProfilSousProfilModel; }
                private set { base.AssociationProfilSousProfilModel = value; }
            }

            public new AssociationProfilRubObject.Factory AssociationProfilRubModel
            {
                get { return (AssociationProfilRubObject.Factory)base.AssociationProfilRubModel; }
                private set { base.AssociationProfilRubModel = value; }
            }

            public new ElementProfilRubObject.Factory ElementProfilRubModel
            {
                get { return (ElementProfilRubObject.Factory)base.ElementProfilRubModel; }
                private set { base.ElementProfilRubModel = value; }
            }

            public new AssociationCumulRubObject.Factory AssociationCumulRubModel
            {
                get { return (AssociationCumulRubObject.Factory)base.AssociationCumulRubModel; }
                private set { base.AssociationCumulRubModel = value; }
            }

            public new AssociationCumulSousCumulObject.Factory AssociationCumulSousCumulModel
            {
                get { return (AssociationCumulSousCumulObject.Factory)base.AssociationCumulSousCumulModel; }
                private set { base.AssociationCumulSousCumulModel = value; }
            }

            public new ProfilObject.Factory ProfilModel
            {
                get { return (ProfilObject.Factory)base.ProfilModel; }
                private set { base.ProfilModel = value; }
            }

            public new TrancheObject.Factory TrancheModel
            {
                get { return (TrancheObject.Factory)base.TrancheModel; }
                private set { base.TrancheModel = value; }
            }

            public new ElementProfilVariableObject.Factory ElementProfilVariableModel
            {
                get { return (ElementProfilVariableObject.Factory)base.ElementProfilVariableModel; }
                private set { base.ElementProfilVariableModel = value; }
            }

            public ParametrageProfilRubriqueObject.Factory ParametrageProfilRubriqueModel { get; private set; }

            public ParametrageProfilVariableObject.Factory ParametrageProfilVariableModel { get; private set; }

            public new ElementProfilCompteurObject.Factory ElementProfilCompteurModel
            {
                get { return (ElementProfilCompteurObject.Factory)base.ElementProfilCompteurModel; }
                private set { base.ElementProfilCompteurModel = value; }
            }

            public new AssociationProfilVariableObject.Factory AssociationProfilVariableModel
            {
                get { return (AssociationProfilVariableObject.Factory)base.AssociationProfilVariableModel; }
                private set { base.AssociationProfilVariableModel = value; }
            }

            public new GroupeVariableObject.Factory GroupeVariableModel
            {
                get { return (GroupeVariableObject.Factory)base.GroupeVariableModel; }
                private set { base.GroupeVariableModel = value; }
            }

            public new CalculObject.Factory CalculModel
            {
                get { return (CalculObject.Factory)base.CalculModel; }
                private set { base.CalculModel = value; }
            }

            public new ThemeVariableObject.Factory ThemeVariableModel
            {
                get { return (ThemeVariableObject.Factory)base.ThemeVariableModel; }
                private set { base.ThemeVariableModel = value; }
            }

            public new AssociationThemeGroupeObject.Factory AssociationThemeGroupeModel
            {
                get { return (AssociationThemeGroupeObject.Factory)base.AssociationThemeGroupeModel; }
                private set { base.AssociationThemeGroupeModel = value; }
            }

            public new AssociationGroupeVariableObject.Factory AssociationGroupeVariableModel
            {
                get { return (AssociationGroupeVariableObject.Factory)base.AssociationGroupeVariableModel; }
                private set { base.AssociationGroupeVariableModel = value; }
            }

            public new ProfilCommunObject.Factory ProfilCommunModel
            {
                get { return (ProfilCommunObject.Factory)base.ProfilCommunModel; }
                private set { base.ProfilCommunModel = value; }
            }

            public new GrilleObject.Factory GrilleModel
            {
                get { return (GrilleObject.Factory)base.GrilleModel; }
                private set { base.GrilleModel = value; }
            }

            public new GrilleTrancheObject.Factory GrilleTrancheModel
            {
                get { return (GrilleTrancheObject.Factory)base.GrilleTrancheModel; }
                private set { base.GrilleTrancheModel = value; }
            }

            public new GrilleTrancheLigneObject.Factory GrilleTrancheLigneModel
            {
                get { return (GrilleTrancheLigneObject.Factory)base.GrilleTrancheLigneModel; }
                private set { base.GrilleTrancheLigneModel = value; }
            }

            public new GrilleResultatObject.Factory GrilleResultatModel
            {
                get { return (GrilleResultatObject.Factory)base.GrilleResultatModel; }
                private set { base.GrilleResultatModel = value; }
            }

            public new CumulVariableObject.Factory CumulVariableModel
            {
                get { return (CumulVariableObject.Factory)base.CumulVariableModel; }
                private set { base.CumulVariableModel = value; }
            }

            public new AssociationCumulVariableObject.Factory AssociationCumulVariableModel
            {
                get { return (AssociationCumulVariableObject.Factory)base.AssociationCumulVariableModel; }
                private set { base.AssociationCumulVariableModel = value; }
            }

            public new AssociationCumulVariableSousCumulVariableObject.Factory AssociationCumulVariableSousCumulVariableModel
            {
                get { return (AssociationCumulVariableSousCumulVariableObject.Factory)base.AssociationCumulVariableSousCumulVariableModel; }
                private set { base.AssociationCumulVariableSousCumulVariableModel = value; }
            }

            public new RubriqueVersionObject.Factory RubriqueVersionModel
            {
                get { return (RubriqueVersionObject.Factory)base.RubriqueVersionModel; }
                private set { base.RubriqueVersionModel = value; }
            }

            public new AssociationGroupeRubriqueObject.Factory AssociationGroupeRubriqueModel
            {
                get { return (AssociationGroupeRubriqueObject.Factory)base.AssociationGroupeRubriqueModel; }
                private set { base.AssociationGroupeRubriqueModel = value; }
            }

            public new VariableVersionObject.Factory VariableVersionModel
            {
                get { return (VariableVersionObject.Factory)base.VariableVersionModel; }
                private set { base.VariableVersionModel = value; }
            }

            public new CompteurVersionObject.Factory CompteurVersionModel
            {
                get { return (CompteurVersionObject.Factory)base.CompteurVersionModel; }
                private set { base.CompteurVersionModel = value; }
            }

            public new TrancheVersionObject.Factory TrancheVersionModel
            {
                get { return (TrancheVersionObject.Factory)base.TrancheVersionModel; }
                private set { base.TrancheVersionModel = value; }
            }

            public new MiseAJourPlanPaieObject.Factory MiseAJourPlanPaieModel
            {
                get { return (MiseAJourPlanPaieObject.Factory)base.MiseAJourPlanPaieModel; }
                private set { base.MiseAJourPlanPaieModel = value; }
            }

            public new GrilleVersionObject.Factory GrilleVersionModel
            {
                get { return (GrilleVersionObject.Factory)base.GrilleVersionModel; }
                private set { base.GrilleVersionModel = value; }
            }

            public new AssociationCumulRubVersionObject.Factory AssociationCumulRubVersionModel
            {
                get { return (AssociationCumulRubVersionObject.Factory)base.AssociationCumulRubVersionModel; }
                private set { base.AssociationCumulRubVersionModel = value; }
            }

            public new AssociationCumulSousCumulVersionObject.Factory AssociationCumulSousCumulVersionModel
            {
                get { return (AssociationCumulSousCumulVersionObject.Factory)base.AssociationCumulSousCumulVersionModel; }
                private set { base.AssociationCumulSousCumulVersionModel = value; }
            }

            public new AssociationCumulVariableVersionObject.Factory AssociationCumulVariableVersionModel
            {
                get { return (AssociationCumulVariableVersionObject.Factory)base.AssociationCumulVariableVersionModel; }
                private set { base.AssociationCumulVariableVersionModel = value; }
            }

            public new AssociationCumulVariableSousCumulVariableVersionObject.Factory AssociationCumulVariableSousCumulVariableVersionModel
            {
                get { return (AssociationCumulVariableSousCumulVariableVersionObject.Factory)base.AssociationCumulVariableSousCumulVariableVersionModel; }
                private set { base.AssociationCumulVariableSousCumulVariableVersionModel = value; }
            }

            public new AssociationProfilRubVersionObject.Factory AssociationProfilRubVersionModel
            {
                get { return (AssociationProfilRubVersionObject.Factory)base.AssociationProfilRubVersionModel; }
                private set { base.AssociationProfilRubVersionModel = value; }
            }

            public new ElementProfilRubVersionObject.Factory ElementProfilRubVersionModel
            {
                get { return (ElementProfilRubVersionObject.Factory)base.ElementProfilRubVersionModel; }
                private set { base.ElementProfilRubVersionModel = value; }
            }

            public new AssociationProfilSousProfilVersionObject.Factory AssociationProfilSousProfilVersionModel
            {
                get { return (AssociationProfilSousProfilVersionObject.Factory)base.AssociationProfilSousProfilVersionModel; }
                private set { base.AssociationProfilSousProfilVersionModel = value; }
            }

            public new AssociationProfilVariableVersionObject.Factory AssociationProfilVariableVersionModel
            {
                get { return (AssociationProfilVariableVersionObject.Factory)base.AssociationProfilVariableVersionModel; }
                private set { base.AssociationProfilVariableVersionModel = value; }
            }

            public new ElementProfilVariableVersionObject.Factory ElementProfilVariableVersionModel
            {
                get { return (ElementProfilVariableVersionObject.Factory)base.ElementProfilVariableVersionModel; }
                private set { base.ElementProfilVariableVersionModel = value; }
            }

            public new AssociationGroupeCompteurObject.Factory AssociationGroupeCompteurModel
            {
                get { return (AssociationGroupeCompteurObject.Factory)base.AssociationGroupeCompteurModel; }
                private set { base.AssociationGroupeCompteurModel = value; }
            }

            public new ElementProfilCompteurVersionObject.Factory ElementProfilCompteurVersionModel
            {
                get { return (ElementProfilCompteurVersionObject.Factory)base.ElementProfilCompteurVersionModel; }
                private set { base.ElementProfilCompteurVersionModel = value; }
            }

            public new ModeleSaisieGrilleObject.Factory ModeleSaisieGrilleModel
            {
                get { return (ModeleSaisieGrilleObject.Factory)base.ModeleSaisieGrilleModel; }
                private set { base.ModeleSaisieGrilleModel = value; }
            }

            public new ModeleSaisieGrilleLigneObject.Factory ModeleSaisieGrilleLigneModel
            {
                get { return (ModeleSaisieGrilleLigneObject.Factory)base.ModeleSaisieGrilleLigneModel; }
                private set { base.ModeleSaisieGrilleLigneModel = value; }
            }

            public new ModeleSaisieGrilleSelectionObject.Factory ModeleSaisieGrilleSelectionModel
            {
                get { return (ModeleSaisieGrilleSelectionObject.Factory)base.ModeleSaisieGrilleSelectionModel; }
                private set { base.ModeleSaisieGrilleSelectionModel = value; }
            }

            public new AssociationGroupeCumulObject.Factory AssociationGroupeCumulModel
            {
                get { return (AssociationGroupeCumulObject.Factory)base.AssociationGroupeCumulModel; }
                private set { base.AssociationGroupeCumulModel = value; }
            }

            public new RisqueObject.Factory RisqueModel
            {
                get { return (RisqueObject.Factory)base.RisqueModel; }
                private set { base.RisqueModel = value; }
            }

            public new RisqueVersionObject.Factory RisqueVersionModel
            {
                get { return (RisqueVersionObject.Factory)base.RisqueVersionModel; }
                private set { base.RisqueVersionModel = value; }
            }

            public new SousRisqueObject.Factory SousRisqueModel
            {
                get { return (SousRisqueObject.Factory)base.SousRisqueModel; }
                private set { base.SousRisqueModel = value; }
            }

            public new SousRisqueVersionObject.Factory SousRisqueVersionModel
            {
                get { return (SousRisqueVersionObject.Factory)base.SousRisqueVersionModel; }
                private set { base.SousRisqueVersionModel = value; }
            }

            /// <summary>
            /// Every sub-factory is built on the same WorldObject. The DTO models are static shared
            /// factories and are not created per instance.
            /// </summary>
            protected override void InitSubFactories()
            {
                RubriqueModel = new RubriqueObject.Factory(WorldObject);
                CumulModel = new CumulObject.Factory(WorldObject);
                VariableModel = new VariableObject.Factory(WorldObject);
                ProfilModeleModel = new ProfilModeleObject.Factory(WorldObject);
                CompteurModel = new CompteurObject.Factory(WorldObject);
                ModuleScriptModel = new ModuleScriptObject.Factory(WorldObject);
                AssociationProfilSousProfilModel = new AssociationProfilSousProfilObject.Factory(WorldObject);
                AssociationProfilRubModel = new AssociationProfilRubObject.Factory(WorldObject);
                ElementProfilRubModel = new ElementProfilRubObject.Factory(WorldObject);
                AssociationCumulRubModel = new AssociationCumulRubObject.Factory(WorldObject);
                AssociationCumulSousCumulModel = new AssociationCumulSousCumulObject.Factory(WorldObject);
                ProfilModel = new ProfilObject.Factory(WorldObject);
                TrancheModel = new TrancheObject.Factory(WorldObject);
                ElementProfilVariableModel = new ElementProfilVariableObject.Factory(WorldObject);
                ElementProfilCompteurModel = new ElementProfilCompteurObject.Factory(WorldObject);
                ParametrageProfilRubriqueModel = new ParametrageProfilRubriqueObject.Factory(WorldObject);
                ParametrageProfilVariableModel = new ParametrageProfilVariableObject.Factory(WorldObject);
                AssociationProfilVariableModel = new AssociationProfilVariableObject.Factory(WorldObject);
                GroupeVariableModel = new GroupeVariableObject.Factory(WorldObject);
                CalculModel = new CalculObject.Factory(WorldObject);
                ThemeVariableModel = new ThemeVariableObject.Factory(WorldObject);
                AssociationThemeGroupeModel = new AssociationThemeGroupeObject.Factory(WorldObject);
                AssociationGroupeVariableModel = new AssociationGroupeVariableObject.Factory(WorldObject);
                ProfilCommunModel = new ProfilCommunObject.Factory(WorldObject);
                GrilleModel = new GrilleObject.Factory(WorldObject);
                GrilleTrancheModel = new GrilleTrancheObject.Factory(WorldObject);
                GrilleTrancheLigneModel = new GrilleTrancheLigneObject.Factory(WorldObject);
                GrilleResultatModel = new GrilleResultatObject.Factory(WorldObject);
                CumulVariableModel = new CumulVariableObject.Factory(WorldObject);
                AssociationCumulVariableModel = new AssociationCumulVariableObject.Factory(WorldObject);
                AssociationCumulVariableSousCumulVariableModel = new AssociationCumulVariableSousCumulVariableObject.Factory(WorldObject);
                RubriqueVersionModel = new RubriqueVersionObject.Factory(WorldObject);
                AssociationGroupeRubriqueModel = new AssociationGroupeRubriqueObject.Factory(WorldObject);
                VariableVersionModel = new VariableVersionObject.Factory(WorldObject);
                CompteurVersionModel = new CompteurVersionObject.Factory(WorldObject);
                TrancheVersionModel = new TrancheVersionObject.Factory(WorldObject);
                MiseAJourPlanPaieModel = new MiseAJourPlanPaieObject.Factory(WorldObject);
                GrilleVersionModel = new GrilleVersionObject.Factory(WorldObject);
                AssociationCumulRubVersionModel = new AssociationCumulRubVersionObject.Factory(WorldObject);
                AssociationCumulSousCumulVersionModel = new AssociationCumulSousCumulVersionObject.Factory(WorldObject);
                AssociationCumulVariableVersionModel = new AssociationCumulVariableVersionObject.Factory(WorldObject);
                AssociationCumulVariableSousCumulVariableVersionModel = new AssociationCumulVariableSousCumulVariableVersionObject.Factory(WorldObject);
                AssociationProfilRubVersionModel = new AssociationProfilRubVersionObject.Factory(WorldObject);
                ElementProfilRubVersionModel = new ElementProfilRubVersionObject.Factory(WorldObject);
                AssociationProfilSousProfilVersionModel = new AssociationProfilSousProfilVersionObject.Factory(WorldObject);
                AssociationProfilVariableVersionModel = new AssociationProfilVariableVersionObject.Factory(WorldObject);
                ElementProfilVariableVersionModel = new ElementProfilVariableVersionObject.Factory(WorldObject);
                AssociationGroupeCompteurModel = new AssociationGroupeCompteurObject.Factory(WorldObject);
                ElementProfilCompteurVersionModel = new ElementProfilCompteurVersionObject.Factory(WorldObject);
                ModeleSaisieGrilleModel = new ModeleSaisieGrilleObject.Factory(WorldObject);
                ModeleSaisieGrilleLigneModel = new ModeleSaisieGrilleLigneObject.Factory(WorldObject);
                ModeleSaisieGrilleSelectionModel = new ModeleSaisieGrilleSelectionObject.Factory(WorldObject);
                AssociationGroupeCumulModel = new AssociationGroupeCumulObject.Factory(WorldObject);
                RisqueModel = new RisqueObject.Factory(WorldObject);
                RisqueVersionModel = new RisqueVersionObject.Factory(WorldObject);
                SousRisqueModel = new SousRisqueObject.Factory(WorldObject);
                SousRisqueVersionModel = new SousRisqueVersionObject.Factory(WorldObject);
                ListeVariablesReellesDtoModel = ListeVariablesReellesDto.FACTORY;
                ListeRubriquesReellesDtoModel = ListeRubriquesReellesDto.FACTORY;
                RubriqueReelleDtoModel = RubriqueReelleDto.FACTORY;
                VariableReelleDtoModel = VariableReelleDto.FACTORY;
                CompteurReelDtoModel = CompteurReelDto.FACTORY;
                ListeCompteursReelsDtoModel = ListeCompteursReelsDto.FACTORY;
                ElementReelModel = ElementReel.FACTORY;
            }

            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                return new PlanPaieManagerObject(this, mainManager);
            }

            private void ConstructorUserCode()
            {
            }            
        }
        #endregion

        private PlanPaie.Editions.EditionsManagerObject _editionsManager;
        [NonSerialized]
        private IJobPayslipModelUpdater _jobPayslipModelUpdater;

        /// <summary>
        /// Made once, on this manager.
        /// </summary>
        public IJobPayslipModelUpdater JobPayslipModelUpdater
        {
            get { return _jobPayslipModelUpdater ?? (_jobPayslipModelUpdater = new JobPayslipModelUpdaterObject(this)); }
        }
        private ProfilCommunObject _profilCommun;

        #region Constructor
        private PlanPaieManagerObject(PlanPaieManagerModel model, UbiMainManager mainManager)
            : base(model, mainManager)
        {
            CommonInitializations(mainManager);
        }

        // Specifies the constructor's common code.
        private void CommonInitializations(UbiMainManager mainManager)
        {
            // The editions manager is created from the same main manager, so both managers work on
            // the same context.
            _editionsManager = (PlanPaie.Editions.EditionsManagerObject)PaieWorld.Instance.PlanPaieEditionsModel.NewInstance(mainManager);

            ConstructorUserCode();
        }

        private void ConstructorUserCode()
        {
            // A single script engine is created per manager. ServerCalculation uses the engine of
            // the payslip's own manager.
            _calculationEngine = new ScriptEngine(this);
        }
        #endregion

        #region Properties

        #region PlanPaie.Editions.IEditionsManager associations

        public AlteTra.Model.PlanPaie.Editions.IEditionsManager EditionsManager
        {
            get { return this._editionsManager; }
        }

        /// <summary>
        /// Propriété non présente dans "l'interface" de l'objet "EditionsManager" mais nécessaire pour traiter
        /// le ManagerObject
        /// </summary>
        public PlanPaie.Editions.EditionsManagerObject EditionsManagerObject
        {
            get { return this._editionsManager; }
        }

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// The public operations below share one pattern: on layer 1 they run locally, on other
        /// layers they are forwarded through the PaieRelay sub-relay with the same arguments.
        /// </summary>
        public void GenerationScriptVariables(bool inTransaction)
        {
            if (this.Layer == LayerEnum.Layer1)
            {
                GenerationScriptVariablesImplementation(inTransaction);
            }
            else
            {
                ProxyContext.Relay.GetSubRelay<PaieRelay>().PlanPaieManagerGenerationScriptVariables(inTransaction);
            }
        }

        public void GenerationScriptGrilles(bool inTransaction)
        {
            if (this.Layer == LayerEnum.Layer1)
            {
                GenerationScriptGrillesImplementation(inTransaction);
            }
            else
            {
                ProxyContext.Relay.GetSubRelay<PaieRelay>().PlanPaieManagerGenerationScriptGrilles(inTransaction);
            }
        }

        public void GenerationScriptCompteurs(bool inTransaction)
        {
            if (this.Layer == LayerEnum.Layer1)
            {
                GenerationScriptCompteursImplementation(inTransaction);
            }
            else
            {
                ProxyContext.Relay.GetSubRelay<PaieRelay>().PlanPaieManagerGenerationScriptCompteurs(inTransaction);
            }
        }

        public void GenerationScriptCumuls(bool inTransaction)
        {
            if (this.Layer == LayerEnum.Layer1)
            {
                GenerationScriptCumulsImplementation(inTransaction);
            }
            else
            {
                ProxyContext.Relay.GetSubRelay<PaieRelay>().PlanPaieManagerGenerationScriptCumuls(inTransaction);
            }
        }

        public void GenerationScriptCumulsVariables(bool inTransaction)
        {
            if (this.Layer == LayerEnum.Layer1)
            {
                GenerationScriptCumulsVariablesImplementation(inTransaction);
            }
            else
            {
                ProxyContext.Relay.GetSubRelay<PaieRelay>().PlanPaieManagerGenerationScriptCumulsVariables(inTransaction);
            }
        }

        public void VerificationFormulesEtScripts()
        {
            if (this.Layer == LayerEnum.Layer1)
            {
                VerificationFormulesEtScriptsImplementation();
            }
            else
            {
                ProxyContext.Relay.GetSubRelay<PaieRelay>().PlanPaieManagerVerificationFormulesEtScripts();
            }
        }

        public void RenumerotationOrdreRubriques()
        {
            if (this.Layer == LayerEnum.Layer1)
            {
                RenumerotationOrdreRubriquesImplementation();
            }
            else
            {
                ProxyContext.Relay.GetSubRelay<PaieRelay>().PlanPaieManagerRenumerotationOrdreRubriques();
            }
        }

        /// <summary>
        /// This always runs locally, whatever the layer.
        /// </summary>
        public IVariable GetLastVariable()
        {
            return GetLastVariableImplementation();
        }

        public IMiseAJourPlanPaie GetPlanPaieInitial()
        {
            if (this.Layer == LayerEnum.Layer1)
            {
                return GetPlanPaieInitialImplementation();
            }

            return ProxyContext.Relay.GetSubRelay<PaieRelay>().PlanPaieManagerGetPlanPaieInitial();
        }
        
        public Dictionary<Guid, Dictionary<Guid, IElementReel>> GetElementsReelsProfils(List<IProfil> listeProfils, List<Guid> listeRubriques, List<Guid> listeVariables, bool valeurCalculee, bool avecRecalcul)
        {
            if (this.Layer == LayerEnum.Layer1)
            {
                return GetElementsReelsProfilsImplementation(listeProfils, listeRubriques, listeVariables, valeurCalculee, avecRecalcul);
            }

            return ProxyContext.Relay.GetSubRelay<PaieRelay>().PlanPaieManagerGetElementsReelsProfils(listeProfils, listeRubriques, listeVariables, valeurCalculee, avecRecalcul);
        }
        
        /// <summary>
        /// This always runs locally, whatever the layer.
        /// </summary>
        public string GetCodeSuffix(IPaieTransactable entity)
        {
            return GetCodeSuffixImplementation(entity);
        }

        #endregion

        #region Rubriques

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type Rubrique recherchée ou null si elle n'existe pas.</returns>
        public IRubrique GetRubriqueByPK(Guid instanceId)
        {
            return (IRubrique)GetInstanceFromPK(Model.RubriqueModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="code">Clef secondaire par laquelle on souhaite rechercher une instance de type Rubrique</param>
        /// <returns>L'instance de type Rubrique recherchée ou null si elle n'existe pas.</returns>
        public IRubrique GetRubriqueBySK(string code)
        {
            return (IRubrique)GetInstanceFromIndex(Model.RubriqueModel.SecondaryKey, code);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<IRubrique> GetAllRubriques()
        {
            return (UbiList<IRubrique>)GetAllInstances(Model.ColRubriqueProperty);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son ordre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par ordre.</returns>
        public UbiList<IRubrique> GetAllRubriquesByOrdre()
        {
            // The list is sorted by the order index. Renumbering and the range check both depend
            // on this order.
            return (UbiList<IRubrique>)GetAllInstancesSortedByIndex(Model.RubriqueModel.IdxOrdreIndex);
        }

        /// <summary>
        /// Tells whether any pay item refers to the given tranche id, using the tranche index. A
        /// null id is passed to the index as it is.
        /// </summary>
        public Boolean ExisteRubriqueByIdTranche(Guid? idTranche)
        {
            UbiIndex index = Model.RubriqueModel.IdxIdTrancheIndex;
            return InstanceExists(index, new object[] { idTranche });
        }
        #endregion

        #region Cumuls

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type Cumul recherchée ou null si elle n'existe pas.</returns>
        public ICumul GetCumulByPK(Guid instanceId)
        {
            return (ICumul)GetInstanceFromPK(Model.CumulModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="code">Clef secondaire par laquelle on souhaite rechercher une instance de type Cumul</param>
        /// <returns>L'instance de type Cumul recherchée ou null si elle n'existe pas.</returns>
        public ICumul GetCumulBySK(string code)
        {
            return (ICumul)GetInstanceFromIndex(Model.CumulModel.SecondaryKey, code);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<ICumul> GetAllCumuls()
        {
            return (UbiList<ICumul>)GetAllInstances(Model.ColCumulProperty);
        }

        #endregion

        #region Variables

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type Variable recherchée ou null si elle n'existe pas.</returns>
        public IVariable GetVariableByPK(Guid instanceId)
        {
            return (IVariable)GetInstanceFromPK(Model.VariableModel, instanceId);
        }

        public UbiList<IVariable> GetAllVariables()
        {
            return (UbiList<IVariable>)GetAllInstances(Model.ColVariableProperty);
        }

        public IVariable GetVariableByAliasUnique(string aliasUnique)
        {
            return (IVariable)GetInstanceFromIndex(Model.VariableModel.IdxAliasUniqueIndex, aliasUnique);
        }

        public IVariable GetVariableByAlias(string alias)
        {
            return (IVariable)GetInstanceFromIndex(Model.VariableModel.IdxAliasIndex, alias);
        }

        #endregion

        #region Profils Modeles

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type ProfilModele recherchée ou null si elle n'existe pas.</returns>
        public IProfilModele GetProfilModeleByPK(Guid instanceId)
        {
            return (IProfilModele)GetInstanceFromPK(Model.ProfilModeleModel, instanceId);
        }

        public UbiList<IProfilModele> GetAllProfilsModeles()
        {
            return (UbiList<IProfilModele>)GetAllInstances(Model.ColProfilModeleProperty);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="code">Clef secondaire par laquelle on souhaite rechercher une instance de type ProfilModele</param>
        /// <returns>L'instance de type ProfilModele recherchée ou null si elle n'existe pas.</returns>
        public IProfilModele GetProfilModeleBySK(string code)
        {
            return (IProfilModele)GetInstanceFromIndex(Model.ProfilModeleModel.SecondaryKey, code);
        }

        #endregion

        #region Compteurs

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type Compteur recherchée ou null si elle n'existe pas.</returns>
        public ICompteur GetCompteurByPK(Guid instanceId)
        {
            return (ICompteur)GetInstanceFromPK(Model.CompteurModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="code">Clef secondaire par laquelle on souhaite rechercher une instance de type Compteur</param>
        /// <returns>L'instance de type Compteur recherchée ou null si elle n'existe pas.</returns>
        public ICompteur GetCompteurBySK(string code)
        {
            return (ICompteur)GetInstanceFromIndex(Model.CompteurModel.SecondaryKey, code);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<ICompteur> GetAllCompteurs()
        {
            return (UbiList<ICompteur>)GetAllInstances(Model.ColCompteurProperty);
        }

        #endregion

        #region Scripts

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type ModuleScript recherchée ou null si elle n'existe pas.</returns>
        public IModuleScript GetModuleScriptByPK(Guid instanceId)
        {
            return (IModuleScript)GetInstanceFromPK(Model.ModuleScriptModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="nom">Clef secondaire par laquelle on souhaite rechercher une instance de type ModuleScript</param>
        /// <returns>L'instance de type ModuleScript recherchée ou null si elle n'existe pas.</returns>
        public IModuleScript GetModuleScriptBySK(string nom)
        {
            return (IModuleScript)GetInstanceFromIndex(Model.ModuleScriptModel.SecondaryKey, nom);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<IModuleScript> GetAllModuleScripts()
        {
            return (UbiList<IModuleScript>)GetAllInstances(Model.ColModuleScriptProperty);
        }

        #endregion

        #region Profils/Sous-Profils

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type AssociationProfilSousProfil recherchée ou null si elle n'existe pas.</returns>
        public IAssociationProfilSousProfil GetAssociationProfilSousProfilByPK(Guid instanceId)
        {
            return (IAssociationProfilSousProfil)GetInstanceFromPK(Model.AssociationProfilSousProfilModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idProfil">IdProfil de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationProfilSousProfil</param>
        /// <param name="idSousProfil">IdSousProfil de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationProfilSousProfil</param>
        /// <returns>L'instance de type AssociationProfilSousProfil recherchée ou null si elle n'existe pas.</returns>
        public IAssociationProfilSousProfil GetAssociationProfilSousProfilBySK(Guid idProfil, Guid idSousProfil)
        {
            return (IAssociationProfilSousProfil)GetInstanceFromIndex(Model.AssociationProfilSousProfilModel.SecondaryKey, idProfil, idSousProfil);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<IAssociationProfilSousProfil> GetAllAssociationProfilSousProfils()
        {
            return (UbiList<IAssociationProfilSousProfil>)GetAllInstances(Model.ColAssociationProfilSousProfilProperty);
        }

        #endregion

        #region Profils/Rubriques

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type AssociationProfilRub recherchée ou null si elle n'existe pas.</returns>
        public IAssociationProfilRub GetAssociationProfilRubByPK(Guid instanceId)
        {
            return (IAssociationProfilRub)GetInstanceFromPK(Model.AssociationProfilRubModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idProfil">IdProfil de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationProfilRub</param>
        /// <param name="idRubrique">IdRubrique de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationProfilRub</param>
        /// <returns>L'instance de type AssociationProfilRub recherchée ou null si elle n'existe pas.</returns>
        public IAssociationProfilRub GetAssociationProfilRubBySK(Guid idProfil, Guid idRubrique)
        {
            return (IAssociationProfilRub)GetInstanceFromIndex(Model.AssociationProfilRubModel.SecondaryKey, idProfil, idRubrique);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<IAssociationProfilRub> GetAllAssociationProfilRubs()
        {
            return (UbiList<IAssociationProfilRub>)GetAllInstances(Model.ColAssociationProfilRubProperty);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type ElementProfilRub recherchée ou null si elle n'existe pas.</returns>
        public IElementProfilRub GetElementProfilRubByPK(Guid instanceId)
        {
            return (IElementProfilRub)GetInstanceFromPK(Model.ElementProfilRubModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idProfil">IdProfil de la clef secondaire par laquelle on souhaite rechercher une instance de type ElementProfilRub</param>
        /// <param name="idRubrique">IdRubrique de la clef secondaire par laquelle on souhaite rechercher une instance de type ElementProfilRub</param>
        /// <returns>L'instance de type ElementProfilRub recherchée ou null si elle n'existe pas.</returns>
        public IElementProfilRub GetElementProfilRubBySK(Guid idProfil, Guid idRubrique)
        {
            return (IElementProfilRub)GetInstanceFromIndex(Model.ElementProfilRubModel.SecondaryKey, idProfil, idRubrique);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<IElementProfilRub> GetAllElementProfilRubs()
        {
            return (UbiList<IElementProfilRub>)GetAllInstances(Model.ColElementProfilRubProperty);
        }

        #endregion

        #region Cumuls/Rubriques

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type AssociationCumulRub recherchée ou null si elle n'existe pas.</returns>
        public IAssociationCumulRub GetAssociationCumulRubByPK(Guid instanceId)
        {
            return (IAssociationCumulRub)GetInstanceFromPK(Model.AssociationCumulRubModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idCumul">IdCumul de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationCumulRub</param>
        /// <param name="idRubrique">IdRubrique de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationCumulRub</param>
        /// <returns>L'instance de type AssociationCumulRub recherchée ou null si elle n'existe pas.</returns>
        public IAssociationCumulRub GetAssociationCumulRubBySK(Guid idCumul, Guid idRubrique)
        {
            return (IAssociationCumulRub)GetInstanceFromIndex(Model.AssociationCumulRubModel.SecondaryKey, idCumul, idRubrique);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<IAssociationCumulRub> GetAllAssociationCumulRubs()
        {
            return (UbiList<IAssociationCumulRub>)GetAllInstances(Model.ColAssociationCumulRubProperty);
        }

        #endregion

        #region Cumuls/SousCumuls

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type AssociationCumulSousCumul recherchée ou null si elle n'existe pas.</returns>
        public IAssociationCumulSousCumul GetAssociationCumulSousCumulByPK(Guid instanceId)
        {
            return (IAssociationCumulSousCumul)GetInstanceFromPK(Model.AssociationCumulSousCumulModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idCumul">IdCumul de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationCumulSousCumul</param>
        /// <param name="idSousCumul">IdSousCumul de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationCumulSousCumul</param>
        /// <returns>L'instance de type AssociationCumulSousCumul recherchée ou null si elle n'existe pas.</returns>
        public IAssociationCumulSousCumul GetAssociationCumulSousCumulBySK(Guid idCumul, Guid idSousCumul)
        {
            return (IAssociationCumulSousCumul)GetInstanceFromIndex(Model.AssociationCumulSousCumulModel.SecondaryKey, idCumul, idSousCumul);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<IAssociationCumulSousCumul> GetAllAssociationCumulSousCumuls()
        {
            return (UbiList<IAssociationCumulSousCumul>)GetAllInstances(Model.ColAssociationCumulSousCumulProperty);
        }

        #endregion

        #region Profils

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type Profil recherchée ou null si elle n'existe pas.</returns>
        public IProfil GetProfilByPK(Guid instanceId)
        {
            return (IProfil)GetInstanceFromPK(Model.ProfilModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<IProfil> GetAllProfils()
        {
            return (UbiList<IProfil>)GetAllInstances(Model.ColProfilProperty);
        }

        #endregion

        #region Tranches

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type Tranche recherchée ou null si elle n'existe pas.</returns>
        public ITranche GetTrancheByPK(Guid instanceId)
        {
            return (ITranche)GetInstanceFromPK(Model.TrancheModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="code">Clef secondaire par laquelle on souhaite rechercher une instance de type Tranche</param>
        /// <returns>L'instance de type Tranche recherchée ou null si elle n'existe pas.</returns>
        public ITranche GetTrancheBySK(string code)
        {
            return (ITranche)GetInstanceFromIndex(Model.TrancheModel.SecondaryKey, code);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<ITranche> GetAllTranches()
        {
            return (UbiList<ITranche>)GetAllInstances(Model.ColTrancheProperty);
        }

        #endregion

        #region Profils/Variables

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type ElementProfilVariable recherchée ou null si elle n'existe pas.</returns>
        public IElementProfilVariable GetElementProfilVariableByPK(Guid instanceId)
        {
            return (IElementProfilVariable)GetInstanceFromPK(Model.ElementProfilVariableModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idProfil">IdProfil de la clef secondaire par laquelle on souhaite rechercher une instance de type ElementProfilVariable</param>
        /// <param name="idVariable">IdVariable de la clef secondaire par laquelle on souhaite rechercher une instance de type ElementProfilVariable</param>
        /// <returns>L'instance de type ElementProfilVariable recherchée ou null si elle n'existe pas.</returns>
        public IElementProfilVariable GetElementProfilVariableBySK(Guid idProfil, Guid idVariable)
        {
            return (IElementProfilVariable)GetInstanceFromIndex(Model.ElementProfilVariableModel.SecondaryKey, idProfil, idVariable);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<IElementProfilVariable> GetAllElementProfilVariables()
        {
            return (UbiList<IElementProfilVariable>)GetAllInstances(Model.ColElementProfilVariableProperty);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type ElementProfilCompteur recherchée ou null si elle n'existe pas.</returns>
        public IElementProfilCompteur GetElementProfilCompteurByPK(Guid instanceId)
        {
            return (IElementProfilCompteur)GetInstanceFromPK(Model.ElementProfilCompteurModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idProfil">IdProfil de la clef secondaire par laquelle on souhaite rechercher une instance de type ElementProfilCompteur</param>
        /// <param name="idCompteur">IdCompteur de la clef secondaire par laquelle on souhaite rechercher une instance de type ElementProfilCompteur</param>
        /// <returns>L'instance de type ElementProfilCompteur recherchée ou null si elle n'existe pas.</returns>
        public IElementProfilCompteur GetElementProfilCompteurBySK(Guid idProfil, Guid idCompteur)
        {
            return (IElementProfilCompteur)GetInstanceFromIndex(Model.ElementProfilCompteurModel.SecondaryKey, idProfil, idCompteur);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<IElementProfilCompteur> GetAllElementProfilCompteurs()
        {
            return (UbiList<IElementProfilCompteur>)GetAllInstances(Model.ColElementProfilCompteurProperty);
        }


        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type AssociationProfilVariable recherchée ou null si elle n'existe pas.</returns>
        public IAssociationProfilVariable GetAssociationProfilVariableByPK(Guid instanceId)
        {
            return (IAssociationProfilVariable)GetInstanceFromPK(Model.AssociationProfilVariableModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idProfil">IdProfil de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationProfilVariable</param>
        /// <param name="idVariable">IdVariable de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationProfilVariable</param>
        /// <returns>L'instance de type AssociationProfilVariable recherchée ou null si elle n'existe pas.</returns>
        public IAssociationProfilVariable GetAssociationProfilVariableBySK(Guid idProfil, Guid idVariable)
        {
            return (IAssociationProfilVariable)GetInstanceFromIndex(Model.AssociationProfilVariableModel.SecondaryKey, idProfil, idVariable);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<IAssociationProfilVariable> GetAllAssociationProfilVariables()
        {
            return (UbiList<IAssociationProfilVariable>)GetAllInstances(Model.ColAssociationProfilVariableProperty);
        }

        #endregion

        #region PlanPaieManager/GroupesRubriques

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type GroupeVariable recherchée ou null si elle n'existe pas.</returns>
        public IGroupeVariable GetGroupeVariableByPK(Guid instanceId)
        {
            return (IGroupeVariable)GetInstanceFromPK(Model.GroupeVariableModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="code">Clef secondaire par laquelle on souhaite rechercher une instance de type GroupeVariable</param>
        /// <returns>L'instance de type GroupeVariable recherchée ou null si elle n'existe pas.</returns>
        public IGroupeVariable GetGroupeVariableBySK(string code)
        {
            return (IGroupeVariable)GetInstanceFromIndex(Model.GroupeVariableModel.SecondaryKey, code);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<IGroupeVariable> GetAllGroupeVariables()
        {
            return (UbiList<IGroupeVariable>)GetAllInstances(Model.ColGroupeVariableProperty);
        }
        #endregion

        #region PlanPaieManager/Calcul

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type Calcul recherchée ou null si elle n'existe pas.</returns>
        public ICalcul GetCalculByPK(Guid instanceId)
        {
            return (ICalcul)GetInstanceFromPK(Model.CalculModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<ICalcul> GetAllCalculs()
        {
            return (UbiList<ICalcul>)GetAllInstances(Model.ColCalculProperty);
        }
        #endregion
        
        #region PlanPaieManager/Theme
        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type ThemeVariable recherchée ou null si elle n'existe pas.</returns>
        public IThemeVariable GetThemeVariableByPK(Guid instanceId)
        {
            return (IThemeVariable)GetInstanceFromPK(Model.ThemeVariableModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="code">Clef secondaire par laquelle on souhaite rechercher une instance de type ThemeVariable</param>
        /// <returns>L'instance de type ThemeVariable recherchée ou null si elle n'existe pas.</returns>
        public IThemeVariable GetThemeVariableBySK(string code)
        {
            return (IThemeVariable)GetInstanceFromIndex(Model.ThemeVariableModel.SecondaryKey, code);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<IThemeVariable> GetAllThemeVariables()
        {
            return (UbiList<IThemeVariable>)GetAllInstances(Model.ColThemeVariableProperty);
        }
        #endregion

        #region PlanPaieManager/AssociationThemeGroupe

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type AssociationThemeGroupe recherchée ou null si elle n'existe pas.</returns>
        public IAssociationThemeGroupe GetAssociationThemeGroupeByPK(Guid instanceId)
        {
            return (IAssociationThemeGroupe)GetInstanceFromPK(Model.AssociationThemeGroupeModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idThemeVariable">IdThemeVariable de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationThemeGroupe</param>
        /// <param name="idGroupeVariable">IdGroupeVariable de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationThemeGroupe</param>
        /// <returns>L'instance de type AssociationThemeGroupe recherchée ou null si elle n'existe pas.</returns>
        public IAssociationThemeGroupe GetAssociationThemeGroupeBySK(Guid idThemeVariable, Guid idGroupeVariable)
        {
            return (IAssociationThemeGroupe)GetInstanceFromIndex(Model.AssociationThemeGroupeModel.SecondaryKey, idThemeVariable, idGroupeVariable);
        }
        #endregion

        #region PlanPaieManager/AssociationGroupeVariable

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type AssociationGroupeVariable recherchée ou null si elle n'existe pas.</returns>
        public IAssociationGroupeVariable GetAssociationGroupeVariableByPK(Guid instanceId)
        {
            return (IAssociationGroupeVariable)GetInstanceFromPK(Model.AssociationGroupeVariableModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idGroupeVariable">IdGroupeVariable de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationGroupeVariable</param>
        /// <param name="idVariable">IdVariable de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationGroupeVariable</param>
        /// <returns>L'instance de type AssociationGroupeVariable recherchée ou null si elle n'existe pas.</returns>
        public IAssociationGroupeVariable GetAssociationGroupeVariableBySK(Guid idGroupeVariable, Guid idVariable)
        {
            return (IAssociationGroupeVariable)GetInstanceFromIndex(Model.AssociationGroupeVariableModel.SecondaryKey, idGroupeVariable, idVariable);
        }
        #endregion

        #region PlanPaieManager/Profil commun
        public IProfilCommun ProfilCommun
        {
            // The common profile is loaded once into _profilCommun and reused until ReleaseMemory
            // clears it.
            get { return GetSingleton(ref _profilCommun, Model.ColProfilCommunProperty); ; }
        }
        #endregion

        #region PlanPaieManager/Grille
        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type Grille recherchée ou null si elle n'existe pas.</returns>
        public IGrille GetGrilleByPK(Guid instanceId)
        {
            return (IGrille)GetInstanceFromPK(Model.GrilleModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="code">Clef secondaire par laquelle on souhaite rechercher une instance de type Grille</param>
        /// <returns>L'instance de type Grille recherchée ou null si elle n'existe pas.</returns>
        public IGrille GetGrilleBySK(string code)
        {
            return (IGrille)GetInstanceFromIndex(Model.GrilleModel.SecondaryKey, code);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<IGrille> GetAllGrilles()
        {
            return (UbiList<IGrille>)GetAllInstances(Model.ColGrilleProperty);
        }
        #endregion
                
        #region PlanPaieManager/GrilleTranche
        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type GrilleTranche recherchée ou null si elle n'existe pas.</returns>
        public IGrilleTranche GetGrilleTrancheByPK(Guid instanceId)
        {
            return (IGrilleTranche)GetInstanceFromPK(Model.GrilleTrancheModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<IGrilleTranche> GetAllGrilleTranches()
        {
            return (UbiList<IGrilleTranche>)GetAllInstances(Model.ColGrilleTrancheProperty);
        }
        #endregion

        #region PlanPaieManager/GrilleTrancheLigne
        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type GrilleTrancheLigne recherchée ou null si elle n'existe pas.</returns>
        public IGrilleTrancheLigne GetGrilleTrancheLigneByPK(Guid instanceId)
        {
            return (IGrilleTrancheLigne)GetInstanceFromPK(Model.GrilleTrancheLigneModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idGrilleTranche">IdGrilleTranche de la clef secondaire par laquelle on souhaite rechercher une instance de type GrilleTrancheLigne</param>
        /// <param name="numero">Numero de la clef secondaire par laquelle on souhaite rechercher une instance de type GrilleTrancheLigne</param>
        /// <returns>L'instance de type GrilleTrancheLigne recherchée ou null si elle n'existe pas.</returns>
        public IGrilleTrancheLigne GetGrilleTrancheLigneBySK(Guid idGrilleTranche, int numero)
        {
            return (IGrilleTrancheLigne)GetInstanceFromIndex(Model.GrilleTrancheLigneModel.SecondaryKey, idGrilleTranche, numero);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<IGrilleTrancheLigne> GetAllGrilleTrancheLignes()
        {
            return (UbiList<IGrilleTrancheLigne>)GetAllInstances(Model.ColGrilleTrancheLigneProperty);
        }
        #endregion

        #region PlanPaieManager/GrilleResultat

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type GrilleResultat recherchée ou null si elle n'existe pas.</returns>
        public IGrilleResultat GetGrilleResultatByPK(Guid instanceId)
        {
            return (IGrilleResultat)GetInstanceFromPK(Model.GrilleResultatModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idGrilleVersion">IdGrilleVersion de la clef secondaire par laquelle on souhaite rechercher une instance de type GrilleResultat</param>
        /// <param name="idGrilleTrancheLigneHorizontale">IdGrilleTrancheLigneHorizontale de la clef secondaire par laquelle on souhaite rechercher une instance de type GrilleResultat</param>
        /// <param name="idGrilleTrancheLigneVerticale">IdGrilleTrancheLigneVerticale de la clef secondaire par laquelle on souhaite rechercher une instance de type GrilleResultat</param>
        /// <returns>L'instance de type GrilleResultat recherchée ou null si elle n'existe pas.</returns>
        public IGrilleResultat GetGrilleResultatBySK(Guid idGrilleVersion, Guid? idGrilleTrancheLigneHorizontale, Guid? idGrilleTrancheLigneVerticale)
        {
            return (IGrilleResultat)GetInstanceFromIndex(Model.GrilleResultatModel.SecondaryKey, idGrilleVersion, idGrilleTrancheLigneHorizontale, idGrilleTrancheLigneVerticale);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<IGrilleResultat> GetAllGrilleResultats()
        {
            return (UbiList<IGrilleResultat>)GetAllInstances(Model.ColGrilleResultatProperty);
        }
        #endregion
        
        #region PlanPaieManager/CumulVariable
        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type CumulVariable recherchée ou null si elle n'existe pas.</returns>
        public ICumulVariable GetCumulVariableByPK(Guid instanceId)
        {
            return (ICumulVariable)GetInstanceFromPK(Model.CumulVariableModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="code">Clef secondaire par laquelle on souhaite rechercher une instance de type CumulVariable</param>
        /// <returns>L'instance de type CumulVariable recherchée ou null si elle n'existe pas.</returns>
        public ICumulVariable GetCumulVariableBySK(string code)
        {
            return (ICumulVariable)GetInstanceFromIndex(Model.CumulVariableModel.SecondaryKey, code);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<ICumulVariable> GetAllCumulVariables()
        {
            return (UbiList<ICumulVariable>)GetAllInstances(Model.ColCumulVariableProperty);
        }
        #endregion

        #region PlanPaieManager/AssociationCumulVariable
        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type AssociationCumulVariable recherchée ou null si elle n'existe pas.</returns>
        public IAssociationCumulVariable GetAssociationCumulVariableByPK(Guid instanceId)
        {
            return (IAssociationCumulVariable)GetInstanceFromPK(Model.AssociationCumulVariableModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idCumulVariable">IdCumulVariable de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationCumulVariable</param>
        /// <param name="idVariable">IdVariable de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationCumulVariable</param>
        /// <returns>L'instance de type AssociationCumulVariable recherchée ou null si elle n'existe pas.</returns>
        public IAssociationCumulVariable GetAssociationCumulVariableBySK(Guid idCumulVariable, Guid idVariable)
        {
            return (IAssociationCumulVariable)GetInstanceFromIndex(Model.AssociationCumulVariableModel.SecondaryKey, idCumulVariable, idVariable);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<IAssociationCumulVariable> GetAllAssociationCumulVariables()
        {
            return (UbiList<IAssociationCumulVariable>)GetAllInstances(Model.ColAssociationCumulVariableProperty);
        }
        #endregion

        #region PlanPaieManager/AssociationCumulVariableSousCumulVariable
        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type AssociationCumulVariableSousCumulVariable recherchée ou null si elle n'existe pas.</returns>
        public IAssociationCumulVariableSousCumulVariable GetAssociationCumulVariableSousCumulVariableByPK(Guid instanceId)
        {
            return (IAssociationCumulVariableSousCumulVariable)GetInstanceFromPK(Model.AssociationCumulVariableSousCumulVariableModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idCumulVariable">IdCumulVariable de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationCumulVariableSousCumulVariable</param>
        /// <param name="idSousCumulVariable">IdSousCumulVariable de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationCumulVariableSousCumulVariable</param>
        /// <returns>L'instance de type AssociationCumulVariableSousCumulVariable recherchée ou null si elle n'existe pas.</returns>
        public IAssociationCumulVariableSousCumulVariable GetAssociationCumulVariableSousCumulVariableBySK(Guid idCumulVariable, Guid idSousCumulVariable)
        {
            return (IAssociationCumulVariableSousCumulVariable)GetInstanceFromIndex(Model.AssociationCumulVariableSousCumulVariableModel.SecondaryKey, idCumulVariable, idSousCumulVariable);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la liste par les instances velnefen d'une instance par son titre.
        /// </summary>
        /// <returns>Retourne la liste des instances du type <see cref="TYPE"/> triées par titre.</returns>
        public UbiList<IAssociationCumulVariableSousCumulVariable> GetAllAssociationCumulVariableSousCumulVariables()
        {
            return (UbiList<IAssociationCumulVariableSousCumulVariable>)GetAllInstances(Model.ColAssociationCumulVariableSousCumulVariableProperty);
        }
        #endregion

        #region RubriqueVersion
        public UbiList<IRubriqueVersion> GetAllRubriqueVersions()
        {
            return (UbiList<IRubriqueVersion>)GetAllInstances(Model.ColRubriqueVersionProperty);
        }


        public IRubriqueVersion GetRubriqueVersionByPK(Guid instanceId)
        {
            return (IRubriqueVersion)GetInstanceFromPK(Model.RubriqueVersionModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idRubrique">IdRubrique de la clef secondaire par laquelle on souhaite rechercher une instance de type RubriqueVersion</param>
        /// <param name="idMiseAJourPlanPaie">IdMiseAJourPlanPaie de la clef secondaire par laquelle on souhaite rechercher une instance de type RubriqueVersion</param>
        /// <returns>L'instance de type RubriqueVersion recherchée ou null si elle n'existe pas.</returns>
        public IRubriqueVersion GetRubriqueVersionBySK(Guid idRubrique, Guid idMiseAJourPlanPaie)
        {
            return (IRubriqueVersion)GetInstanceFromIndex(Model.RubriqueVersionModel.SecondaryKey, idRubrique, idMiseAJourPlanPaie);
        }
        #endregion

        #region AssociationGroupeRubrique
        public IAssociationGroupeRubrique GetAssociationGroupeRubriqueByPK(Guid instanceId)
        {
            return (IAssociationGroupeRubrique)GetInstanceFromPK(Model.AssociationGroupeRubriqueModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idGroupeVariable">IdGroupeVariable de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationGroupeRubrique</param>
        /// <param name="idRubrique">IdRubrique de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationGroupeRubrique</param>
        /// <returns>L'instance de type AssociationGroupeRubrique recherchée ou null si elle n'existe pas.</returns>
        public IAssociationGroupeRubrique GetAssociationGroupeRubriqueBySK(Guid idGroupeVariable, Guid idRubrique)
        {
            return (IAssociationGroupeRubrique)GetInstanceFromIndex(Model.AssociationGroupeRubriqueModel.SecondaryKey, idGroupeVariable, idRubrique);
        }
        #endregion

        #region VariableVersion
        public UbiList<IVariableVersion> GetAllVariableVersions()
        {
            return (UbiList<IVariableVersion>)GetAllInstances(Model.ColVariableVersionProperty);
        }


        public IVariableVersion GetVariableVersionByPK(Guid instanceId)
        {
            return (IVariableVersion)GetInstanceFromPK(Model.VariableVersionModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idVariable">IdVariable de la clef secondaire par laquelle on souhaite rechercher une instance de type VariableVersion</param>
        /// <param name="idMiseAJourPlanPlaie">IdMiseAJourPlanPlaie de la clef secondaire par laquelle on souhaite rechercher une instance de type VariableVersion</param>
        /// <returns>L'instance de type VariableVersion recherchée ou null si elle n'existe pas.</returns>
        public IVariableVersion GetVariableVersionBySK(Guid idVariable, Guid idMiseAJourPlanPlaie)
        {
            return (IVariableVersion)GetInstanceFromIndex(Model.VariableVersionModel.SecondaryKey, idVariable, idMiseAJourPlanPlaie);
        }
        #endregion

        #region CompteurVersion
        public UbiList<ICompteurVersion> GetAllCompteurVersions()
        {
            return (UbiList<ICompteurVersion>)GetAllInstances(Model.ColCompteurVersionProperty);
        }


        public ICompteurVersion GetCompteurVersionByPK(Guid instanceId)
        {
            return (ICompteurVersion)GetInstanceFromPK(Model.CompteurVersionModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idCompteur">IdCompteur de la clef secondaire par laquelle on souhaite rechercher une instance de type CompteurVersion</param>
        /// <param name="idMiseAJourPlanPaie">IdMiseAJourPlanPaie de la clef secondaire par laquelle on souhaite rechercher une instance de type CompteurVersion</param>
        /// <returns>L'instance de type CompteurVersion recherchée ou null si elle n'existe pas.</returns>
        public ICompteurVersion GetCompteurVersionBySK(Guid idCompteur, Guid idMiseAJourPlanPaie)
        {
            return (ICompteurVersion)GetInstanceFromIndex(Model.CompteurVersionModel.SecondaryKey, idCompteur, idMiseAJourPlanPaie);
        }
        #endregion

        #region TrancheVersion
        public UbiList<ITrancheVersion> GetAllTrancheVersions()
        {
            return (UbiList<ITrancheVersion>)GetAllInstances(Model.ColTrancheVersionProperty);
        }


        public ITrancheVersion GetTrancheVersionByPK(Guid instanceId)
        {
            return (ITrancheVersion)GetInstanceFromPK(Model.TrancheVersionModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idTranche">IdTranche de la clef secondaire par laquelle on souhaite rechercher une instance de type TrancheVersion</param>
        /// <param name="idMiseAJourPlanPaie">IdMiseAJourPlanPaie de la clef secondaire par laquelle on souhaite rechercher une instance de type TrancheVersion</param>
        /// <returns>L'instance de type TrancheVersion recherchée ou null si elle n'existe pas.</returns>
        public ITrancheVersion GetTrancheVersionBySK(Guid idTranche, Guid idMiseAJourPlanPaie)
        {
            return (ITrancheVersion)GetInstanceFromIndex(Model.TrancheVersionModel.SecondaryKey, idTranche, idMiseAJourPlanPaie);
        }
        #endregion

        #region MiseAJourPlanPaie
        public UbiList<IMiseAJourPlanPaie> GetAllMiseAJourPlanPaies()
        {
            return (UbiList<IMiseAJourPlanPaie>)GetAllInstances(Model.ColMiseAJourPlanPaieProperty);
        }


        public IMiseAJourPlanPaie GetMiseAJourPlanPaieByPK(Guid instanceId)
        {
            return (IMiseAJourPlanPaie)GetInstanceFromPK(Model.MiseAJourPlanPaieModel, instanceId);
        }

        public IMiseAJourPlanPaie GetMiseAJourPlanPaieBySK(UbiDate date)
        {
            return (IMiseAJourPlanPaie)GetInstanceFromIndex(Model.MiseAJourPlanPaieModel.SecondaryKey, date);
        }
        #endregion

        #region GrilleVersion
        public UbiList<IGrilleVersion> GetAllGrilleVersions()
        {
            return (UbiList<IGrilleVersion>)GetAllInstances(Model.ColGrilleVersionProperty);
        }


        public IGrilleVersion GetGrilleVersionByPK(Guid instanceId)
        {
            return (IGrilleVersion)GetInstanceFromPK(Model.GrilleVersionModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idGrille">IdGrille de la clef secondaire par laquelle on souhaite rechercher une instance de type GrilleVersion</param>
        /// <param name="idMiseAJourPlanPaie">IdMiseAJourPlanPaie de la clef secondaire par laquelle on souhaite rechercher une instance de type GrilleVersion</param>
        /// <returns>L'instance de type GrilleVersion recherchée ou null si elle n'existe pas.</returns>
        public IGrilleVersion GetGrilleVersionBySK(Guid idGrille, Guid idMiseAJourPlanPaie)
        {
            return (IGrilleVersion)GetInstanceFromIndex(Model.GrilleVersionModel.SecondaryKey, idGrille, idMiseAJourPlanPaie);
        }
        #endregion

        #region AssociationCumulRubVersion
        public UbiList<IAssociationCumulRubVersion> GetAllAssociationCumulRubVersions()
        {
            return (UbiList<IAssociationCumulRubVersion>)GetAllInstances(Model.ColAssociationCumulRubVersionProperty);
        }


        public IAssociationCumulRubVersion GetAssociationCumulRubVersionByPK(Guid instanceId)
        {
            return (IAssociationCumulRubVersion)GetInstanceFromPK(Model.AssociationCumulRubVersionModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idAssociationCumulRub">IdAssociationCumulRub de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationCumulRubVersion</param>
        /// <param name="idMiseAJourPlanPaieDebut">IdMiseAJourPlanPaieDebut de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationCumulRubVersion</param>
        /// <returns>L'instance de type AssociationCumulRubVersion recherchée ou null si elle n'existe pas.</returns>
        public IAssociationCumulRubVersion GetAssociationCumulRubVersionBySK(Guid idAssociationCumulRub, Guid idMiseAJourPlanPaieDebut)
        {
            return (IAssociationCumulRubVersion)GetInstanceFromIndex(Model.AssociationCumulRubVersionModel.SecondaryKey, idAssociationCumulRub, idMiseAJourPlanPaieDebut);
        }
        #endregion

        #region AssociationCumulSousCumulVersion
        public UbiList<IAssociationCumulSousCumulVersion> GetAllAssociationCumulSousCumulVersions()
        {
            return (UbiList<IAssociationCumulSousCumulVersion>)GetAllInstances(Model.ColAssociationCumulSousCumulVersionProperty);
        }


        public IAssociationCumulSousCumulVersion GetAssociationCumulSousCumulVersionByPK(Guid instanceId)
        {
            return (IAssociationCumulSousCumulVersion)GetInstanceFromPK(Model.AssociationCumulSousCumulVersionModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idAssociationCumulSousCumul">IdAssociationCumulSousCumul de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationCumulSousCumulVersion</param>
        /// <param name="idMiseAJourPlanPaieDebut">IdMiseAJourPlanPaieDebut de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationCumulSousCumulVersion</param>
        /// <returns>L'instance de type AssociationCumulSousCumulVersion recherchée ou null si elle n'existe pas.</returns>
        public IAssociationCumulSousCumulVersion GetAssociationCumulSousCumulVersionBySK(Guid idAssociationCumulSousCumul, Guid idMiseAJourPlanPaieDebut)
        {
            return (IAssociationCumulSousCumulVersion)GetInstanceFromIndex(Model.AssociationCumulSousCumulVersionModel.SecondaryKey, idAssociationCumulSousCumul, idMiseAJourPlanPaieDebut);
        }
        #endregion

        #region AssociationCumulVariableVersion
        public IAssociationCumulVariableVersion GetAssociationCumulVariableVersionByPK(Guid instanceId)
        {
            return (IAssociationCumulVariableVersion)GetInstanceFromPK(Model.AssociationCumulVariableVersionModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idAssociationCumulVariable">IdAssociationCumulVariable de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationCumulVariableVersion</param>
        /// <param name="idMiseAJourPlanPaieDebut">IdMiseAJourPlanPaieDebut de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationCumulVariableVersion</param>
        /// <returns>L'instance de type AssociationCumulVariableVersion recherchée ou null si elle n'existe pas.</returns>
        public IAssociationCumulVariableVersion GetAssociationCumulVariableVersionBySK(Guid idAssociationCumulVariable, Guid idMiseAJourPlanPaieDebut)
        {
            return (IAssociationCumulVariableVersion)GetInstanceFromIndex(Model.AssociationCumulVariableVersionModel.SecondaryKey, idAssociationCumulVariable, idMiseAJourPlanPaieDebut);
        }

        public UbiList<IAssociationCumulVariableVersion> GetAllAssociationCumulVariableVersions()
        {
            return (UbiList<IAssociationCumulVariableVersion>)GetAllInstances(Model.ColAssociationCumulVariableVersionProperty);
        }
        #endregion

        #region AssociationCumulVariableSousCumulVariableVersion
        public UbiList<IAssociationCumulVariableSousCumulVariableVersion> GetAllAssociationCumulVariableSousCumulVariableVersions()
        {
            return (UbiList<IAssociationCumulVariableSousCumulVariableVersion>)GetAllInstances(Model.ColAssociationCumulVariableSousCumulVariableVersionProperty);
        }


        public IAssociationCumulVariableSousCumulVariableVersion GetAssociationCumulVariableSousCumulVariableVersionByPK(Guid instanceId)
        {
            return (IAssociationCumulVariableSousCumulVariableVersion)GetInstanceFromPK(Model.AssociationCumulVariableSousCumulVariableVersionModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idAssociationCumulVariableSousCumulVariable">IdAssociationCumulVariableSousCumulVariable de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationCumulVariableSousCumulVariableVersion</param>
        /// <param name="idMiseAJourPlanPaieDebut">IdMiseAJourPlanPaieDebut de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationCumulVariableSousCumulVariableVersion</param>
        /// <returns>L'instance de type AssociationCumulVariableSousCumulVariableVersion recherchée ou null si elle n'existe pas.</returns>
        public IAssociationCumulVariableSousCumulVariableVersion GetAssociationCumulVariableSousCumulVariableVersionBySK(Guid idAssociationCumulVariableSousCumulVariable, Guid idMiseAJourPlanPaieDebut)
        {
            return (IAssociationCumulVariableSousCumulVariableVersion)GetInstanceFromIndex(Model.AssociationCumulVariableSousCumulVariableVersionModel.SecondaryKey, idAssociationCumulVariableSousCumulVariable, idMiseAJourPlanPaieDebut);
        }
        #endregion

        #region AssociationProfilRubVersion
        public UbiList<IAssociationProfilRubVersion> GetAllAssociationProfilRubVersions()
        {
            return (UbiList<IAssociationProfilRubVersion>)GetAllInstances(Model.ColAssociationProfilRubVersionProperty);
        }


        public IAssociationProfilRubVersion GetAssociationProfilRubVersionByPK(Guid instanceId)
        {
            return (IAssociationProfilRubVersion)GetInstanceFromPK(Model.AssociationProfilRubVersionModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idAssociationProfilRub">IdAssociationProfilRub de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationProfilRubVersion</param>
        /// <param name="idMiseAJourPlanPaieDebut">IdMiseAJourPlanPaieDebut de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationProfilRubVersion</param>
        /// <param name="dateDebut">DateDebut de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationProfilRubVersion</param>
        /// <returns>L'instance de type AssociationProfilRubVersion recherchée ou null si elle n'existe pas.</returns>
        public IAssociationProfilRubVersion GetAssociationProfilRubVersionBySK(Guid idAssociationProfilRub, Guid? idMiseAJourPlanPaieDebut, UbiDate dateDebut)
        {
            return (IAssociationProfilRubVersion)GetInstanceFromIndex(Model.AssociationProfilRubVersionModel.SecondaryKey, idAssociationProfilRub, idMiseAJourPlanPaieDebut, dateDebut);
        }
        #endregion

        #region ElementProfilRubVersion
        public UbiList<IElementProfilRubVersion> GetAllElementProfilRubVersions()
        {
            return (UbiList<IElementProfilRubVersion>)GetAllInstances(Model.ColElementProfilRubVersionProperty);
        }


        public IElementProfilRubVersion GetElementProfilRubVersionByPK(Guid instanceId)
        {
            return (IElementProfilRubVersion)GetInstanceFromPK(Model.ElementProfilRubVersionModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idElementProfilRub">IdElementProfilRub de la clef secondaire par laquelle on souhaite rechercher une instance de type ElementProfilRubVersion</param>
        /// <param name="idMiseAJourPlanPaieDebut">IdMiseAJourPlanPaieDebut de la clef secondaire par laquelle on souhaite rechercher une instance de type ElementProfilRubVersion</param>
        /// <param name="dateDebut">DateDebut de la clef secondaire par laquelle on souhaite rechercher une instance de type ElementProfilRubVersion</param>
        /// <returns>L'instance de type ElementProfilRubVersion recherchée ou null si elle n'existe pas.</returns>
        public IElementProfilRubVersion GetElementProfilRubVersionBySK(Guid idElementProfilRub, Guid? idMiseAJourPlanPaieDebut, UbiDate dateDebut)
        {
            return (IElementProfilRubVersion)GetInstanceFromIndex(Model.ElementProfilRubVersionModel.SecondaryKey, idElementProfilRub, idMiseAJourPlanPaieDebut, dateDebut);
        }
        #endregion

        #region AssociationProfilSousProfilVersion
        public UbiList<IAssociationProfilSousProfilVersion> GetAllAssociationProfilSousProfilVersions()
        {
            return (UbiList<IAssociationProfilSousProfilVersion>)GetAllInstances(Model.ColAssociationProfilSousProfilVersionProperty);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idAssociationProfilSousProfil">IdAssociationProfilSousProfil de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationProfilSousProfilVersion</param>
        /// <param name="idMiseAJourPlanPaieDebut">IdMiseAJourPlanPaieDebut de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationProfilSousProfilVersion</param>
        /// <param name="dateDebut">DateDebut de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationProfilSousProfilVersion</param>
        /// <returns>L'instance de type AssociationProfilSousProfilVersion recherchée ou null si elle n'existe pas.</returns>
        public IAssociationProfilSousProfilVersion GetAssociationProfilSousProfilVersionBySK(Guid idAssociationProfilSousProfil, Guid? idMiseAJourPlanPaieDebut, UbiDate dateDebut)
        {
            return (IAssociationProfilSousProfilVersion)GetInstanceFromIndex(Model.AssociationProfilSousProfilVersionModel.SecondaryKey, idAssociationProfilSousProfil, idMiseAJourPlanPaieDebut, dateDebut);
        }

        public IAssociationProfilSousProfilVersion GetAssociationProfilSousProfilVersionByPK(Guid instanceId)
        {
            return (IAssociationProfilSousProfilVersion)GetInstanceFromPK(Model.AssociationProfilSousProfilVersionModel, instanceId);
        }
        #endregion

        #region AssociationProfilVariableVersion
        public UbiList<IAssociationProfilVariableVersion> GetAllAssociationProfilVariableVersions()
        {
            return (UbiList<IAssociationProfilVariableVersion>)GetAllInstances(Model.ColAssociationProfilVariableVersionProperty);
        }


        public IAssociationProfilVariableVersion GetAssociationProfilVariableVersionByPK(Guid instanceId)
        {
            return (IAssociationProfilVariableVersion)GetInstanceFromPK(Model.AssociationProfilVariableVersionModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idAssociationProfilVariable">IdAssociationProfilVariable de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationProfilVariableVersion</param>
        /// <param name="idMiseAJourPlanPaieDebut">IdMiseAJourPlanPaieDebut de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationProfilVariableVersion</param>
        /// <param name="dateDebut">DateDebut de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationProfilVariableVersion</param>
        /// <returns>L'instance de type AssociationProfilVariableVersion recherchée ou null si elle n'existe pas.</returns>
        public IAssociationProfilVariableVersion GetAssociationProfilVariableVersionBySK(Guid idAssociationProfilVariable, Guid? idMiseAJourPlanPaieDebut, UbiDate dateDebut)
        {
            return (IAssociationProfilVariableVersion)GetInstanceFromIndex(Model.AssociationProfilVariableVersionModel.SecondaryKey, idAssociationProfilVariable, idMiseAJourPlanPaieDebut, dateDebut);
        }
        #endregion

        #region ElementProfilVariableVersion
        public UbiList<IElementProfilVariableVersion> GetAllElementProfilVariableVersions()
        {
            return (UbiList<IElementProfilVariableVersion>)GetAllInstances(Model.ColElementProfilVariableVersionProperty);
        }


        public IElementProfilVariableVersion GetElementProfilVariableVersionByPK(Guid instanceId)
        {
            return (IElementProfilVariableVersion)GetInstanceFromPK(Model.ElementProfilVariableVersionModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idElementProfilVariable">IdElementProfilVariable de la clef secondaire par laquelle on souhaite rechercher une instance de type ElementProfilVariableVersion</param>
        /// <param name="idMiseAJourPlanPaieDebut">IdMiseAJourPlanPaieDebut de la clef secondaire par laquelle on souhaite rechercher une instance de type ElementProfilVariableVersion</param>
        /// <param name="dateDebut">DateDebut de la clef secondaire par laquelle on souhaite rechercher une instance de type ElementProfilVariableVersion</param>
        /// <returns>L'instance de type ElementProfilVariableVersion recherchée ou null si elle n'existe pas.</returns>
        public IElementProfilVariableVersion GetElementProfilVariableVersionBySK(Guid idElementProfilVariable, Guid? idMiseAJourPlanPaieDebut, UbiDate dateDebut)
        {
            return (IElementProfilVariableVersion)GetInstanceFromIndex(Model.ElementProfilVariableVersionModel.SecondaryKey, idElementProfilVariable, idMiseAJourPlanPaieDebut, dateDebut);
        }
        #endregion

        #region AssociationGroupeCompteur
        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type AssociationGroupeCompteur recherchée ou null si elle n'existe pas.</returns>
        public IAssociationGroupeCompteur GetAssociationGroupeCompteurByPK(Guid instanceId)
        {
            return (IAssociationGroupeCompteur)GetInstanceFromPK(Model.AssociationGroupeCompteurModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idGroupeVariable">IdGroupeVariable de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationGroupeCompteur</param>
        /// <param name="idCompteur">IdCompteur de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationGroupeCompteur</param>
        /// <returns>L'instance de type AssociationGroupeCompteur recherchée ou null si elle n'existe pas.</returns>
        public IAssociationGroupeCompteur GetAssociationGroupeCompteurBySK(Guid idGroupeVariable, Guid idCompteur)
        {
            return (IAssociationGroupeCompteur)GetInstanceFromIndex(Model.AssociationGroupeCompteurModel.SecondaryKey, idGroupeVariable, idCompteur);
        }
        #endregion

        #region ElementProfilCompteurVersion
        public UbiList<IElementProfilCompteurVersion> GetAllElementProfilCompteurVersions()
        {
            return (UbiList<IElementProfilCompteurVersion>)GetAllInstances(Model.ColElementProfilCompteurVersionProperty);
        }


        public IElementProfilCompteurVersion GetElementProfilCompteurVersionByPK(Guid instanceId)
        {
            return (IElementProfilCompteurVersion)GetInstanceFromPK(Model.ElementProfilCompteurVersionModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idElementProfilCompteur">IdElementProfilCompteur de la clef secondaire par laquelle on souhaite rechercher une instance de type ElementProfilCompteurVersion</param>
        /// <param name="idMiseAJourPlanPaieDebut">IdMiseAJourPlanPaieDebut de la clef secondaire par laquelle on souhaite rechercher une instance de type ElementProfilCompteurVersion</param>
        /// <param name="dateDebut">DateDebut de la clef secondaire par laquelle on souhaite rechercher une instance de type ElementProfilCompteurVersion</param>
        /// <returns>L'instance de type ElementProfilCompteurVersion recherchée ou null si elle n'existe pas.</returns>
        public IElementProfilCompteurVersion GetElementProfilCompteurVersionBySK(Guid idElementProfilCompteur, Guid? idMiseAJourPlanPaieDebut, UbiDate dateDebut)
        {
            return (IElementProfilCompteurVersion)GetInstanceFromIndex(Model.ElementProfilCompteurVersionModel.SecondaryKey, idElementProfilCompteur, idMiseAJourPlanPaieDebut, dateDebut);
        }
        #endregion

        #region ModeleSaisieGrille
        public UbiList<IModeleSaisieGrille> GetAllModeleSaisieGrilles()
        {
            return (UbiList<IModeleSaisieGrille>)GetAllInstances(Model.ColModeleSaisieGrilleProperty);
        }


        public IModeleSaisieGrille GetModeleSaisieGrilleByPK(Guid instanceId)
        {
            return (IModeleSaisieGrille)GetInstanceFromPK(Model.ModeleSaisieGrilleModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="code">Clef secondaire par laquelle on souhaite rechercher une instance de type ModeleSaisieGrille</param>
        /// <returns>L'instance de type ModeleSaisieGrille recherchée ou null si elle n'existe pas.</returns>
        public IModeleSaisieGrille GetModeleSaisieGrilleBySK(string code)
        {
            return (IModeleSaisieGrille)GetInstanceFromIndex(Model.ModeleSaisieGrilleModel.SecondaryKey, code);
        }
        #endregion

        #region ModeleSaisieGrilleLigne
        public UbiList<IModeleSaisieGrilleLigne> GetAllModeleSaisieGrilleLignes()
        {
            return (UbiList<IModeleSaisieGrilleLigne>)GetAllInstances(Model.ColModeleSaisieGrilleLigneProperty);
        }


        public IModeleSaisieGrilleLigne GetModeleSaisieGrilleLigneByPK(Guid instanceId)
        {
            return (IModeleSaisieGrilleLigne)GetInstanceFromPK(Model.ModeleSaisieGrilleLigneModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idModeleSaisie">IdModeleSaisie de la clef secondaire par laquelle on souhaite rechercher une instance de type ModeleSaisieGrilleLigne</param>
        /// <param name="ordreColonne">OrdreColonne de la clef secondaire par laquelle on souhaite rechercher une instance de type ModeleSaisieGrilleLigne</param>
        /// <param name="instanceId">InstanceId de la clef secondaire par laquelle on souhaite rechercher une instance de type ModeleSaisieGrilleLigne</param>
        /// <returns>L'instance de type ModeleSaisieGrilleLigne recherchée ou null si elle n'existe pas.</returns>
        public IModeleSaisieGrilleLigne GetModeleSaisieGrilleLigneBySK(Guid idModeleSaisie, int ordreColonne, Guid instanceId)
        {
            return (IModeleSaisieGrilleLigne)GetInstanceFromIndex(Model.ModeleSaisieGrilleLigneModel.SecondaryKey, idModeleSaisie, ordreColonne, instanceId);
        }

        /// <summary>
        /// The line must not be null. The result of the base delete is returned, and errors go into
        /// errorContainer.
        /// </summary>
        public bool DeleteModeleSaisieGrilleLigne(IModeleSaisieGrilleLigne modeleSaisieGrilleLigne,
            UbiErrorContainer errorContainer)
        {
            UbiCore.Assert(modeleSaisieGrilleLigne != null);
            return base.Delete(modeleSaisieGrilleLigne, errorContainer);
        }
        #endregion

        #region ModeleSaisieGrilleSelection
        public UbiList<IModeleSaisieGrilleSelection> GetAllModeleSaisieGrilleSelections()
        {
            return (UbiList<IModeleSaisieGrilleSelection>)GetAllInstances(Model.ColModeleSaisieGrilleSelectionProperty);
        }


        public IModeleSaisieGrilleSelection GetModeleSaisieGrilleSelectionByPK(Guid instanceId)
        {
            return (IModeleSaisieGrilleSelection)GetInstanceFromPK(Model.ModeleSaisieGrilleSelectionModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idModeleSaisie">IdModeleSaisie de la clef secondaire par laquelle on souhaite rechercher une instance de type ModeleSaisieGrilleSelection</param>
        /// <param name="typeCritere">TypeCritere de la clef secondaire par laquelle on souhaite rechercher une instance de type ModeleSaisieGrilleSelection</param>
        /// <param name="idCritere">IdCritere de la clef secondaire par laquelle on souhaite rechercher une instance de type ModeleSaisieGrilleSelection</param>
        /// <returns>L'instance de type ModeleSaisieGrilleSelection recherchée ou null si elle n'existe pas.</returns>
        public IModeleSaisieGrilleSelection GetModeleSaisieGrilleSelectionBySK(Guid idModeleSaisie, ModeleSaisieGrilleSelectionEnum typeCritere, Guid idCritere)
        {
            return (IModeleSaisieGrilleSelection)GetInstanceFromIndex(Model.ModeleSaisieGrilleSelectionModel.SecondaryKey, idModeleSaisie, typeCritere, idCritere);
        }
        #endregion

        #region AssociationGroupeCumul
        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par son ID.
        /// </summary>
        /// <param name="instanceId">ID de l'instance à rechercher (primary key)</param>
        /// <returns>L'instance de type AssociationGroupeCumul recherchée ou null si elle n'existe pas.</returns>
        public IAssociationGroupeCumul GetAssociationGroupeCumulByPK(Guid instanceId)
        {
            return (IAssociationGroupeCumul)GetInstanceFromPK(Model.AssociationGroupeCumulModel, instanceId);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idGroupeVariable">IdGroupeVariable de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationGroupeCumul</param>
        /// <param name="idCumul">IdCumul de la clef secondaire par laquelle on souhaite rechercher une instance de type AssociationGroupeCumul</param>
        /// <returns>L'instance de type AssociationGroupeCumul recherchée ou null si elle n'existe pas.</returns>
        public IAssociationGroupeCumul GetAssociationGroupeCumulBySK(Guid idGroupeVariable, Guid idCumul)
        {
            return (IAssociationGroupeCumul)GetInstanceFromIndex(Model.AssociationGroupeCumulModel.SecondaryKey, idGroupeVariable, idCumul);
        }
        #endregion
        
        #region Risque
        public UbiList<IRisque> GetAllRisques()
        {
            return (UbiList<IRisque>)GetAllInstances(Model.ColRisqueProperty);
        }

        public UbiList<IRisque> GetAllRisques(SbfQueryContext queryContext)
        {
            return (UbiList<IRisque>)GetAllInstances(queryContext, Model.ColRisqueProperty);
        }

        public IRisque GetRisque(Guid instanceId)
        {
            return (IRisque)GetInstanceFromPK(Model.RisqueModel, instanceId);
        }

        public UbiList<IRisque> GetRisques(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IRisque>)GetAllInstances(Model.ColRisqueProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IRisque> GetRisques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IRisque>)GetAllInstances(queryContext, Model.ColRisqueProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="code">Clef secondaire par laquelle on souhaite rechercher une instance de type Risque</param>
        /// <returns>L'instance de type Risque recherchée ou null si elle n'existe pas.</returns>
        public IRisque GetRisqueBySK(string code)
        {
            return (IRisque)GetInstanceFromIndex(Model.RisqueModel.SecondaryKey, code);
        }
        #endregion

        #region RisqueVersion
        public UbiList<IRisqueVersion> GetAllRisqueVersions()
        {
            return (UbiList<IRisqueVersion>)GetAllInstances(Model.ColRisqueVersionProperty);
        }

        public UbiList<IRisqueVersion> GetAllRisqueVersions(SbfQueryContext queryContext)
        {
            return (UbiList<IRisqueVersion>)GetAllInstances(queryContext, Model.ColRisqueVersionProperty);
        }

        public IRisqueVersion GetRisqueVersion(Guid instanceId)
        {
            return (IRisqueVersion)GetInstanceFromPK(Model.RisqueVersionModel, instanceId);
        }

        public UbiList<IRisqueVersion> GetRisqueVersions(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IRisqueVersion>)GetAllInstances(Model.ColRisqueVersionProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<IRisqueVersion> GetRisqueVersions(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<IRisqueVersion>)GetAllInstances(queryContext, Model.ColRisqueVersionProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idRisque">IdRisque de la clef secondaire par laquelle on souhaite rechercher une instance de type RisqueVersion</param>
        /// <param name="idMiseAJourPlanPaie">IdMiseAJourPlanPaie de la clef secondaire par laquelle on souhaite rechercher une instance de type RisqueVersion</param>
        /// <returns>L'instance de type RisqueVersion recherchée ou null si elle n'existe pas.</returns>
        public IRisqueVersion GetRisqueVersionBySK(Guid idRisque, Guid idMiseAJourPlanPaie)
        {
            return (IRisqueVersion)GetInstanceFromIndex(Model.RisqueVersionModel.SecondaryKey, idRisque, idMiseAJourPlanPaie);
        }
        #endregion

        #region SousRisque
        public UbiList<ISousRisque> GetAllSousRisques()
        {
            return (UbiList<ISousRisque>)GetAllInstances(Model.ColSousRisqueProperty);
        }

        public UbiList<ISousRisque> GetAllSousRisques(SbfQueryContext queryContext)
        {
            return (UbiList<ISousRisque>)GetAllInstances(queryContext, Model.ColSousRisqueProperty);
        }

        public ISousRisque GetSousRisque(Guid instanceId)
        {
            return (ISousRisque)GetInstanceFromPK(Model.SousRisqueModel, instanceId);
        }

        public UbiList<ISousRisque> GetSousRisques(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<ISousRisque>)GetAllInstances(Model.ColSousRisqueProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<ISousRisque> GetSousRisques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<ISousRisque>)GetAllInstances(queryContext, Model.ColSousRisqueProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="code">Clef secondaire par laquelle on souhaite rechercher une instance de type SousRisque</param>
        /// <returns>L'instance de type SousRisque recherchée ou null si elle n'existe pas.</returns>
        public ISousRisque GetSousRisqueBySK(string code)
        {
            return (ISousRisque)GetInstanceFromIndex(Model.SousRisqueModel.SecondaryKey, code);
        }
        #endregion
        
        #region SousRisqueVersion
        public UbiList<ISousRisqueVersion> GetAllSousRisqueVersions()
        {
            return (UbiList<ISousRisqueVersion>)GetAllInstances(Model.ColSousRisqueVersionProperty);
        }

        public UbiList<ISousRisqueVersion> GetAllSousRisqueVersions(SbfQueryContext queryContext)
        {
            return (UbiList<ISousRisqueVersion>)GetAllInstances(queryContext, Model.ColSousRisqueVersionProperty);
        }

        public ISousRisqueVersion GetSousRisqueVersion(Guid instanceId)
        {
            return (ISousRisqueVersion)GetInstanceFromPK(Model.SousRisqueVersionModel, instanceId);
        }

        public UbiList<ISousRisqueVersion> GetSousRisqueVersions(string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<ISousRisqueVersion>)GetAllInstances(Model.ColSousRisqueVersionProperty, suchThat, distinctOn, sortedBy);
        }

        public UbiList<ISousRisqueVersion> GetSousRisqueVersions(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            return (UbiList<ISousRisqueVersion>)GetAllInstances(queryContext, Model.ColSousRisqueVersionProperty, suchThat, distinctOn, sortedBy);
        }
        public UbiList<ISousRisqueVersion> GetSousRisqueVersionByIdRisque(Guid idRisque)
        {
            return (UbiList<ISousRisqueVersion>)GetInstancesFromIndex(Model.SousRisqueVersionModel.IdxRisqueIndex, idRisque);
        }

        public UbiList<ISousRisqueVersion> GetSousRisqueVersionByIdRisque(SbfQueryContext queryContext, Guid idRisque)
        {
            // The index and its value are set on the query context passed in, and that context is
            // then used for the lookup.
            return (UbiList<ISousRisqueVersion>)GetInstancesFromIndex(queryContext.SetIndexToQuery(Model.SousRisqueVersionModel.IdxRisqueIndex).SetValuesForIndex(idRisque));
        }

        /// <summary>
        /// Getter sur PlanPaieManagerObject pour la recherche par les instances velnefen d'une instance par sa clef secondaire.
        /// </summary>
        /// <param name="idSousRisque">IdSousRisque de la clef secondaire par laquelle on souhaite rechercher une instance de type SousRisqueVersion</param>
        /// <param name="idMiseAJourPlanPaie">IdMiseAJourPlanPaie de la clef secondaire par laquelle on souhaite rechercher une instance de type SousRisqueVersion</param>
        /// <returns>L'instance de type SousRisqueVersion recherchée ou null si elle n'existe pas.</returns>
        public ISousRisqueVersion GetSousRisqueVersionBySK(Guid idSousRisque, Guid idMiseAJourPlanPaie)
        {
            return (ISousRisqueVersion)GetInstanceFromIndex(Model.SousRisqueVersionModel.SecondaryKey, idSousRisque, idMiseAJourPlanPaie);
        }
        #endregion

        #region FactoryMethods
        public IRubrique CreateRubrique()
        {
            return (IRubrique)base.CreateInstance(Model.RubriqueModel);
        }

        public ICumul CreateCumul()
        {
            return (ICumul)base.CreateInstance(Model.CumulModel);
        }

        public IVariable CreateVariable()
        {
            return (IVariable)base.CreateInstance(Model.VariableModel);
        }

        public IProfilModele CreateProfilModele()
        {
            return (IProfilModele)base.CreateInstance(Model.ProfilModeleModel);
        }

        public ICompteur CreateCompteur()
        {
            return (ICompteur)base.CreateInstance(Model.CompteurModel);
        }

        public IModuleScript CreateModuleScript()
        {
            return (IModuleScript)base.CreateInstance(Model.ModuleScriptModel);
        }

        public IAssociationProfilSousProfil CreateAssociationProfilSousProfil()
        {
            return (IAssociationProfilSousProfil)base.CreateInstance(Model.AssociationProfilSousProfilModel);
        }

        public IAssociationProfilRub CreateAssociationProfilRub()
        {
            return (IAssociationProfilRub)base.CreateInstance(Model.AssociationProfilRubModel);
        }

        public IElementProfilRub CreateElementProfilRub()
        {
            return (IElementProfilRub)base.CreateInstance(Model.ElementProfilRubModel);
        }

        public IAssociationCumulRub CreateAssociationCumulRub()
        {
            return (IAssociationCumulRub)base.CreateInstance(Model.AssociationCumulRubModel);
        }

        public IAssociationCumulSousCumul CreateAssociationCumulSousCumul()
        {
            return (IAssociationCumulSousCumul)base.CreateInstance(Model.AssociationCumulSousCumulModel);
        }

        public ITranche CreateTranche()
        {
            return (ITranche)base.CreateInstance(Model.TrancheModel);
        }

        public IElementProfilVariable CreateElementProfilVariable()
        {
            return (IElementProfilVariable)base.CreateInstance(Model.ElementProfilVariableModel);
        }

        public IElementProfilCompteur CreateElementProfilCompteur()
        {
            return (IElementProfilCompteur)base.CreateInstance(Model.ElementProfilCompteurModel);
        }

        public IParametrageProfilRubrique CreateParametrageProfilRubrique()
        {
            return (IParametrageProfilRubrique)base.CreateInstance(((Factory)Model).ParametrageProfilRubriqueModel);
        }

        public IParametrageProfilVariable CreateParametrageProfilVariable()
        {
            return (IParametrageProfilVariable)base.CreateInstance(((Factory)Model).ParametrageProfilVariableModel);
        }

        public IAssociationProfilVariable CreateAssociationProfilVariable()
        {
            return (IAssociationProfilVariable)base.CreateInstance(Model.AssociationProfilVariableModel);
        }

        public IGroupeVariable CreateGroupeVariable()
        {
            return (IGroupeVariable)base.CreateInstance(Model.GroupeVariableModel);
        }

        public IThemeVariable CreateThemeVariable()
        {
            return (IThemeVariable)base.CreateInstance(Model.ThemeVariableModel);
        }

        public IAssociationThemeGroupe CreateAssociationThemeGroupe()
        {
            return (IAssociationThemeGroupe)base.CreateInstance(Model.AssociationThemeGroupeModel);
        }

        public IAssociationGroupeVariable CreateAssociationGroupeVariable()
        {
            return (IAssociationGroupeVariable)base.CreateInstance(Model.AssociationGroupeVariableModel);
        }

        public IProfilCommun CreateProfilCommun()
        {
            return (IProfilCommun)base.CreateInstance(Model.ProfilCommunModel);
        }

        public IGrille CreateGrille()
        {
            return (IGrille)base.CreateInstance(Model.GrilleModel);
        }

        public IGrilleTranche CreateGrilleTranche()
        {
            return (IGrilleTranche)base.CreateInstance(Model.GrilleTrancheModel);
        }

        public IGrilleTrancheLigne CreateGrilleTrancheLigne()
        {
            return (IGrilleTrancheLigne)base.CreateInstance(Model.GrilleTrancheLigneModel);
        }

        public IGrilleResultat CreateGrilleResultat()
        {
            return (IGrilleResultat)base.CreateInstance(Model.GrilleResultatModel);
        }

        public ICumulVariable CreateCumulVariable()
        {
            return (ICumulVariable)base.CreateInstance(Model.CumulVariableModel);
        }

        public IAssociationCumulVariable CreateAssociationCumulVariable()
        {
            return (IAssociationCumulVariable)base.CreateInstance(Model.AssociationCumulVariableModel);
        }

        public IAssociationCumulVariableSousCumulVariable CreateAssociationCumulVariableSousCumulVariable()
        {
            return (IAssociationCumulVariableSousCumulVariable)base.CreateInstance(Model.AssociationCumulVariableSousCumulVariableModel);
        }

        public IRubriqueVersion CreateRubriqueVersion()
        {
            return (IRubriqueVersion)base.CreateInstance(Model.RubriqueVersionModel);
        }

        public IAssociationGroupeRubrique CreateAssociationGroupeRubrique()
        {
            return (IAssociationGroupeRubrique)base.CreateInstance(Model.AssociationGroupeRubriqueModel);
        }

        public IVariableVersion CreateVariableVersion()
        {
            return (IVariableVersion)base.CreateInstance(Model.VariableVersionModel);
        }

        public ICompteurVersion CreateCompteurVersion()
        {
            return (ICompteurVersion)base.CreateInstance(Model.CompteurVersionModel);
        }

        public ITrancheVersion CreateTrancheVersion()
        {
            return (ITrancheVersion)base.CreateInstance(Model.TrancheVersionModel);
        }

        public IMiseAJourPlanPaie CreateMiseAJourPlanPaie()
        {
            return (IMiseAJourPlanPaie)base.CreateInstance(Model.MiseAJourPlanPaieModel);
        }

        public IGrilleVersion CreateGrilleVersion()
        {
            return (IGrilleVersion)base.CreateInstance(Model.GrilleVersionModel);
        }

        public IAssociationCumulRubVersion CreateAssociationCumulRubVersion()
        {
            return (IAssociationCumulRubVersion)base.CreateInstance(Model.AssociationCumulRubVersionModel);
        }

        public IAssociationCumulSousCumulVersion CreateAssociationCumulSousCumulVersion()
        {
            return (IAssociationCumulSousCumulVersion)base.CreateInstance(Model.AssociationCumulSousCumulVersionModel);
        }

        public IAssociationCumulVariableVersion CreateAssociationCumulVariableVersion()
        {
            return (IAssociationCumulVariableVersion)base.CreateInstance(Model.AssociationCumulVariableVersionModel);
        }

        public IAssociationCumulVariableSousCumulVariableVersion CreateAssociationCumulVariableSousCumulVariableVersion()
        {
            return (IAssociationCumulVariableSousCumulVariableVersion)base.CreateInstance(Model.AssociationCumulVariableSousCumulVariableVersionModel);
        }

        public IAssociationProfilRubVersion CreateAssociationProfilRubVersion()
        {
            return (IAssociationProfilRubVersion)base.CreateInstance(Model.AssociationProfilRubVersionModel);
        }

        public IElementProfilRubVersion CreateElementProfilRubVersion()
        {
            return (IElementProfilRubVersion)base.CreateInstance(Model.ElementProfilRubVersionModel);
        }

        public IAssociationProfilSousProfilVersion CreateAssociationProfilSousProfilVersion()
        {
            return (IAssociationProfilSousProfilVersion)base.CreateInstance(Model.AssociationProfilSousProfilVersionModel);
        }

        public IAssociationProfilVariableVersion CreateAssociationProfilVariableVersion()
        {
            return (IAssociationProfilVariableVersion)base.CreateInstance(Model.AssociationProfilVariableVersionModel);
        }

        public IElementProfilVariableVersion CreateElementProfilVariableVersion()
        {
            return (IElementProfilVariableVersion)base.CreateInstance(Model.ElementProfilVariableVersionModel);
        }

        public IAssociationGroupeCompteur CreateAssociationGroupeCompteur()
        {
            return (IAssociationGroupeCompteur)base.CreateInstance(Model.AssociationGroupeCompteurModel);
        }

        public IElementProfilCompteurVersion CreateElementProfilCompteurVersion()
        {
            return (IElementProfilCompteurVersion)base.CreateInstance(Model.ElementProfilCompteurVersionModel);
        }

        public IModeleSaisieGrille CreateModeleSaisieGrille()
        {
            return (IModeleSaisieGrille)base.CreateInstance(Model.ModeleSaisieGrilleModel);
        }

        public IModeleSaisieGrilleLigne CreateModeleSaisieGrilleLigne()
        {
            return (IModeleSaisieGrilleLigne)base.CreateInstance(Model.ModeleSaisieGrilleLigneModel);
        }

        public IModeleSaisieGrilleSelection CreateModeleSaisieGrilleSelection()
        {
            return (IModeleSaisieGrilleSelection)base.CreateInstance(Model.ModeleSaisieGrilleSelectionModel);
        }

        public IAssociationGroupeCumul CreateAssociationGroupeCumul()
        {
            return (IAssociationGroupeCumul)base.CreateInstance(Model.AssociationGroupeCumulModel);
        }

        public IRisque CreateRisque()
        {
            return (IRisque)base.CreateInstance(Model.RisqueModel);
        }

        public IRisqueVersion CreateRisqueVersion()
        {
            return (IRisqueVersion)base.CreateInstance(Model.RisqueVersionModel);
        }

        public ISousRisque CreateSousRisque()
        {
            return (ISousRisque)base.CreateInstance(Model.SousRisqueModel);
        }

        public ISousRisqueVersion CreateSousRisqueVersion()
        {
            return (ISousRisqueVersion)base.CreateInstance(Model.SousRisqueVersionModel);
        }

        #endregion

        #region methods
        /// <summary>
        /// Releasing memory also releases the editions manager. The cached common profile is
        /// dropped so that it is loaded again on next access.
        /// </summary>
        public override void ReleaseMemory()
        {
            base.ReleaseMemory();
            _editionsManager.ReleaseMemory();
            _profilCommun = null;
        }
        #endregion

        #region Private Properties
    
        /// <summary>
        /// Private property to access local strongly-typed Model instance.
        /// </summary>
        private new AlteTra.Model.PlanPaie.PlanPaieManagerModel Model
        {
            get
            {
                return (PlanPaieManagerModel)GetFactory();
            }
        }

        #endregion
    
        #region Sorted collections
        
        public UbiList<IAssociationGroupeCompteur> GetAllAssociationGroupeCompteurs()
        {
            // Unlike most GetAll methods, these association lists are sorted by their secondary
            // key.
            return (UbiList<IAssociationGroupeCompteur>)GetAllInstancesSortedByIndex(Model.AssociationGroupeCompteurModel.SecondaryKey);
        }

        public UbiList<IAssociationThemeGroupe> GetAllAssociationThemeGroupes()
        {
            return (UbiList<IAssociationThemeGroupe>)GetAllInstancesSortedByIndex(Model.AssociationThemeGroupeModel.SecondaryKey);
        }

        public UbiList<IAssociationGroupeVariable> GetAllAssociationGroupeVariables()
        {
            return (UbiList<IAssociationGroupeVariable>)GetAllInstancesSortedByIndex(Model.AssociationGroupeVariableModel.SecondaryKey);
        }

        public UbiList<IAssociationGroupeRubrique> GetAllAssociationGroupeRubriques()
        {
            return (UbiList<IAssociationGroupeRubrique>)GetAllInstancesSortedByIndex(Model.AssociationGroupeRubriqueModel.SecondaryKey);
        }

        public UbiList<IAssociationGroupeCumul> GetAllAssociationGroupeCumuls()
        {
            return (UbiList<IAssociationGroupeCumul>)GetAllInstancesSortedByIndex(Model.AssociationGroupeCumulModel.SecondaryKey);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The script engine is invalidated here so that compiled state does not outlive the
        /// released data.
        /// </summary>
        protected override void ReleaseMemoryHook()
        {
            base.ReleaseMemoryHook();
            _calculationEngine.Invalidate();
        }

        #region ServerCalculation
        public ServerCalculationOutStruct[] ServerCalculation(IBulletin bulletin, ServerCalculationInStruct[] inStructs)
        {
            if (Layer == LayerEnum.Layer1)
            {
                // The payslip calculation and all expression evaluations share one transaction. If
                // anything throws before Commit, the scope is disposed without committing.
                using (UbiTransactionScope transactionScope = new UbiTransactionScope(bulletin.MainManager))
                {
                    // The calculation must come first, because the expressions read values that
                    // only exist on a computed payslip.
                    bulletin.Calcule("Editeur");
                    var outStructs = new ServerCalculationOutStruct[inStructs.Length];

                    // Les expressions sont évallués après le calcul d'un bulletin
                    var scriptEngine = bulletin.MainManager.PlanPaieManager.CalculationEngine;

                    for (int i = 0; i < inStructs.Length; i++)
                    {
                        outStructs[i] = new ServerCalculationOutStruct();
                        outStructs[i].Name = inStructs[i].Name;
                        // Each expression is compiled on every call with its own script name, so
                        // nothing compiled here is kept between calls.
                        var expression = scriptEngine.CompileExpression(inStructs[i].Expression, inStructs[i].ScriptName, true);
                        outStructs[i].Value = scriptEngine.GetValue(expression, bulletin);
                    }
                    // The commit happens only after every expression has been evaluated. A failure
                    // on any single expression therefore drops the whole calculation.
                    transactionScope.Commit();
                    return outStructs;
                }
            }
            else if (Layer == LayerEnum.Layer2)
            {
                return ((PaieRelay)ProxyContext.Relay).ServerCalculation(bulletin, inStructs);
            }
            else
            {
                // Only Layer1 and Layer2 are supported here.
                throw new UbiException(string.Format("Invalid layer {0}", Layer));
            }
        }
        #endregion

        private ScriptEngine _calculationEngine;
        public ScriptEngine CalculationEngine
        {
            get { return _calculationEngine; }
        }

        #region Implementation for "generation script variables etc"
        /// <summary>
        /// Each generated module is found by its TypeScript value and not by its name. The first
        /// matching module is returned, or null if there is none, in which case the generator
        /// creates it.
        /// </summary>
        private IModuleScript GetModuleGrilles()
        {
            return MainManager.PlanPaieManager.GetAllModuleScripts().FirstElementSuchThat(ModuleScript.ScriptEgalTypeScript(TypeScriptEnum.Grille));
        }
        private IModuleScript GetModuleVariables()
        {
            return MainManager.PlanPaieManager.GetAllModuleScripts().FirstElementSuchThat(ModuleScript.ScriptEgalTypeScript(TypeScriptEnum.Variable));
        }
        private IModuleScript GetModuleCompteurs()
        {
            return MainManager.PlanPaieManager.GetAllModuleScripts().FirstElementSuchThat(ModuleScript.ScriptEgalTypeScript(TypeScriptEnum.Compteur));
        }
        private IModuleScript GetModuleCumuls()
        {
            return MainManager.PlanPaieManager.GetAllModuleScripts().FirstElementSuchThat(ModuleScript.ScriptEgalTypeScript(TypeScriptEnum.Cumul));
        }
        private IModuleScript GetModuleCumulsVariables()
        {
            return MainManager.PlanPaieManager.GetAllModuleScripts().FirstElementSuchThat(ModuleScript.ScriptEgalTypeScript(TypeScriptEnum.CumulVariable));
        }

        /// <summary>
        /// Maps a value's domain type to the name of the accessor used in the generated scripts.
        /// LONG maps to AsInt32. Any other type returns null, which string concatenation and Format
        /// write as an empty string.
        /// </summary>
        private string AsStatement(UbiVariant variant)
        {
            switch (variant.DomainDescriptor.DomainType)
            {
                case UbiDomainDescriptorObject.DomainTypeEnum.BOOLEAN:
                    return "AsBoolean";
                case UbiDomainDescriptorObject.DomainTypeEnum.DATE:
                    return "AsDate";
                case UbiDomainDescriptorObject.DomainTypeEnum.DECIMAL:
                    return "AsDecimal";
                case UbiDomainDescriptorObject.DomainTypeEnum.LONG:
                    return "AsInt32";
                case UbiDomainDescriptorObject.DomainTypeEnum.STRING:
                    return "AsString";
                default:
                    return null;
            }
        }
        /// <summary>
        /// Builds the variables module from scratch on every call. If no module of type Variable
        /// exists, one is created with a fixed name, and its whole Script text is replaced.
        /// </summary>
        private void GenererScriptVariables()
        {
            var moduleVariables = GetModuleVariables();
            if (moduleVariables == null)
            {
                moduleVariables = CreateModuleScript();
                moduleVariables.Nom = "Bulletins.Variables";
                moduleVariables.TypeScript = TypeScriptEnum.Variable;
            }
            StringBuilder sb = new StringBuilder();

            foreach (IVariable variable in GetAllVariables())
            {
                // A variable without a value is skipped. Variables after it in the list still
                // get their lines in the script.
                if (variable.Valeur == null) continue;
                // The same applies to a value without a domain descriptor. That variable is
                // skipped.
                if (variable.Valeur.DomainDescriptor == null) continue;

                // For a decimal variable with alias X and unique alias U, this writes X :=
                // Evalue.ValeurVariable("U").AsDecimal. For a domain type not handled by
                // AsStatement, the suffix is empty and the line ends with a dot.
                string statement = variable.Alias + " := Evalue.ValeurVariable(\"" + variable.AliasUnique + "\")." + AsStatement(variable.Valeur);
                sb.AppendLine(statement);
                // Every variable also gets an X_Bulletin alias that holds the same value.
                sb.AppendLine(string.Format("{0}_Bulletin := {0}", variable.Alias));

                // At most one level-specific line is added: Societe, Etablissement or Salarie,
                // depending on the variable's Niveau. Other levels get none.
                if (variable.Niveau == TypeProfilEnum.Societe)
                {
                    sb.AppendLine(variable.Alias + "_Societe := Evalue.ParametresSociete(\"" + variable.AliasUnique + "\")." + AsStatement(variable.Valeur));
                }
                if (variable.Niveau == TypeProfilEnum.Etablissement)
                {
                    sb.AppendLine(variable.Alias + "_Etablissement := Evalue.ParametresEtablissement(\"" + variable.AliasUnique + "\")." + AsStatement(variable.Valeur));
                }
                if (variable.Niveau == TypeProfilEnum.Salarie)
                {
                    sb.AppendLine(variable.Alias + "_Salarie := Evalue.ParametresSalarie(\"" + variable.AliasUnique + "\")." + AsStatement(variable.Valeur));
                }
            }
            moduleVariables.Script = sb.ToString();
        }

        #region GenerationScriptVariables
        /// <summary>
        /// When the caller already holds a transaction, the script is generated inside it and
        /// committing is left to the caller. Otherwise a transaction is opened and committed here.
        /// The same pattern is used by the four other generation methods.
        /// </summary>
        private void GenerationScriptVariablesImplementation(bool inTransaction)
        {
            if (!inTransaction)
            {
                using (var transaction = new UbiTransactionScope(MainManager))
                {
                    GenererScriptVariables();
                    transaction.Commit();
                }
            }
            else
            {
                GenererScriptVariables();
            }
        }
        #endregion

        /// <summary>
        /// Writes one line per rate grid, using the grid code both as the script name and as the
        /// lookup key. For example, code G1 with a decimal value gives G1 :=
        /// Evalue.ValeurGrille("G1").AsDecimal.
        /// </summary>
        private void GenererScriptGrilles()
        {
            var moduleGrilles = GetModuleGrilles();
            if (moduleGrilles == null)
            {
                moduleGrilles = CreateModuleScript();
                moduleGrilles.Nom = "Bulletins.Grilles";
                moduleGrilles.TypeScript = TypeScriptEnum.Grille;
            }
            StringBuilder sb = new StringBuilder();

            foreach (IGrille grille in GetAllGrilles())
            {
                string statement = string.Format("{0} := Evalue.ValeurGrille(\"{0}\").{1}", grille.Code, AsStatement(grille.Valeur));
                sb.AppendLine(statement);
            }
            moduleGrilles.Script = sb.ToString();
        }

        #region GenerationScriptGrilles
        private void GenerationScriptGrillesImplementation(bool inTransaction)
        {
            if (!inTransaction)
            {
                using (var transaction = new UbiTransactionScope(MainManager))
                {
                    GenererScriptGrilles();
                    transaction.Commit();
                }
            }
            else
            {
                GenererScriptGrilles();
            }
        }
        #endregion

        /// <summary>
        /// Each accumulator gets two names, Cumul_C and Cumul_C_BO, which read through ValeurCumul
        /// and ValeurCumul_BO respectively.
        /// </summary>
        private void GenererScriptCumuls()
        {
            var moduleCumuls = GetModuleCumuls();
            if (moduleCumuls == null)
            {
                moduleCumuls = CreateModuleScript();
                moduleCumuls.Nom = "Bulletins.Cumuls";
                moduleCumuls.TypeScript = TypeScriptEnum.Cumul;
            }
            StringBuilder sb = new StringBuilder();

            foreach (ICumul cumul in GetAllCumuls())
            {
                sb.AppendLine(string.Format("Cumul_{0} := Evalue.ValeurCumul(\"{0}\")", cumul.Code));
                sb.AppendLine(string.Format("Cumul_{0}_BO := Evalue.ValeurCumul_BO(\"{0}\")", cumul.Code));
            }
            moduleCumuls.Script = sb.ToString();
        }

        #region GenerationScriptCumuls
        private void GenerationScriptCumulsImplementation(bool inTransaction)
        {
            if (!inTransaction)
            {
                using (var transaction = new UbiTransactionScope(MainManager))
                {
                    GenererScriptCumuls();
                    transaction.Commit();
                }
            }
            else
            {
                GenererScriptCumuls();
            }
        }
        #endregion

        /// <summary>
        /// Writes one CumulVariable_C line per variable accumulator code.
        /// </summary>
        private void GenererScriptCumulsVariables()
        {
            var moduleCumulsVariables = GetModuleCumulsVariables();
            if (moduleCumulsVariables == null)
            {
                moduleCumulsVariables = CreateModuleScript();
                moduleCumulsVariables.Nom = "Bulletins.CumulsVariables";
                moduleCumulsVariables.TypeScript = TypeScriptEnum.CumulVariable;
            }
            StringBuilder sb = new StringBuilder();

            foreach (ICumulVariable cumul in GetAllCumulVariables())
            {
                string statement = string.Format("CumulVariable_{0} := Evalue.ValeurCumulVariable(\"{0}\")", cumul.Code);
                sb.AppendLine(statement);
            }
            moduleCumulsVariables.Script = sb.ToString();
        }

        #region GenerationScriptCumulsVariables
        private void GenerationScriptCumulsVariablesImplementation(bool inTransaction)
        {
            if (!inTransaction)
            {
                using (var transaction = new UbiTransactionScope(MainManager))
                {
                    GenererScriptCumulsVariables();
                    transaction.Commit();
                }
            }
            else
            {
                GenererScriptCumulsVariables();
            }
        }
        #endregion

        /// <summary>
        /// Writes one Compteur_C line per counter code, read through ChercheCompteur.
        /// </summary>
        private void GenererScriptCompteurs()
        {
            var moduleCompteurs = GetModuleCompteurs();
            if (moduleCompteurs == null)
            {
                moduleCompteurs = CreateModuleScript();
                moduleCompteurs.Nom = "Bulletins.Compteurs";
                moduleCompteurs.TypeScript = TypeScriptEnum.Compteur;
            }
            StringBuilder sb = new StringBuilder();

            foreach (ICompteur compteur in GetAllCompteurs())
            {
                string statement = string.Format("Compteur_{0} := Evalue.ChercheCompteur(\"{0}\")", compteur.Code);
                sb.AppendLine(statement);
            }
            moduleCompteurs.Script = sb.ToString();
        }

        #region GenerationScriptCompteurs
        private void GenerationScriptCompteursImplementation(bool inTransaction)
        {
            if (!inTransaction)
            {
                using (var transaction = new UbiTransactionScope(MainManager))
                {
                    GenererScriptCompteurs();
                    transaction.Commit();
                }
            }
            else
            {
                GenererScriptCompteurs();
            }
        }
        #endregion
        #endregion

        #region VerificationFormulesEtScripts
        /// <summary>
        /// Turns the collected errors into a single exception. The call returns normally only when
        /// no error was found.
        /// </summary>
        private void VerificationFormulesEtScriptsImplementation()
        {
            UbiErrorContainer errors = new UbiErrorContainer();
            VerificationFormulesEtScripts(errors);
            if (errors.ErrorCount > 0)
            {
                throw new UbiException(errors);
            }
        }

        /// <summary>
        /// Regenerates the five generated script modules and then validates every script, formula
        /// and expression in the plan. Errors are collected in errors rather than thrown. The order
        /// matters: the generated modules must be up to date before the scripts and the expressions
        /// that refer to their names are validated.
        /// </summary>
        public void VerificationFormulesEtScripts(UbiErrorContainer errors)
        {
            // The thread's processing type is saved here and restored in finally, so the caller's
            // setting comes back even when a validation throws.
            var sauvegardeParametre = PaieVariablesThread.TypeTraitement;
            try
            {
                // All validation runs under the Reference processing type.
                PaieVariablesThread.TypeTraitement = TypeTraitementEnum.Reference;

                // Passing false makes each generation run and commit in its own transaction.
                GenerationScriptVariables(false);
                GenerationScriptGrilles(false);
                GenerationScriptCumuls(false);
                GenerationScriptCumulsVariables(false);
                GenerationScriptCompteurs(false);

                foreach (IModuleScript script in MainManager.PlanPaieManager.GetAllModuleScripts())
                {
                    script.ValidateRules(errors);
                }

                // This holds the expected order of the current pay item. It advances by 100 per
                // item in order sequence, so the n-th item is expected at n times 100.
                long ordreRubrique = 0;
                foreach (RubriqueObject rubrique in MainManager.PlanPaieManager.GetAllRubriquesByOrdre())
                {
                    rubrique.VerificationFormuleEtScripts(errors);

                    // Les versions
                    foreach (RubriqueVersionObject version in rubrique.Versions)
                    {
                        version.VerificationFormuleEtScripts(errors);
                    }

                    // Les ElementsProfilsRub
                    foreach (ElementProfilRubObject epr in rubrique.ElementsProfilRub)
                    {
                        epr.ValidateCompleteExpressions(errors);
                        foreach (ElementProfilRubVersionObject eprV in epr.Versions)
                        {
                            eprV.ValidateCompleteExpressions(errors);
                        }
                    }
                    ordreRubrique += 100;
                    // The range error is reported only on the reference database. Elsewhere, a gap
                    // or shift in ordering is accepted without an error.
                    if (rubrique.Ordre != ordreRubrique && MainManagerObject.IsBaseDeReference())
                    {
                        // An item whose order is not exactly its position times 100 is reported,
                        // for example the third item at 350 instead of 300.
                        // RenumerotationOrdreRubriques produces the expected values.
                        errors.AddError(rubrique, "Numéro d'ordre", "Les plages ne sont pas respectées");
                    }
                }

                // Les profils modeles
                foreach (ProfilModeleObject pM in MainManager.PlanPaieManager.GetAllProfilsModeles())
                {
                    pM.ValidateCompleteExpressions(errors);
                }

                // Les variables
                foreach (VariableObject variable in MainManager.PlanPaieManager.GetAllVariables())
                {
                    variable.ValidateCompleteExpressions(errors);

                    // Les versions
                    foreach (VariableVersionObject version in variable.Versions)
                    {
                        version.ValidateCompleteExpressions(errors);
                    }

                    // Les ElementsProfilsVariable
                    foreach (ElementProfilVariableObject epV in variable.ElementsProfilVariable)
                    {
                        epV.ValidateCompleteExpressions(errors);
	                    foreach (ElementProfilVariableVersionObject epVV in epV.Versions)
	                    {
	                        epVV.ValidateCompleteExpressions(errors);
	                    }
                    }
                }

                // Les compteurs
                foreach (CompteurObject compteur in MainManager.PlanPaieManager.GetAllCompteurs())
                {
                    compteur.ValidateCompleteExpressions(errors);

                    // Les versions
                    foreach (CompteurVersionObject version in compteur.Versions)
                    {
                        version.ValidateCompleteExpressions(errors);
                    }
                }

                // Les grilles de tranches
                foreach (GrilleTrancheObject grilleTranche in MainManager.PlanPaieManager.GetAllGrilleTranches())
                {
                    grilleTranche.ValidateCompleteExpressions(errors);
                    foreach (GrilleTrancheLigneObject ligneGrille in grilleTranche.GrilleTrancheLignes)
                    {
                        ligneGrille.ValidateCompleteExpressions(errors);
                    }
                }

                // Les grilles de taux
                foreach (GrilleObject grille in MainManager.PlanPaieManager.GetAllGrilles())
                {
                    // Les versions
                    foreach (GrilleVersionObject version in grille.Versions)
                    {
                        version.ValidateCompleteExpressions(errors);

                        // Les résultats
                        foreach (GrilleResultatObject resultat in version.GrilleResultats)
                        {
                            resultat.ValidateCompleteExpressions(errors);
                        }
                    }
                }

                // Les tranches
                foreach (TrancheObject tranche in MainManager.PlanPaieManager.GetAllTranches())
                {
                    tranche.ValidateCompleteExpressions(errors);
                    foreach (TrancheVersionObject version in tranche.Versions)
                    {
                        version.ValidateCompleteExpressions(errors);
                    }
                }
            }
            finally
            {
                PaieVariablesThread.TypeTraitement = sauvegardeParametre;
            }
        }
        #endregion

        /// <summary>
        /// Returns the last variable in the order of the collection returned by GetAllVariables.
        /// </summary>
        private IVariable GetLastVariableImplementation()
        {
            return GetAllVariables().LastElement;
        }

        #region RenumerotationOrdreRubriques
        /// <summary>
        /// Renumbers every pay item in its current order to 100, 200, 300 and so on, in two passes.
        /// For example, orders 100, 250 and 300 give an offset of 300. The first pass sets them to
        /// 400, 500 and 600, and the second pass subtracts 300 to get 100, 200 and 300.
        /// </summary>
        private void RenumerotationOrdreRubriquesImplementation()
        {
            UbiList<IRubrique> listeRubriquesOrdonnees = MainManager.PlanPaieManager.GetAllRubriquesByOrdre();
            // The offset is the highest current order, because the list is sorted by order. Every
            // value written in the first pass is above it, so during that pass no item is given an
            // order that another item not yet moved still holds.
            long offSet = listeRubriquesOrdonnees.LastElement.Ordre;

            // Notez le code suivant dans une transaction et surtout pas dans un "for _each"
            // pour bénéficier du prechargement
            //
            // Ce dernier étant limité par la mémoire, il n'est pas impossible que l'on ne 
            // soit plus en P1 en fin de boucle ce qui provoquerait un plantage dans le cas
            // contraire.
            using (var transaction = new UbiTransactionScope(MainManager))
            {
                long ordreAttendu = 0;
                foreach (RubriqueObject rubrique in listeRubriquesOrdonnees)
                {
                    // The step of 100 matches the range check in VerificationFormulesEtScripts.
                    // Changing one of them without the other makes every item fail that check.
                    ordreAttendu += 100;
                    // The offset is added so that the temporary values never overlap the old
                    // range.
                    rubrique.Ordre = ordreAttendu + offSet;
                }
                transaction.Commit();
            }

            // With an offset of zero, the first pass already wrote the final values 100, 200 and
            // so on, so the second pass is skipped.
            if (offSet != 0)
            {
                using (var transaction = new UbiTransactionScope(MainManager))
                {
                    // The list is read again from the index so that it reflects the orders
                    // committed in the first pass.
                    foreach (RubriqueObject rubrique in MainManager.PlanPaieManager.GetAllRubriquesByOrdre())
                    {
                        // Subtracting the same offset keeps the relative order and gives the final
                        // multiples of 100.
                        rubrique.Ordre = rubrique.Ordre - offSet;
                    }
                    transaction.Commit();
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds a plan update with a given instance id instead of a generated one, initialised on
        /// this manager's cache.
        /// </summary>
        internal IMiseAJourPlanPaie CreateMiseAJourPlanPaieAvecGuid(Guid instanceId)
        {
            var miseAJourPlanPaie = (IMiseAJourPlanPaie)Model.MiseAJourPlanPaieModel.NewInstance(MainManager);
            ((UbiBaseObject)miseAJourPlanPaie).Init(Cache, instanceId);
            return miseAJourPlanPaie;
        }

        #region GetPlanPaieInitial
        /// <summary>
        /// The initial plan is the plan update whose date key is null.
        /// </summary>
        private IMiseAJourPlanPaie GetPlanPaieInitialImplementation()
        {
			return GetMiseAJourPlanPaieBySK(null);
        }
        #endregion

        #region GetElementsReelsProfils
        /// <summary>
        /// Returns, for each profile, the actual elements of the given pay items and variables,
        /// keyed by their id. A profile with no matching element is left out of the result.
        /// </summary>
        private Dictionary<Guid, Dictionary<Guid, IElementReel>> GetElementsReelsProfilsImplementation(List<IProfil> listeProfils, List<Guid> listeRubriques, List<Guid> listeVariables, bool valeurCalculee, bool avecRecalcul)
        {

            Dictionary<Guid, Dictionary<Guid, IElementReel>> mapElementsReels = new Dictionary<Guid, Dictionary<Guid, IElementReel>>();

            foreach (var profil in listeProfils)
            {
                // Only when computed values are requested is the payslip that owns a profile
                // computed here first. Profiles that are not payslip profiles are never computed.
                if (valeurCalculee)
                {
                    var bulletinProfil = profil as IBulletinProfil;
                    if (bulletinProfil != null)
                    {
                        var bulletin = bulletinProfil.Bulletin;
                        // The payslip is computed when it has no pay items yet, or when a
                        // recalculation is requested and it is not already computed.
                        if (bulletin.BulletinRubriques.Count == 0 || (avecRecalcul && !bulletin.EstCalcule()))
                        {
                            bulletin.SalariePoste.Salarie.CalculeBulletin(bulletin, "Elements");
                        }
                    }
                }

                Dictionary<Guid, IElementReel> mapElementParProfil = new Dictionary<Guid, IElementReel>();

                foreach (Guid idRubrique in listeRubriques)
                {
                    // Every lookup uses the profile's effective date, the same for pay items and
                    // variables.
                    UbiList<IElementReel> liste = profil.FrontChercheElementsReels(idRubrique, null, null, valeurCalculee, false, profil.RecupereDateEffet(true), true);

                    // An id is kept only when exactly one element is found. Zero matches, or
                    // several, leave it out.
                    if (liste.Count == 1)
                    {
                        // Dictionary.Add throws if the same id appears twice, either in one list
                        // or in both listeRubriques and listeVariables.
                        mapElementParProfil.Add(idRubrique, liste[0]);
                    }
                }

                foreach (Guid idVariable in listeVariables)
                {
                    UbiList<IElementReel> liste = profil.FrontChercheElementsReels(idVariable, null, null, valeurCalculee, false, profil.RecupereDateEffet(true), true);

                    if (liste.Count == 1)
                    {
                        mapElementParProfil.Add(idVariable, liste[0]);
                    }
                }

                if (mapElementParProfil.Count > 0)
                {
                    // This Add also throws if the same profile is passed twice and yields elements
                    // both times.
                    mapElementsReels.Add(profil.InstanceId, mapElementParProfil);
                }
            }

            return mapElementsReels;
        }
        #endregion
        #region GetMiseAJourPlanPaieByDate

        /// <summary>
        /// Returns the plan update that applies on a date: the one with the latest date that is not
        /// after it, or one with a null date. Versions are scanned in descending date order and the
        /// first match wins. A null date, or no match at all, falls back to the initial plan.
        /// </summary>
        public IMiseAJourPlanPaie GetMiseAJourPlanPaieByDate(UbiDate date)
        {
            // On recherche s'il existe une date dans la plage définie
            // On sélectionne les plans avec la date soit saisie, soit null
            // On les triés sur la date : Le plan ayant la première date trouvée dont la valeur est inférieure ou 
            if (date != null)
            {
                foreach (IMiseAJourPlanPaie planPaie in this.GetAllMiseAJourPlanPaies().SortedBy("-" + CstMiseAJourPlanPaie.Date))
                {
                    // A version dated on the requested day matches, because the comparison uses
                    // less than or equal.
                    if (planPaie.Date == null || planPaie.Date <= date)
                    {
                        return planPaie;
                    }
                }
            }

            // On retourne le plan initial - Créé automatiquement dans la base
            return GetMiseAJourPlanPaieBySK(null);
        }
        #endregion

        #region

        /// <summary>
        /// Maps the entity's FlagSage to a code suffix. Personnel and Expert have their own suffix,
        /// and every other flag returns null.
        /// </summary>
        private string GetCodeSuffixImplementation(IPaieTransactable entity)
        {
            UbiCore.Assert(entity != null);

            switch (entity.FlagSage)
            {
                case FlagSageEnum.Personnel:
                    return PlanPaieHelper.SUFFIX_CUSTOMERSERVICE;
                case FlagSageEnum.Expert:
                    return PlanPaieHelper.SUFFIX_EXPERT;
                default:
                    break;
            }

            return null;
        }

        #endregion





        #endregion

    }
}
