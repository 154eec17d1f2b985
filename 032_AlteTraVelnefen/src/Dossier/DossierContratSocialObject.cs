/*
 * Represents a social contract attached to a payroll dossier as a persisted object. Its values are
 * read and written through property descriptors of its model, with collections for its rubriques,
 * payment settings and employee-position links. Rubriques are held through association objects,
 * which AddRubriques and Copie create through the dossier manager. RubriqueDejaAffectee checks
 * whether an employee position already carries one of these rubriques through another declared
 * contract, once for each declaration mode. Before commit, the payment settings run their business
 * rules, and the action rule registered by the nested FactoryContext deletes the employee-position
 * links when a persistent contract is deleted.
 */
using AlteTra.Velnefen.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using System.Linq;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Dossier
{
    [System.Serializable()]
    public sealed class DossierContratSocialObject : ContratSocialObject, IDossierContratSocial
    {
        #region constructor

        /// <summary>
        /// Private: instances are created only by Factory.NewInstance, which passes itself as the
        /// model.
        /// </summary>
        private DossierContratSocialObject(AlteTra.Model.Dossier.DossierContratSocialModel model, UbiMainManager mainManager) : base (model, mainManager) 
        {
            #region code

            ConstructorUserCode();

            #endregion
            
        }

        #endregion
        
        #region properties

        public bool AdeclarerDansCotisationEtablissement
        {
            get
            {
                return BooleanPropertyValue(this.Model.AdeclarerDansCotisationEtablissementProperty);
            }

            set
            {
                SetBooleanPropertyValue(this.Model.AdeclarerDansCotisationEtablissementProperty, value);
            }
        }

        public UbiList<IRubrique> Rubriques
        {
            get
            {
                // Rubriques are reached through the association objects rather than stored
                // directly, since the list is built from the
                // AssociationsDossierContratSocialRubrique property; linking a rubrique therefore
                // means creating an association, as AddRubriques does.
                return (UbiList<IRubrique>)(GetIndirectCollection(this.Model.AssociationsDossierContratSocialRubriqueProperty, false, null, null, null));
            }
        }

        public IAssociationDossierContratSocialRubrique AddRubriques(IRubrique rubrique)
        {
            // The link object is created by the dossier manager and then pointed at this contract
            // and the given rubrique; rubrique must not be null, or reading its InstanceId throws.
            IAssociationDossierContratSocialRubrique newAssociationDossierContratSocialRubrique1 = MainManager.DossierManager.CreateAssociationDossierContratSocialRubrique();
            newAssociationDossierContratSocialRubrique1.IdDossierContratSocial = this.InstanceId;
            newAssociationDossierContratSocialRubrique1.IdRubrique = rubrique.InstanceId;
            return newAssociationDossierContratSocialRubrique1;
        }

        public UbiList<IAssociationDossierContratSocialRubrique> AssociationsDossierContratSocialRubrique
        {
            get
            {
                return (UbiList<IAssociationDossierContratSocialRubrique>)(CollectionPropertyValue(this.Model.AssociationsDossierContratSocialRubriqueProperty));    
            }
        }

        public IAssociationDossierContratSocialRubrique GetFromAssociationsDossierContratSocialRubrique(System.Guid idRubrique)
        {
            // Looks up the secondary key of the association model, with the key values passed in
            // order: this contract's id, then the rubrique id.
            UbiIndex index = this.World.DossierModel.AssociationDossierContratSocialRubriqueModel.SecondaryKey;
            return (IAssociationDossierContratSocialRubrique)(index.GetFirstThat(MainManagerObject, new object[] { this.InstanceId, idRubrique }));
        }

        public UbiList<IParametrageVersementContratSocial> ParametrageVersementContratSocials
        {
            get
            {
                return (UbiList<IParametrageVersementContratSocial>)(CollectionPropertyValue(this.Model.ParametrageVersementContratSocialsProperty));    
            }
        }

        public IParametrageVersementContratSocial GetFromParametrageVersementContratSocials(System.Guid idDossierContratSocial)
        {
            // Uses the index on the contract id with the id passed in, not this.InstanceId, so the
            // result can belong to another contract.
            UbiIndex index = this.World.DossierModel.ParametrageVersementContratSocialModel.IdDossierContratSocialIndex;
            return (IParametrageVersementContratSocial)(index.GetFirstThat(MainManagerObject, new object[] { idDossierContratSocial }));
        }

        public UbiList<ISalariePosteContratSocial> SalariePosteContratsSociaux
        {
            get
            {
                return (UbiList<ISalariePosteContratSocial>)(CollectionPropertyValue(this.Model.SalariePosteContratsSociauxProperty));    
            }
        }

        public ISalariePosteContratSocial GetFromSalariePosteContratsSociaux(System.Guid instanceId)
        {
            // Two-part key: this contract's id first, then the given instance id.
            UbiIndex index = this.World.SalariesModel.SalariePosteContratSocialModel.IdxDossierContratSocialIndex;
            return (ISalariePosteContratSocial)(index.GetFirstThat(MainManagerObject, new object[] { this.InstanceId, instanceId}));
        }


        #endregion

        #region methods
       
        /// <summary>
        /// The work is in RubriqueDejaAffecteeImplementation, which checks each declaration mode
        /// this contract takes part in.
        /// </summary>
        public bool RubriqueDejaAffectee(AlteTra.Model.Salaries.ISalariePoste salariePoste)
        {
            return this.RubriqueDejaAffecteeImplementation(salariePoste);
        }

        public string CheckModePaiementByEtablissement()
        {
            return this.CheckModePaiementByEtablissementImplementation();
        }

        #region privates

        private AlteTra.Model.Dossier.DossierContratSocialModel Model
        {
            get
            {
                // The factory that built this object is itself the model, because Factory derives
                // from DossierContratSocialModel, so this cast holds for any instance it created.
                return (AlteTra.Model.Dossier.DossierContratSocialModel)(this.GetFactory());
            }
        }

        private Factory.FactoryContext FactoryContext
        {
            get
            {
                return (Factory.FactoryContext)(this.GetFactory().Context);
            }
        }

        private void ConstructorUserCode() 
        {
            #region UserVariables

            
            #endregion

            #region Instructions
        
            
            #endregion
        }

        protected override void PrepareForCommit(UbiErrorContainer errorContainer)
        {
            // Base checks run first. Then, unless the current transaction deletes this contract,
            // every payment setting validates its business rules into the same error container, so
            // their errors come out with this contract's commit.
            base.PrepareForCommit(errorContainer);
            if (VelnefenContext.TransactionState != UbiBaseObject.StateEnum.Deleted)
            {

                foreach (IParametrageVersementContratSocial parametrage in ParametrageVersementContratSocials)
                {
                    ((ParametrageVersementContratSocialObject)(parametrage)).CheckBusinessRules(errorContainer);
                }
            }
        }

        internal bool ActionsDossierContratSocial(UbiErrorContainer errorContainer)
        {
            // Only objects in the persistent layer act; objects in other layers return true with
            // no change.
            if (this.Layer != UbiBaseObject.LayerEnum.Persistent)
            {
                return true;
            }
            // When the contract is being deleted, each employee-position link to it is deleted
            // too. The method returns true on every path, so this rule never blocks the
            // transaction.
            if (this.VelnefenContext.TransactionState == UbiBaseObject.StateEnum.Deleted && this.SalariePosteContratsSociaux != null)
            {
                foreach (ISalariePosteContratSocial spcs in this.SalariePosteContratsSociaux)
                {
                    spcs.Delete();
                }
            }
           return true;
        }

        /// <summary>
        /// Vérifie si une rubrique de ce contrat fait déjà partie d'un autre contrat du salarié à l'état effectif
        /// </summary>
        /// <param name="salariePoste"></param>
        /// <param name="enDsn"></param>
        /// <returns>true si elle existe, sinon false</returns>
        public bool RubriqueDejaAffectee(AlteTra.Model.Salaries.ISalariePoste salariePoste, bool enDsn)
        {
            // enDsn chooses which exclusion flag is tested: true tests NePasDeclarer, false tests
            // NePasDeclarerDADSU.
            bool enDUCS = !enDsn;
            // Start of the current pay month, computed once and compared below with each link's
            // termination date.
            UbiDate dateDebutMoisPaie = PaieOutils.DebutMoisPaie(this.MainManager);
            foreach (ISalariePosteContratSocial salariePosteContratSocial in salariePoste.SalariePosteContratsSociaux)
            {
                // A link is skipped when it points at this same contract, when its contract is
                // excluded from the mode being checked, or when the comparison of the month start
                // against its termination date is positive.
                IDossierContratSocial dossierSocialDuSalarie = salariePosteContratSocial.DossierContratSocial;

                //SGE 103 : le déclaré en cours cotisation sociale du salarié doit être cet objet
                if (dossierSocialDuSalarie == this)
                    continue;

                //SGE 103 : Si non déclaré : non concerné par le doublon au DADS
                if (enDsn && dossierSocialDuSalarie.NePasDeclarer)
                    continue;

                //SGE 103 : Si non déclaré Dadsu : non concerné par le doublon au DADSU
                if (enDUCS && dossierSocialDuSalarie.NePasDeclarerDADSU)
                    continue;

                //SGE 258 : Si poste resilie avant debut du mois en cours, pas a inspecter
                if (salariePosteContratSocial.DateResiliation != null && PaieOutils.CompareNullableProperty(dateDebutMoisPaie, salariePosteContratSocial.DateResiliation) > 0)
                    continue;

                // Rubriques are compared by InstanceId across the two contracts. For example, if
                // this contract has A and B and the other has C and B, the match on B returns
                // true. The nested search costs the product of the two list sizes.
                if (dossierSocialDuSalarie.Rubriques.FirstOrDefault(x => this.Rubriques.FirstOrDefault(rub => rub.InstanceId == x.InstanceId) != null) != null)
                    return true;
            }
            // False also when the position has no contract links.
            return false;
        }
        
        /// <summary>
        /// Vérifie si une rubrique de ce contrat fait déjà partie d'un autre contrat du salarié à l'état effectif
        /// </summary>
        /// <param name="salariePoste"></param>
        /// <returns>true si elle existe, sinon false</returns>
        private bool RubriqueDejaAffecteeImplementation(AlteTra.Model.Salaries.ISalariePoste salariePoste)
        {
            // The DADSU-mode check runs only if this contract is itself declared DADSU, and the
            // DSN-mode check only if it is declared in DSN; a contract excluded from both returns
            // false without looking at the position.
            if (!this.NePasDeclarerDADSU && RubriqueDejaAffectee(salariePoste, false))
                return true;

            if (!this.NePasDeclarer && RubriqueDejaAffectee(salariePoste, true))
                return true;

            return false;
        }

        private string CheckModePaiementByEtablissementImplementation()
        {
            foreach (IParametrageVersementContratSocial unVersement in this.ParametrageVersementContratSocials)
            {
                // Counts every payment setting the dossier manager returns that has the same
                // establishment, belongs to a contract with this contract's organisme, and uses a
                // different payment mode. For example, if this contract pays establishment E one
                // way and another contract of the same organisme pays E another way, the count is
                // above zero.
                if (MainManager.DossierManager.GetAllParametrageVersementContratSocials().Count(v => v.IdEtablissement == unVersement.IdEtablissement && v.DossierContratSocial != null && v.DossierContratSocial.IdOrganisme == this.IdOrganisme && v.ModePaiement != unVersement.ModePaiement) > 0)
                    return string.Format(MsgErreursVelnefen.ModePaiement, unVersement.Etablissement.RaisonSociale, this.Organisme.RaisonSociale);
            }
            // Null means no conflict, which is also the result when this contract has no payment
            // settings.
            return null;
        }
        #endregion

        /// <summary>
        /// permet de rapatrier les donnees d'un objet source vers l'objet en court de modification
        /// </summary>
        /// <param name="source">objet a copier</param>
        public void Copie(IPaieMainManager mainManager, IDossierContratSocial source)
        {
            // Scalar fields are overwritten with the source values;
            // AdeclarerDansCotisationEtablissement is not among the copied fields.
            Intitule = source.Intitule;
            DateAffiliation = source.DateAffiliation;
            DateResiliation = source.DateResiliation;
            IdOrganisme = source.IdOrganisme;
            NePasDeclarerDADSU = source.NePasDeclarerDADSU;
            CodeDelegataireDeGestion = source.CodeDelegataireDeGestion;
            Reference = source.Reference;
            CodeOptionRetenue = source.CodeOptionRetenue;
            CodePopulationRattachement = source.CodePopulationRattachement;
            NePasDeclarer = source.NePasDeclarer;
            CodeDelegataireDeGestionDSN = source.CodeDelegataireDeGestionDSN;
            ReferenceDSN = source.ReferenceDSN;
            CodeOptionRetenueDSN = source.CodeOptionRetenueDSN;
            CodePopulationRattachementDSN = source.CodePopulationRattachementDSN;

            // Rubriques are merged, not replaced: existing ones stay, and a source rubrique is
            // added only if no rubrique of this contract has the same Code.
            foreach (IRubrique rubriqueACopier in source.Rubriques)
            {

                if (!Rubriques.Any(x => x.Code == rubriqueACopier.Code))
                {
                    // The rubrique is looked up again by its code through the given manager, so
                    // the new association points at that manager's instance rather than the
                    // source's object.
                    IRubrique rubrique1 = mainManager.PlanPaieManager.GetRubriqueBySK(rubriqueACopier.Code);
                    IAssociationDossierContratSocialRubrique newAssociationDossierContratSocialRubrique1 = mainManager.DossierManager.CreateAssociationDossierContratSocialRubrique();
                    newAssociationDossierContratSocialRubrique1.IdDossierContratSocial = this.InstanceId;
                    newAssociationDossierContratSocialRubrique1.IdRubrique = rubrique1.InstanceId;
                }
            }
        }

        #endregion

        #region Factory
        [System.Serializable()]
        public sealed class Factory : AlteTra.Model.Dossier.DossierContratSocialModel
        {
            internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DossierContratSocialObject), "IDossierContratSocial") 
            {
                // Each factory owns one context, which holds the rules registered for its objects.
                this.Context = new FactoryContext(this);
            }

            public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
            {
                // Passes this factory as the model, which is what makes the Model cast in the
                // object valid.
                return new DossierContratSocialObject(this, mainManager);
            }

            #region FactoryContext
            public sealed class FactoryContext : ContratSocialObject.Factory.FactoryContext
            {
                internal FactoryContext(AlteTra.Model.Dossier.DossierContratSocialModel model) : base(model) 
                {
                    FactoryContextConstructorUserCode();
                }

                public new AlteTra.Model.Dossier.DossierContratSocialModel Model
                {
                    get
                    {
                        return (AlteTra.Model.Dossier.DossierContratSocialModel)(base.Model);
                    }
                }

                private void FactoryContextConstructorUserCode() 
                {
                    #region Instructions
                    // Registers ActionsDossierContratSocial as an action rule, which is how the
                    // deletion of employee-position links gets run.
                    this.AjouteRegleObjet(PaieObject.Factory.FactoryContext.ReglesObjet.Action, new PaieObject.Factory.FactoryContext.RegleMethodeDelegate(this.ActionsDossierContratSocial));
                    #endregion
                }
                private bool ActionsDossierContratSocial(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
                {
                    // Forwards to the instance method; the cast expects every instance passed here
                    // to be a DossierContratSocialObject.
                    return ((DossierContratSocialObject)paieInstance).ActionsDossierContratSocial(errorContainer);
                }
            }
            #endregion
        }
        #endregion
    }
}
