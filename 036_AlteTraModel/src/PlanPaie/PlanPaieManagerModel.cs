/*
 * Holds the shared wiring for a payroll-plan manager model: it declares one UbiProperty per entity
 * collection (rubriques, cumuls, variables, profiles, grids, risks and their version and
 * association tables) and one auto-property per entity sub-model. The constructor first calls
 * SetIsManager, then builds every collection property with this instance as owner, and only then
 * calls the abstract InitSubFactories. Concrete subclasses supply InitSubFactories and are the
 * only code that can assign the sub-model properties, since their setters are protected. The
 * collection descriptors therefore exist before any sub-model is set, which is the order a
 * subclass can rely on.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Abstract, so only a concrete subclass that implements InitSubFactories can be instantiated;
	/// the attribute marks derived instances as eligible for runtime serialization.
	/// </summary>
	[Serializable]
	public abstract class PlanPaieManagerModel : PaieTransactableModel
	{
		#region Champs
		/// <summary>
		/// Each field is readonly and set exactly once in the constructor below, so after
		/// construction none can be replaced, only read. There are fifty of them, each paired by
		/// name with the collection it describes.
		/// </summary>
		public readonly UbiProperty ColRubriqueProperty;
		public readonly UbiProperty ColCumulProperty;
		public readonly UbiProperty ColVariableProperty;
		public readonly UbiProperty ColProfilModeleProperty;
		public readonly UbiProperty ColCompteurProperty;
		public readonly UbiProperty ColModuleScriptProperty;
		public readonly UbiProperty ColAssociationProfilSousProfilProperty;
		public readonly UbiProperty ColAssociationProfilRubProperty;
		public readonly UbiProperty ColElementProfilRubProperty;
		public readonly UbiProperty ColAssociationCumulRubProperty;
		public readonly UbiProperty ColAssociationCumulSousCumulProperty;
		public readonly UbiProperty ColProfilProperty;
		public readonly UbiProperty ColTrancheProperty;
		public readonly UbiProperty ColElementProfilVariableProperty;
		public readonly UbiProperty ColElementProfilCompteurProperty;
		public readonly UbiProperty ColAssociationProfilVariableProperty;
		public readonly UbiProperty ColGroupeVariableProperty;
		public readonly UbiProperty ColCalculProperty;
		public readonly UbiProperty ColThemeVariableProperty;
		public readonly UbiProperty ColProfilCommunProperty;
		public readonly UbiProperty ColGrilleProperty;
		public readonly UbiProperty ColGrilleTrancheProperty;
		public readonly UbiProperty ColGrilleTrancheLigneProperty;
		public readonly UbiProperty ColGrilleResultatProperty;
		public readonly UbiProperty ColCumulVariableProperty;
		public readonly UbiProperty ColAssociationCumulVariableProperty;
		public readonly UbiProperty ColAssociationCumulVariableSousCumulVariableProperty;
		public readonly UbiProperty ColRubriqueVersionProperty;
		public readonly UbiProperty ColVariableVersionProperty;
		public readonly UbiProperty ColCompteurVersionProperty;
		public readonly UbiProperty ColTrancheVersionProperty;
		public readonly UbiProperty ColMiseAJourPlanPaieProperty;
		public readonly UbiProperty ColGrilleVersionProperty;
		public readonly UbiProperty ColAssociationCumulRubVersionProperty;
		public readonly UbiProperty ColAssociationCumulSousCumulVersionProperty;
		public readonly UbiProperty ColAssociationCumulVariableVersionProperty;
		public readonly UbiProperty ColAssociationCumulVariableSousCumulVariableVersionProperty;
		public readonly UbiProperty ColAssociationProfilRubVersionProperty;
		public readonly UbiProperty ColElementProfilRubVersionProperty;
		public readonly UbiProperty ColAssociationProfilSousProfilVersionProperty;
		public readonly UbiProperty ColAssociationProfilVariableVersionProperty;
		public readonly UbiProperty ColElementProfilVariableVersionProperty;
		public readonly UbiProperty ColElementProfilCompteurVersionProperty;
		public readonly UbiProperty ColModeleSaisieGrilleProperty;
		public readonly UbiProperty ColModeleSaisieGrilleLigneProperty;
		public readonly UbiProperty ColModeleSaisieGrilleSelectionProperty;
		public readonly UbiProperty ColRisqueProperty;
		public readonly UbiProperty ColRisqueVersionProperty;
		public readonly UbiProperty ColSousRisqueProperty;
		public readonly UbiProperty ColSousRisqueVersionProperty;
		#endregion

		#region Constructeurs
		/// <summary>
		/// Passes its four arguments unchanged to the base constructor before doing anything else.
		/// Every collection property is created here rather than in field initializers, because
		/// each one receives this as its owner.
		/// </summary>
		protected PlanPaieManagerModel(UbiBaseWorld world, Type type, String name, String externalName)
			: base(world, type, name, externalName)
		{
			// Runs before any UbiProperty is given this as owner. Moving it after them would
			// change the state of this instance that those constructors can observe.
			SetIsManager();
			// Each collection property gets the same pattern: owner this, a camelCase plural
			// collection name, UbiCollection.DefaultDomain, and a key string made of an interface
			// name, an index name and a list of asterisks. For example "rubriques" uses
			// "IRubrique.IdxSecondaryKey(*)" with one asterisk. The matching "rubriqueVersions" on
			// the version line below uses "(*,*)", one asterisk more than its base entity.
			this.ColRubriqueProperty = new UbiProperty(this, "rubriques", UbiCollection.DefaultDomain, "IRubrique.IdxSecondaryKey(*)");
			this.ColCumulProperty = new UbiProperty(this, "cumuls", UbiCollection.DefaultDomain, "ICumul.IdxSecondaryKey(*)");
			this.ColVariableProperty = new UbiProperty(this, "variables", UbiCollection.DefaultDomain, "IVariable.IdxSecondaryKey(*)");
			this.ColProfilModeleProperty = new UbiProperty(this, "profilModeles", UbiCollection.DefaultDomain, "IProfilModele.IdxSecondaryKey(*)");
			this.ColCompteurProperty = new UbiProperty(this, "compteurs", UbiCollection.DefaultDomain, "ICompteur.IdxSecondaryKey(*)");
			this.ColModuleScriptProperty = new UbiProperty(this, "moduleScripts", UbiCollection.DefaultDomain, "IModuleScript.IdxSecondaryKey(*)");
			// Association and element collections start at two asterisks, one more than the
			// single-entity collections above them. Keep the count in step with the key of the
			// named interface when editing a string.
			this.ColAssociationProfilSousProfilProperty = new UbiProperty(this, "associationProfilSousProfils", UbiCollection.DefaultDomain, "IAssociationProfilSousProfil.IdxSecondaryKey(*,*)");
			this.ColAssociationProfilRubProperty = new UbiProperty(this, "associationProfilRubs", UbiCollection.DefaultDomain, "IAssociationProfilRub.IdxSecondaryKey(*,*)");
			this.ColElementProfilRubProperty = new UbiProperty(this, "elementProfilRubs", UbiCollection.DefaultDomain, "IElementProfilRub.IdxSecondaryKey(*,*)");
			this.ColAssociationCumulRubProperty = new UbiProperty(this, "associationCumulRubs", UbiCollection.DefaultDomain, "IAssociationCumulRub.IdxSecondaryKey(*,*)");
			this.ColAssociationCumulSousCumulProperty = new UbiProperty(this, "associationCumulSousCumuls", UbiCollection.DefaultDomain, "IAssociationCumulSousCumul.IdxSecondaryKey(*,*)");
			// Profils, like profilCommuns further down, name IdxPrimaryKey instead of
			// IdxSecondaryKey, unlike every other collection created here.
			this.ColProfilProperty = new UbiProperty(this, "profils", UbiCollection.DefaultDomain, "IProfil.IdxPrimaryKey(*)");
			this.ColTrancheProperty = new UbiProperty(this, "tranches", UbiCollection.DefaultDomain, "ITranche.IdxSecondaryKey(*)");
			this.ColElementProfilVariableProperty = new UbiProperty(this, "elementProfilVariables", UbiCollection.DefaultDomain, "IElementProfilVariable.IdxSecondaryKey(*,*)");
			this.ColElementProfilCompteurProperty = new UbiProperty(this, "elementProfilCompteurs", UbiCollection.DefaultDomain, "IElementProfilCompteur.IdxSecondaryKey(*,*)");
			this.ColAssociationProfilVariableProperty = new UbiProperty(this, "associationProfilVariables", UbiCollection.DefaultDomain, "IAssociationProfilVariable.IdxSecondaryKey(*,*)");
			this.ColGroupeVariableProperty = new UbiProperty(this, "groupeVariables", UbiCollection.DefaultDomain, "IGroupeVariable.IdxSecondaryKey(*)");
			this.ColCalculProperty = new UbiProperty(this, "calculs", UbiCollection.DefaultDomain, "ICalcul.IdxSecondaryKey(*)");
			this.ColThemeVariableProperty = new UbiProperty(this, "themeVariables", UbiCollection.DefaultDomain, "IThemeVariable.IdxSecondaryKey(*)");
			this.ColProfilCommunProperty = new UbiProperty(this, "profilCommuns", UbiCollection.DefaultDomain, "IProfilCommun.IdxPrimaryKey(*)");
			this.ColGrilleProperty = new UbiProperty(this, "grilles", UbiCollection.DefaultDomain, "IGrille.IdxSecondaryKey(*)");
			this.ColGrilleTrancheProperty = new UbiProperty(this, "grilleTranches", UbiCollection.DefaultDomain, "IGrilleTranche.IdxSecondaryKey(*,*)");
			this.ColGrilleTrancheLigneProperty = new UbiProperty(this, "grilleTrancheLignes", UbiCollection.DefaultDomain, "IGrilleTrancheLigne.IdxSecondaryKey(*,*)");
			// GrilleResultat is the only non-version collection with three asterisks;
			// GrilleTranche and GrilleTrancheLigne above it use two.
			this.ColGrilleResultatProperty = new UbiProperty(this, "grilleResultats", UbiCollection.DefaultDomain, "IGrilleResultat.IdxSecondaryKey(*,*,*)");
			this.ColCumulVariableProperty = new UbiProperty(this, "cumulVariables", UbiCollection.DefaultDomain, "ICumulVariable.IdxSecondaryKey(*)");
			this.ColAssociationCumulVariableProperty = new UbiProperty(this, "associationCumulVariables", UbiCollection.DefaultDomain, "IAssociationCumulVariable.IdxSecondaryKey(*,*)");
			this.ColAssociationCumulVariableSousCumulVariableProperty = new UbiProperty(this, "associationCumulVariableSousCumulVariables", UbiCollection.DefaultDomain, "IAssociationCumulVariableSousCumulVariable.IdxSecondaryKey(*,*)");
			// The version collections mirror the base entities above. Each single-entity version
			// such as rubriqueVersions, variableVersions or trancheVersions takes two asterisks,
			// one more than its base collection with one.
			this.ColRubriqueVersionProperty = new UbiProperty(this, "rubriqueVersions", UbiCollection.DefaultDomain, "IRubriqueVersion.IdxSecondaryKey(*,*)");
			this.ColVariableVersionProperty = new UbiProperty(this, "variableVersions", UbiCollection.DefaultDomain, "IVariableVersion.IdxSecondaryKey(*,*)");
			this.ColCompteurVersionProperty = new UbiProperty(this, "compteurVersions", UbiCollection.DefaultDomain, "ICompteurVersion.IdxSecondaryKey(*,*)");
			this.ColTrancheVersionProperty = new UbiProperty(this, "trancheVersions", UbiCollection.DefaultDomain, "ITrancheVersion.IdxSecondaryKey(*,*)");
			this.ColMiseAJourPlanPaieProperty = new UbiProperty(this, "miseAJourPlanPaies", UbiCollection.DefaultDomain, "IMiseAJourPlanPaie.IdxSecondaryKey(*)");
			this.ColGrilleVersionProperty = new UbiProperty(this, "grilleVersions", UbiCollection.DefaultDomain, "IGrilleVersion.IdxSecondaryKey(*,*)");
			// The cumul association version keys keep two asterisks, the same count as their base
			// associations, so versioning does not add a part here.
			this.ColAssociationCumulRubVersionProperty = new UbiProperty(this, "associationCumulRubVersions", UbiCollection.DefaultDomain, "IAssociationCumulRubVersion.IdxSecondaryKey(*,*)");
			this.ColAssociationCumulSousCumulVersionProperty = new UbiProperty(this, "associationCumulSousCumulVersions", UbiCollection.DefaultDomain, "IAssociationCumulSousCumulVersion.IdxSecondaryKey(*,*)");
			this.ColAssociationCumulVariableVersionProperty = new UbiProperty(this, "associationCumulVariableVersions", UbiCollection.DefaultDomain, "IAssociationCumulVariableVersion.IdxSecondaryKey(*,*)");
			this.ColAssociationCumulVariableSousCumulVariableVersionProperty = new UbiProperty(this, "associationCumulVariableSousCumulVariableVersions", UbiCollection.DefaultDomain, "IAssociationCumulVariableSousCumulVariableVersion.IdxSecondaryKey(*,*)");
			// Profile-side association and element versions take three asterisks, one more than
			// their base collections, which use two. AssociationProfilRub goes from "(*,*)" to
			// "(*,*,*)".
			this.ColAssociationProfilRubVersionProperty = new UbiProperty(this, "associationProfilRubVersions", UbiCollection.DefaultDomain, "IAssociationProfilRubVersion.IdxSecondaryKey(*,*,*)");
			this.ColElementProfilRubVersionProperty = new UbiProperty(this, "elementProfilRubVersions", UbiCollection.DefaultDomain, "IElementProfilRubVersion.IdxSecondaryKey(*,*,*)");
			this.ColAssociationProfilSousProfilVersionProperty = new UbiProperty(this, "associationProfilSousProfilVersions", UbiCollection.DefaultDomain, "IAssociationProfilSousProfilVersion.IdxSecondaryKey(*,*,*)");
			this.ColAssociationProfilVariableVersionProperty = new UbiProperty(this, "associationProfilVariableVersions", UbiCollection.DefaultDomain, "IAssociationProfilVariableVersion.IdxSecondaryKey(*,*,*)");
			this.ColElementProfilVariableVersionProperty = new UbiProperty(this, "elementProfilVariableVersions", UbiCollection.DefaultDomain, "IElementProfilVariableVersion.IdxSecondaryKey(*,*,*)");
			this.ColElementProfilCompteurVersionProperty = new UbiProperty(this, "elementProfilCompteurVersions", UbiCollection.DefaultDomain, "IElementProfilCompteurVersion.IdxSecondaryKey(*,*,*)");
			// Only ModeleSaisieGrille takes one asterisk; its Ligne and Selection children use
			// three.
			this.ColModeleSaisieGrilleProperty = new UbiProperty(this, "modeleSaisieGrilles", UbiCollection.DefaultDomain, "IModeleSaisieGrille.IdxSecondaryKey(*)");
			this.ColModeleSaisieGrilleLigneProperty = new UbiProperty(this, "modeleSaisieGrilleLignes", UbiCollection.DefaultDomain, "IModeleSaisieGrilleLigne.IdxSecondaryKey(*,*,*)");
			this.ColModeleSaisieGrilleSelectionProperty = new UbiProperty(this, "modeleSaisieGrilleSelections", UbiCollection.DefaultDomain, "IModeleSaisieGrilleSelection.IdxSecondaryKey(*,*,*)");
			// Risque and SousRisque follow the single-entity rule: one asterisk for the entity and
			// two for its version collection.
			this.ColRisqueProperty = new UbiProperty(this, "risques", UbiCollection.DefaultDomain, "IRisque.IdxSecondaryKey(*)");
			this.ColRisqueVersionProperty = new UbiProperty(this, "risqueVersions", UbiCollection.DefaultDomain, "IRisqueVersion.IdxSecondaryKey(*,*)");
			this.ColSousRisqueProperty = new UbiProperty(this, "sousRisques", UbiCollection.DefaultDomain, "ISousRisque.IdxSecondaryKey(*)");
			this.ColSousRisqueVersionProperty = new UbiProperty(this, "sousRisqueVersions", UbiCollection.DefaultDomain, "ISousRisqueVersion.IdxSecondaryKey(*,*)");
			// Called last, after all fifty readonly fields hold their properties, so an override
			// can use any of them. It runs inside this base constructor, before the body of the
			// derived constructor, so an override must not depend on fields that body assigns.
			// Field initializers of the derived class have already run at this point.
			this.InitSubFactories();
		}
		#endregion

		#region Init

		/// <summary>
		/// The hook through which a concrete manager sets up its sub-models. It is invoked once,
		/// from the constructor, after the collection properties exist and before construction
		/// completes.
		/// </summary>
		protected abstract void InitSubFactories();

		#endregion

		#region Methods
		#region Dictionnary
		/// <summary>
		/// This class assigns none of these properties, so each stays null until a subclass sets
		/// it, typically from InitSubFactories. Callers read them publicly but cannot replace them,
		/// because only this class and its subclasses can use the protected setters.
		/// </summary>
		public RubriqueModel RubriqueModel { get; protected set; }

		public CumulModel CumulModel { get; protected set; }

		public VariableModel VariableModel { get; protected set; }

		public ProfilModeleModel ProfilModeleModel { get; protected set; }

		public CompteurModel CompteurModel { get; protected set; }

		public ModuleScriptModel ModuleScriptModel { get; protected set; }

		/// <summary>
		/// These association and element sub-models each pair with the association collection field
		/// of the same stem. AssociationProfilSousProfilModel pairs with
		/// ColAssociationProfilSousProfilProperty.
		/// </summary>
		public AssociationProfilSousProfilModel AssociationProfilSousProfilModel { get; protected set; }

		public AssociationProfilRubModel AssociationProfilRubModel { get; protected set; }

		public ElementProfilRubModel ElementProfilRubModel { get; protected set; }

		public AssociationCumulRubModel AssociationCumulRubModel { get; protected set; }

		public AssociationCumulSousCumulModel AssociationCumulSousCumulModel { get; protected set; }

		public ProfilModel ProfilModel { get; protected set; }

		public TrancheModel TrancheModel { get; protected set; }

		public ElementProfilVariableModel ElementProfilVariableModel { get; protected set; }

		public ElementProfilCompteurModel ElementProfilCompteurModel { get; protected set; }

		public AssociationProfilVariableModel AssociationProfilVariableModel { get; protected set; }

		public GroupeVariableModel GroupeVariableModel { get; protected set; }

		public CalculModel CalculModel { get; protected set; }

		public ThemeVariableModel ThemeVariableModel { get; protected set; }

		/// <summary>
		/// Has no matching collection field: the constructor creates no "associationThemeGroupes"
		/// property, so this sub-model is not tied to any UbiProperty declared here.
		/// </summary>
		public AssociationThemeGroupeModel AssociationThemeGroupeModel { get; protected set; }

		/// <summary>
		/// Also has no Col...Property counterpart, unlike GroupeVariableModel and
		/// ThemeVariableModel just above it.
		/// </summary>
		public AssociationGroupeVariableModel AssociationGroupeVariableModel { get; protected set; }

		public ProfilCommunModel ProfilCommunModel { get; protected set; }

		public GrilleModel GrilleModel { get; protected set; }

		public GrilleTrancheModel GrilleTrancheModel { get; protected set; }

		public GrilleTrancheLigneModel GrilleTrancheLigneModel { get; protected set; }

		public GrilleResultatModel GrilleResultatModel { get; protected set; }

		/// <summary>
		/// The cumul-variable sub-models pair with their collection fields in the same way as the
		/// rubrique-based cumul associations.
		/// </summary>
		public CumulVariableModel CumulVariableModel { get; protected set; }

		public AssociationCumulVariableModel AssociationCumulVariableModel { get; protected set; }

		public AssociationCumulVariableSousCumulVariableModel AssociationCumulVariableSousCumulVariableModel { get; protected set; }

		/// <summary>
		/// Version sub-models pair by name with the version collection fields; RubriqueVersionModel
		/// corresponds to ColRubriqueVersionProperty with its two-asterisk key.
		/// </summary>
		public RubriqueVersionModel RubriqueVersionModel { get; protected set; }

		/// <summary>
		/// Like the other AssociationGroupe properties, it has no collection field of its own in
		/// this class.
		/// </summary>
		public AssociationGroupeRubriqueModel AssociationGroupeRubriqueModel { get; protected set; }

		public VariableVersionModel VariableVersionModel { get; protected set; }
		
		public CompteurVersionModel CompteurVersionModel { get; protected set; }
		
		public TrancheVersionModel TrancheVersionModel { get; protected set; }
		
		/// <summary>
		/// The only version-area entry built on a single-asterisk key: its collection field
		/// ColMiseAJourPlanPaieProperty uses "IMiseAJourPlanPaie.IdxSecondaryKey(*)".
		/// </summary>
		public MiseAJourPlanPaieModel MiseAJourPlanPaieModel { get; protected set; }

		public GrilleVersionModel GrilleVersionModel { get; protected set; }

		public AssociationCumulRubVersionModel AssociationCumulRubVersionModel { get; protected set; }

		public AssociationCumulSousCumulVersionModel AssociationCumulSousCumulVersionModel { get; protected set; }

		public AssociationCumulVariableVersionModel AssociationCumulVariableVersionModel { get; protected set; }

		public AssociationCumulVariableSousCumulVariableVersionModel AssociationCumulVariableSousCumulVariableVersionModel { get; protected set; }

		public AssociationProfilRubVersionModel AssociationProfilRubVersionModel { get; protected set; }

		public ElementProfilRubVersionModel ElementProfilRubVersionModel { get; protected set; }

		public AssociationProfilSousProfilVersionModel AssociationProfilSousProfilVersionModel { get; protected set; }

		public AssociationProfilVariableVersionModel AssociationProfilVariableVersionModel { get; protected set; }

		public ElementProfilVariableVersionModel ElementProfilVariableVersionModel { get; protected set; }

		/// <summary>
		/// Another AssociationGroupe sub-model with no paired collection property, placed among the
		/// versioned profile elements.
		/// </summary>
		public AssociationGroupeCompteurModel AssociationGroupeCompteurModel { get; protected set; }

		public ElementProfilCompteurVersionModel ElementProfilCompteurVersionModel { get; protected set; }

		/// <summary>
		/// The three grid-entry sub-models match ColModeleSaisieGrille, its Ligne and its Selection
		/// collection fields.
		/// </summary>
		public ModeleSaisieGrilleModel ModeleSaisieGrilleModel { get; protected set; }

		public ModeleSaisieGrilleLigneModel ModeleSaisieGrilleLigneModel { get; protected set; }

		public ModeleSaisieGrilleSelectionModel ModeleSaisieGrilleSelectionModel { get; protected set; }

		/// <summary>
		/// The last of the five AssociationGroupe/Theme properties without a collection field.
		/// </summary>
		public AssociationGroupeCumulModel AssociationGroupeCumulModel { get; protected set; }

		/// <summary>
		/// The risk and sub-risk sub-models, with their versions, map one-to-one onto the last four
		/// collection fields created in the constructor.
		/// </summary>
		public RisqueModel RisqueModel { get; protected set; }

		public RisqueVersionModel RisqueVersionModel { get; protected set; }

		public SousRisqueModel SousRisqueModel { get; protected set; }

		public SousRisqueVersionModel SousRisqueVersionModel { get; protected set; }

		/// <summary>
		/// The Dto models from here to the end have no collection property in this class. There are
		/// sixty-two sub-model properties against fifty collection fields, and these seven plus the
		/// five association-group entries account for the twelve extra properties.
		/// </summary>
		public ListeVariablesReellesDtoModel ListeVariablesReellesDtoModel { get; protected set; }

		public ListeRubriquesReellesDtoModel ListeRubriquesReellesDtoModel { get; protected set; }

		public RubriqueReelleDtoModel RubriqueReelleDtoModel { get; protected set; }

		public VariableReelleDtoModel VariableReelleDtoModel { get; protected set; }

		/// <summary>
		/// Named in the singular Reel/Reels form, unlike the Reelle/Reelles forms of the rubrique
		/// and variable Dto models; refer to it by the name as written.
		/// </summary>
		public CompteurReelDtoModel CompteurReelDtoModel { get; protected set; }

		public ListeCompteursReelsDtoModel ListeCompteursReelsDtoModel { get; protected set; }

		/// <summary>
		/// The final sub-model. Like the Dto entries above it, it has no Col...Property
		/// counterpart, and it stays null until a subclass assigns it.
		/// </summary>
		public ElementReelModel ElementReelModel { get; protected set; }

		#endregion


		#endregion
	}
}
