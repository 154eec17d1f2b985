/*
 * Defines the abstract manager model for MSA declaration data. Its constructor marks the model as
 * a manager and registers one collection property per MSA entity type, each with the default
 * collection domain and an index expression on that entity's interface. It then calls
 * InitSubFactories. The readonly collection fields are fixed once the constructor runs. The
 * per-entity sub-model properties stay null until subclass code assigns them.
 */
using System;
using AlteTra.Model.Main;
using AlteTra.Model.Script;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Security;

namespace AlteTra.Model.DeclarationMSA
{
    /// <summary>
    /// [Serializable] lets the runtime serialize instances field by field, so both the readonly
    /// property fields and the sub-model backing fields are included.
    /// </summary>
    [Serializable]
    public abstract class DeclarationMSAManagerModel : PaieTransactableModel
    {
        /// <summary>
        /// Each field below describes one collection property. Each is created exactly once in the
        /// constructor and, being readonly, cannot be replaced afterwards.
        /// </summary>
        public readonly UbiProperty ColMSAProperty;
        public readonly UbiProperty ColLigneMSAAncetreProperty;
        public readonly UbiProperty ColLigneMSAEntrepriseProperty;
        public readonly UbiProperty ColLigneMSASituationDatesActiviteProperty;
        public readonly UbiProperty ColLigneMSASituationSuspensionContratProperty;
        public readonly UbiProperty ColLigneMSASituationEltsContratProperty;
        public readonly UbiProperty ColLigneMSASituationEltsComplementairesProperty;
        public readonly UbiProperty ColLigneMSARemunerationSalaires1Property;
        public readonly UbiProperty ColLigneMSARemunerationSalaires2Property;
        public readonly UbiProperty ColLigneMSAEtablissementProperty;
        public readonly UbiProperty ColCalculMSAProperty;
        public readonly UbiProperty ColParametrageMSAEmetteurProperty;
        public readonly UbiProperty ColMSAEtablissementProperty;
        public readonly UbiProperty ColMSASalarieProperty;
        public readonly UbiProperty ColLigneMSAFacteurRisquePenibiliteProperty;
        public readonly UbiProperty ColLigneMSASalarieProperty;

        /// <summary>
        /// The world, the CLR type and the internal and external names come from the concrete
        /// manager and are passed unchanged to the base model.
        /// </summary>
        protected DeclarationMSAManagerModel(
            UbiBaseWorld world,
            Type type,
            string name,
            string externalName)
            : base(world,type,name,externalName)
        {
			SetIsManager();
			// The last argument names an index on the entity interface. IMSA's index takes three
			// wildcards, against two for most line collections and one for ICalculMSA.
			ColMSAProperty = new UbiProperty(this,"mSAs",UbiCollection.DefaultDomain,"IMSA.IdxSecondaryKey(*,*,*)");
			// ILigneMSAAncetreModel builds its secondary key from two properties, IdMSA and
			// InstanceId, which lines up with the two asterisks in this expression.
			ColLigneMSAAncetreProperty = new UbiProperty(this,"ligneMSAAncetres",UbiCollection.DefaultDomain,"ILigneMSAAncetre.IdxSecondaryKey(*,*)");
			ColLigneMSAEntrepriseProperty = new UbiProperty(this,"ligneMSAEntreprises",UbiCollection.DefaultDomain,"ILigneMSAEntreprise.IdxSecondaryKey(*,*)");
			ColLigneMSASituationDatesActiviteProperty = new UbiProperty(this,"ligneMSASituationDatesActivites",UbiCollection.DefaultDomain,"ILigneMSASituationDatesActivite.IdxSecondaryKey(*,*)");
			ColLigneMSASituationSuspensionContratProperty = new UbiProperty(this,"ligneMSASituationSuspensionContrats",UbiCollection.DefaultDomain,"ILigneMSASituationSuspensionContrat.IdxSecondaryKey(*,*)");
			ColLigneMSASituationEltsContratProperty = new UbiProperty(this,"ligneMSASituationEltsContrats",UbiCollection.DefaultDomain,"ILigneMSASituationEltsContrat.IdxSecondaryKey(*,*)");
			ColLigneMSASituationEltsComplementairesProperty = new UbiProperty(this,"ligneMSASituationEltsComplementairess",UbiCollection.DefaultDomain,"ILigneMSASituationEltsComplementaires.IdxSecondaryKey(*,*)");
			ColLigneMSARemunerationSalaires1Property = new UbiProperty(this,"ligneMSARemunerationSalaires1s",UbiCollection.DefaultDomain,"ILigneMSARemunerationSalaires1.IdxSecondaryKey(*,*)");
			ColLigneMSARemunerationSalaires2Property = new UbiProperty(this,"ligneMSARemunerationSalaires2s",UbiCollection.DefaultDomain,"ILigneMSARemunerationSalaires2.IdxSecondaryKey(*,*)");
			ColLigneMSAEtablissementProperty = new UbiProperty(this,"ligneMSAEtablissements",UbiCollection.DefaultDomain,"ILigneMSAEtablissement.IdxSecondaryKey(*,*)");
			ColCalculMSAProperty = new UbiProperty(this,"calculMSAs",UbiCollection.DefaultDomain,"ICalculMSA.IdxSecondaryKey(*)");
			// This is the only collection here bound to a primary-key index rather than a
			// secondary one.
			ColParametrageMSAEmetteurProperty = new UbiProperty(this,"parametrageMSAEmetteurs",UbiCollection.DefaultDomain,"IParametrageMSAEmetteur.IdxPrimaryKey(*)");
			ColMSAEtablissementProperty = new UbiProperty(this,"mSAEtablissements",UbiCollection.DefaultDomain,"IMSAEtablissement.IdxSecondaryKey(*,*)");
			ColMSASalarieProperty = new UbiProperty(this,"mSASalaries",UbiCollection.DefaultDomain,"IMSASalarie.IdxSecondaryKey(*,*)");
			ColLigneMSAFacteurRisquePenibiliteProperty = new UbiProperty(this,"ligneMSAFacteurRisquePenibilites",UbiCollection.DefaultDomain,"ILigneMSAFacteurRisquePenibilite.IdxSecondaryKey(*,*)");
			ColLigneMSASalarieProperty = new UbiProperty(this,"ligneMSASalaries",UbiCollection.DefaultDomain,"ILigneMSASalarie.IdxSecondaryKey(*,*)");
            // This abstract call runs as the constructor's last step, so an override executes
            // before the subclass constructor body. It can use the collection properties above,
            // which are already set, but not anything the subclass assigns in its own constructor
            // body.
            InitSubFactories();
        }

        /// <summary>
        /// Hook that each concrete manager must implement. Because it runs from the base
        /// constructor, it is the earliest point at which subclass code can act on a fully
        /// registered set of collections.
        /// </summary>
        protected abstract void InitSubFactories();

        #region MSA
        /// <summary>
        /// One sub-model per entity type follows. Their protected setters mean only this class or a
        /// subclass can assign them, and nothing in this class does, so callers read null until a
        /// subclass sets them.
        /// </summary>
        public MSAModel MSAModel { get; protected set; }
        #endregion

        #region LigneMSAAncetre
        public LigneMSAAncetreModel LigneMSAAncetreModel { get; protected set; }
        #endregion

        #region LigneMSAEntreprise
        public LigneMSAEntrepriseModel LigneMSAEntrepriseModel { get; protected set; }
        #endregion

        #region LigneMSASituationDatesActivite
        public LigneMSASituationDatesActiviteModel LigneMSASituationDatesActiviteModel { get; protected set; }
        #endregion

        #region LigneMSASituationSuspensionContrat
        public LigneMSASituationSuspensionContratModel LigneMSASituationSuspensionContratModel { get; protected set; }
        #endregion

        #region LigneMSASituationEltsContrat
        public LigneMSASituationEltsContratModel LigneMSASituationEltsContratModel { get; protected set; }
        #endregion

        #region LigneMSASituationEltsComplementaires
        public LigneMSASituationEltsComplementairesModel LigneMSASituationEltsComplementairesModel { get; protected set; }
        #endregion

        #region LigneMSARemunerationSalaires1
        public LigneMSARemunerationSalaires1Model LigneMSARemunerationSalaires1Model { get; protected set; }
        #endregion

        #region LigneMSARemunerationSalaires2
        public LigneMSARemunerationSalaires2Model LigneMSARemunerationSalaires2Model { get; protected set; }
        #endregion

        #region LigneMSAEtablissement
        public LigneMSAEtablissementModel LigneMSAEtablissementModel { get; protected set; }
        #endregion

        #region CalculMSA
        public CalculMSAModel CalculMSAModel { get; protected set; }
        #endregion

        #region ParametrageMSAEmetteur
        public ParametrageMSAEmetteurModel ParametrageMSAEmetteurModel { get; protected set; }
        #endregion

        #region MSAEtablissement
        public MSAEtablissementModel MSAEtablissementModel { get; protected set; }
        #endregion

        #region MSASalarie
        public MSASalarieModel MSASalarieModel { get; protected set; }
        #endregion

        #region LigneMSAFacteurRisquePenibilite
        public LigneMSAFacteurRisquePenibiliteModel LigneMSAFacteurRisquePenibiliteModel { get; protected set; }
        #endregion

        #region LigneMSASalarie
        /// <summary>
        /// This is the last sub-model. Its matching collection property is
        /// ColLigneMSASalarieProperty, keyed by ILigneMSASalarie's two-part secondary index.
        /// </summary>
        public LigneMSASalarieModel LigneMSASalarieModel { get; protected set; }
        #endregion
    }
}
