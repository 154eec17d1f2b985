namespace AlteTra.Model.DeclarationDSN {
	/// <summary>
	/// Classe de base DeclarationDSNManagerModel.
	/// </summary>
	[System.SerializableAttribute()]
	public abstract class DeclarationDSNManagerModel : AlteTra.Model.Main.PaieTransactableModel {
		/// <summary>
		/// Représente la propriété dSNAncetres.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColDSNAncetreProperty;
		
		/// <summary>
		/// Représente la propriété dSNRubriques.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColDSNRubriqueProperty;
		
		/// <summary>
		/// Représente la propriété dSNGroupes.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColDSNGroupeProperty;
		
		/// <summary>
		/// Représente la propriété calculDSNs.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColCalculDSNProperty;
		
		/// <summary>
		/// Représente la propriété dSNGroupeAncetres.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColDSNGroupeAncetreProperty;
		
		/// <summary>
		/// Représente la propriété dSNGroupeEnvois.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColDSNGroupeEnvoiProperty;
		
		/// <summary>
		/// Représente la propriété dSNGroupeEtablissements.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColDSNGroupeEtablissementProperty;
		
		/// <summary>
		/// Représente la propriété dSNGroupeSalaries.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColDSNGroupeSalarieProperty;
		
		/// <summary>
		/// Représente la propriété dSNGroupeDeclarations.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColDSNGroupeDeclarationProperty;
		
		/// <summary>
		/// Représente la propriété dSNGroupeMensuelles.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColDSNGroupeMensuelleProperty;
		
		/// <summary>
		/// Représente la propriété dSNGroupeArretTravails.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColDSNGroupeArretTravailProperty;
		
		/// <summary>
		/// Représente la propriété dSNGroupeFinContrats.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColDSNGroupeFinContratProperty;
		
		/// <summary>
		/// Représente la propriété dSNGroupeChomageSansRuptures.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColDSNGroupeChomageSansRuptureProperty;
		
		/// <summary>
		/// Représente la propriété salarieEvenementDSNs.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColSalarieEvenementDSNProperty;
		
		/// <summary>
		/// Représente la propriété salarieArretTravailDSNs.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColSalarieArretTravailDSNProperty;
		
		/// <summary>
		/// Représente la propriété salarieContratTravailDSNs.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColSalarieContratTravailDSNProperty;
		
		/// <summary>
		/// Représente la propriété dSNGroupeSalarieContratTravails.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColDSNGroupeSalarieContratTravailProperty;
		
		/// <summary>
		/// Représente la propriété salarieFinContratDSNs.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColSalarieFinContratDSNProperty;
		
		/// <summary>
		/// Représente la propriété dSNMensuelles.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColDSNMensuelleProperty;
		
		/// <summary>
		/// Représente la propriété dSNArretTravails.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColDSNArretTravailProperty;
		
		/// <summary>
		/// Représente la propriété dSNFinContrats.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColDSNFinContratProperty;
		
		/// <summary>
		/// Représente la propriété dSNChomageSansRuptures.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColDSNChomageSansRuptureProperty;
		
		/// <summary>
		/// Représente la propriété salarieChomageSansRuptureDSNs.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColSalarieChomageSansRuptureDSNProperty;
		
		/// <summary>
		/// Représente la propriété dSNGroupeSalarieAbsences.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColDSNGroupeSalarieAbsenceProperty;
		
		/// <summary>
		/// Représente la propriété parametrageDSNEmetteurs.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColParametrageDSNEmetteurProperty;
		
		/// <summary>
		/// Représente la propriété parametrageDSNIdentiteBancaires.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColParametrageDSNIdentiteBancaireProperty;
		
		/// <summary>
		/// Représente la propriété autreBanqueIndemniteMaladies.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColAutreBanqueIndemniteMaladieProperty;
		
		/// <summary>
		/// Représente la propriété parametrageDSNContactDeclares.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColParametrageDSNContactDeclareProperty;
		
		/// <summary>
		/// Représente la propriété autreContactDeclares.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColAutreContactDeclareProperty;
		
		/// <summary>
		/// Représente la propriété salarieContratTravailDSNHistoriques.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColSalarieContratTravailDSNHistoriqueProperty;
		
		/// <summary>
		/// Représente la propriété identifiantEnvois.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColIdentifiantEnvoiProperty;
		
		/// <summary>
		/// Représente la propriété salarieContratTravailDSNPenibilites.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColSalarieContratTravailDSNPenibiliteProperty;
		
		/// <summary>
		/// Représente la propriété parametrageVersements.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColParametrageVersementProperty;
		
		/// <summary>
		/// Représente la propriété caisseExterneParametrageVersements.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColCaisseExterneParametrageVersementProperty;
		
		/// <summary>
		/// Représente la propriété contratExterneParametrageVersements.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColContratExterneParametrageVersementProperty;
		
		/// <summary>
		/// Représente la propriété versementOpsDSNs.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColVersementOpsDSNProperty;
		
		/// <summary>
		/// Représente la propriété cotisationEtablissementDSNs.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColCotisationEtablissementDSNProperty;
		
		/// <summary>
		/// Représente la propriété parametrageDSNCVAEs.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColParametrageDSNCVAEProperty;
		
		/// <summary>
		/// Représente la propriété rapportControleDsns.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColRapportControleDsnProperty;
		
		/// <summary>
		/// Représente la propriété cotisationEtablissements.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColCotisationEtablissementProperty;
		
		/// <summary>
		/// Représente la propriété salarieActionsDSNs.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColSalarieActionsDSNProperty;
		
		/// <summary>
		/// Représente la propriété salarieOptionsDSNs.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColSalarieOptionsDSNProperty;
		
		/// <summary>
		/// Représente la propriété salarieBonsSouscriptionDSNs.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColSalarieBonsSouscriptionDSNProperty;
		
		/// <summary>
		/// Représente la propriété salarieContratTravailDSNLieuTravails.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColSalarieContratTravailDSNLieuTravailProperty;
		
		/// <summary>
		/// Représente la propriété dSNGroupeBeneficiaires.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColDSNGroupeBeneficiaireProperty;
		
		/// <summary>
		/// Représente la propriété dSNSelectionHonoraires.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColDSNSelectionHonoraireProperty;
		
		/// <summary>
		/// Représente la propriété autreContactDeclareCRMs.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColAutreContactDeclareCRMProperty;
		
		/// <summary>
		/// Représente la propriété salarieAmorcageDonneesVariablesDSNs.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColSalarieAmorcageDonneesVariablesDSNProperty;
		
		/// <summary>
		/// Représente la propriété dSNAmorcageDonneesVariabless.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColDSNAmorcageDonneesVariablesProperty;
		
		/// <summary>
		/// Représente la propriété dSNGroupeAmorcageDonneess.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColDSNGroupeAmorcageDonneesProperty;
		
		/// <summary>
		/// Représente la propriété parametrageDSNIdentiteBancaireSpecifiques.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColParametrageDSNIdentiteBancaireSpecifiqueProperty;
		
		/// <summary>
		/// Représente la propriété autreBanqueDSNs.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColAutreBanqueDSNProperty;
		
		/// <summary>
		/// Représente la propriété complementOETHs.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ColComplementOETHProperty;
		
		/// <summary>
		/// Subclasses build and assign the sub-model properties declared below. The constructor
		/// calls this exactly once, as its last step. At that point every collection property field
		/// is already set, but the subclass constructor body has not yet run. An override must
		/// therefore not rely on fields that the subclass assigns in its own constructor body.
		/// </summary>
		protected abstract void InitSubFactories();
		
		/// <summary>
		/// DSNAncetreModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNAncetreModel DSNAncetreModel {get; protected set;}
		
		/// <summary>
		/// DSNRubriqueModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNRubriqueModel DSNRubriqueModel {get; protected set;}
		
		/// <summary>
		/// DSNGroupeModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNGroupeModel DSNGroupeModel {get; protected set;}
		
		/// <summary>
		/// CalculDSNModel pour accéder aux méthodes spécifiques
		/// </summary>
		public CalculDSNModel CalculDSNModel {get; protected set;}
		
		/// <summary>
		/// DSNGroupeAncetreModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNGroupeAncetreModel DSNGroupeAncetreModel {get; protected set;}
		
		/// <summary>
		/// DSNGroupeEnvoiModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNGroupeEnvoiModel DSNGroupeEnvoiModel {get; protected set;}
		
		/// <summary>
		/// DSNGroupeEtablissementModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNGroupeEtablissementModel DSNGroupeEtablissementModel {get; protected set;}
		
		/// <summary>
		/// DSNGroupeSalarieModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNGroupeSalarieModel DSNGroupeSalarieModel {get; protected set;}
		
		/// <summary>
		/// DSNGroupeDeclarationModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNGroupeDeclarationModel DSNGroupeDeclarationModel {get; protected set;}
		
		/// <summary>
		/// DSNGroupeMensuelleModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNGroupeMensuelleModel DSNGroupeMensuelleModel {get; protected set;}
		
		/// <summary>
		/// DSNGroupeArretTravailModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNGroupeArretTravailModel DSNGroupeArretTravailModel {get; protected set;}
		
		/// <summary>
		/// DSNGroupeFinContratModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNGroupeFinContratModel DSNGroupeFinContratModel {get; protected set;}
		
		/// <summary>
		/// DSNGroupeChomageSansRuptureModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNGroupeChomageSansRuptureModel DSNGroupeChomageSansRuptureModel {get; protected set;}
		
		/// <summary>
		/// AssociationDSNGroupeDeclarationDSNGroupeSalarieModel pour accéder aux méthodes spécifiques
		/// </summary>
		public AssociationDSNGroupeDeclarationDSNGroupeSalarieModel AssociationDSNGroupeDeclarationDSNGroupeSalarieModel {get; protected set;}
		
		/// <summary>
		/// SalarieEvenementDSNModel pour accéder aux méthodes spécifiques
		/// </summary>
		public SalarieEvenementDSNModel SalarieEvenementDSNModel {get; protected set;}
		
		/// <summary>
		/// SalarieArretTravailDSNModel pour accéder aux méthodes spécifiques
		/// </summary>
		public SalarieArretTravailDSNModel SalarieArretTravailDSNModel {get; protected set;}
		
		/// <summary>
		/// SalarieContratTravailDSNModel pour accéder aux méthodes spécifiques
		/// </summary>
		public SalarieContratTravailDSNModel SalarieContratTravailDSNModel {get; protected set;}
		
		/// <summary>
		/// DSNGroupeSalarieContratTravailModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNGroupeSalarieContratTravailModel DSNGroupeSalarieContratTravailModel {get; protected set;}
		
		/// <summary>
		/// SalarieFinContratDSNModel pour accéder aux méthodes spécifiques
		/// </summary>
		public SalarieFinContratDSNModel SalarieFinContratDSNModel {get; protected set;}
		
		/// <summary>
		/// DSNMensuelleModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNMensuelleModel DSNMensuelleModel {get; protected set;}
		
		/// <summary>
		/// DSNSignalementAncetreModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNSignalementAncetreModel DSNSignalementAncetreModel {get; protected set;}
		
		/// <summary>
		/// DSNArretTravailModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNArretTravailModel DSNArretTravailModel {get; protected set;}
		
		/// <summary>
		/// DSNFinContratModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNFinContratModel DSNFinContratModel {get; protected set;}
		
		/// <summary>
		/// DSNChomageSansRuptureModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNChomageSansRuptureModel DSNChomageSansRuptureModel {get; protected set;}
		
		/// <summary>
		/// SalarieChomageSansRuptureDSNModel pour accéder aux méthodes spécifiques
		/// </summary>
		public SalarieChomageSansRuptureDSNModel SalarieChomageSansRuptureDSNModel {get; protected set;}
		
		/// <summary>
		/// DSNGroupeSalarieAbsenceModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNGroupeSalarieAbsenceModel DSNGroupeSalarieAbsenceModel {get; protected set;}
		
		/// <summary>
		/// ParametrageDSNEmetteurModel pour accéder aux méthodes spécifiques
		/// </summary>
		public ParametrageDSNEmetteurModel ParametrageDSNEmetteurModel {get; protected set;}
		
		/// <summary>
		/// ParametrageDSNIdentiteBancaireModel pour accéder aux méthodes spécifiques
		/// </summary>
		public ParametrageDSNIdentiteBancaireModel ParametrageDSNIdentiteBancaireModel {get; protected set;}
		
		/// <summary>
		/// AutreBanqueIndemniteMaladieModel pour accéder aux méthodes spécifiques
		/// </summary>
		public AutreBanqueIndemniteMaladieModel AutreBanqueIndemniteMaladieModel {get; protected set;}
		
		/// <summary>
		/// ParametrageDSNContactDeclareModel pour accéder aux méthodes spécifiques
		/// </summary>
		public ParametrageDSNContactDeclareModel ParametrageDSNContactDeclareModel {get; protected set;}
		
		/// <summary>
		/// AutreContactDeclareModel pour accéder aux méthodes spécifiques
		/// </summary>
		public AutreContactDeclareModel AutreContactDeclareModel {get; protected set;}
		
		/// <summary>
		/// SalarieContratTravailDSNHistoriqueModel pour accéder aux méthodes spécifiques
		/// </summary>
		public SalarieContratTravailDSNHistoriqueModel SalarieContratTravailDSNHistoriqueModel {get; protected set;}
		
		/// <summary>
		/// IdentifiantEnvoiModel pour accéder aux méthodes spécifiques
		/// </summary>
		public IdentifiantEnvoiModel IdentifiantEnvoiModel {get; protected set;}
		
		/// <summary>
		/// SalarieContratTravailDSNPenibiliteModel pour accéder aux méthodes spécifiques
		/// </summary>
		public SalarieContratTravailDSNPenibiliteModel SalarieContratTravailDSNPenibiliteModel {get; protected set;}
		
		/// <summary>
		/// ParametrageVersementModel pour accéder aux méthodes spécifiques
		/// </summary>
		public ParametrageVersementModel ParametrageVersementModel {get; protected set;}
		
		/// <summary>
		/// CaisseExterneParametrageVersementModel pour accéder aux méthodes spécifiques
		/// </summary>
		public CaisseExterneParametrageVersementModel CaisseExterneParametrageVersementModel {get; protected set;}
		
		/// <summary>
		/// ContratExterneParametrageVersementModel pour accéder aux méthodes spécifiques
		/// </summary>
		public ContratExterneParametrageVersementModel ContratExterneParametrageVersementModel {get; protected set;}
		
		/// <summary>
		/// VersementOpsDSNModel pour accéder aux méthodes spécifiques
		/// </summary>
		public VersementOpsDSNModel VersementOpsDSNModel {get; protected set;}
		
		/// <summary>
		/// AssociationVersementOpsDSNToDSNAncetreModel pour accéder aux méthodes spécifiques
		/// </summary>
		public AssociationVersementOpsDSNToDSNAncetreModel AssociationVersementOpsDSNToDSNAncetreModel {get; protected set;}
		
		/// <summary>
		/// CotisationEtablissementDSNModel pour accéder aux méthodes spécifiques
		/// </summary>
		public CotisationEtablissementDSNModel CotisationEtablissementDSNModel {get; protected set;}
		
		/// <summary>
		/// ParametrageDSNCVAEModel pour accéder aux méthodes spécifiques
		/// </summary>
		public ParametrageDSNCVAEModel ParametrageDSNCVAEModel {get; protected set;}
		
		/// <summary>
		/// RapportControleDsnModel pour accéder aux méthodes spécifiques
		/// </summary>
		public RapportControleDsnModel RapportControleDsnModel {get; protected set;}
		
		/// <summary>
		/// CotisationEtablissementModel pour accéder aux méthodes spécifiques
		/// </summary>
		public CotisationEtablissementModel CotisationEtablissementModel {get; protected set;}
		
		/// <summary>
		/// SalarieActionsDSNModel pour accéder aux méthodes spécifiques
		/// </summary>
		public SalarieActionsDSNModel SalarieActionsDSNModel {get; protected set;}
		
		/// <summary>
		/// SalarieOptionsDSNModel pour accéder aux méthodes spécifiques
		/// </summary>
		public SalarieOptionsDSNModel SalarieOptionsDSNModel {get; protected set;}
		
		/// <summary>
		/// SalarieBonsSouscriptionDSNModel pour accéder aux méthodes spécifiques
		/// </summary>
		public SalarieBonsSouscriptionDSNModel SalarieBonsSouscriptionDSNModel {get; protected set;}
		
		/// <summary>
		/// SalarieContratTravailDSNLieuTravailModel pour accéder aux méthodes spécifiques
		/// </summary>
		public SalarieContratTravailDSNLieuTravailModel SalarieContratTravailDSNLieuTravailModel {get; protected set;}
		
		/// <summary>
		/// DSNGroupeBeneficiaireModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNGroupeBeneficiaireModel DSNGroupeBeneficiaireModel {get; protected set;}
		
		/// <summary>
		/// DSNSelectionHonoraireModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNSelectionHonoraireModel DSNSelectionHonoraireModel {get; protected set;}
		
		/// <summary>
		/// AutreContactDeclareCRMModel pour accéder aux méthodes spécifiques
		/// </summary>
		public AutreContactDeclareCRMModel AutreContactDeclareCRMModel {get; protected set;}

		/// <summary>
		/// AssociationAutreContactDeclareCRMEtablissementModel pour accéder aux méthodes spécifiques
		/// </summary>
		public AssociationAutreContactDeclareCRMEtablissementModel AssociationAutreContactDeclareCRMEtablissementModel {get; protected set;}
		
		/// <summary>
		/// SalarieAmorcageDonneesVariablesDSNModel pour accéder aux méthodes spécifiques
		/// </summary>
		public SalarieAmorcageDonneesVariablesDSNModel SalarieAmorcageDonneesVariablesDSNModel {get; protected set;}
		
		/// <summary>
		/// DSNAmorcageDonneesVariablesModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNAmorcageDonneesVariablesModel DSNAmorcageDonneesVariablesModel {get; protected set;}
		
		/// <summary>
		/// DSNGroupeAmorcageDonneesModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNGroupeAmorcageDonneesModel DSNGroupeAmorcageDonneesModel {get; protected set;}
		
		/// <summary>
		/// ParametrageDSNIdentiteBancaireSpecifiqueModel pour accéder aux méthodes spécifiques
		/// </summary>
		public ParametrageDSNIdentiteBancaireSpecifiqueModel ParametrageDSNIdentiteBancaireSpecifiqueModel {get; protected set;}
		
		/// <summary>
		/// AutreBanqueDSNModel pour accéder aux méthodes spécifiques
		/// </summary>
		public AutreBanqueDSNModel AutreBanqueDSNModel {get; protected set;}
		
		/// <summary>
		/// ComplementOETHModel pour accéder aux méthodes spécifiques
		/// </summary>
		public ComplementOETHModel ComplementOETHModel {get; protected set;}
		
		/// <summary>
		/// DSNGroupeSaisieModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNGroupeSaisieModel DSNGroupeSaisieModel {get; protected set;}
		
		/// <summary>
		/// DSNRubriqueSaisieModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNRubriqueSaisieModel DSNRubriqueSaisieModel {get; protected set;}
		
		/// <summary>
		/// DSNTypeGroupeSaisieModel pour accéder aux méthodes spécifiques
		/// </summary>
		public DSNTypeGroupeSaisieModel DSNTypeGroupeSaisieModel {get; protected set;}
		
		/// <summary>
		/// Every sub-model and collection property is populated during construction. The collection
		/// properties are set in this constructor, and the sub-models through InitSubFactories.
		/// Callers can expect them to be in place once the object exists.
		/// </summary>
		protected DeclarationDSNManagerModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name, string externalName)
		: base(world, type, name, externalName) {
			// The instance is flagged as a manager before any collection property is created with
			// this instance as owner. Keep this call ahead of the property registrations so the
			// flag is already set when they are built.
			this.SetIsManager();
			// Each collection is registered with this model as owner, a collection name and an
			// index expression. The index expression names the item interface and its key kind.
			// The number of "*" placeholders gives the number of key parts: "IdxPrimaryKey(*)" is
			// a one-part primary key, and "IdxSecondaryKey(*,*)" is a two-part secondary key. The
			// fields are readonly, so these assignments are the only place they can be set.
			ColDSNAncetreProperty = new Valdera.Kernel.Meta.UbiProperty(this, "dSNAncetres", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNAncetre.IdxPrimaryKey(*)");
			ColDSNRubriqueProperty = new Valdera.Kernel.Meta.UbiProperty(this, "dSNRubriques", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNRubrique.IdxSecondaryKey(*,*)");
			// This is a seven-part secondary key. Lookups through this collection have to supply
			// all seven components in the order the index defines.
			ColDSNGroupeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "dSNGroupes", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNGroupe.IdxSecondaryKey(*,*,*,*,*,*,*)");
			// This one has a single-part secondary key, not a primary key. It follows the same
			// pattern as dSNGroupeEnvois and parametrageDSNCVAEs.
			ColCalculDSNProperty = new Valdera.Kernel.Meta.UbiProperty(this, "calculDSNs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ICalculDSN.IdxSecondaryKey(*)");
			ColDSNGroupeAncetreProperty = new Valdera.Kernel.Meta.UbiProperty(this, "dSNGroupeAncetres", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNGroupeAncetre.IdxPrimaryKey(*)");
			ColDSNGroupeEnvoiProperty = new Valdera.Kernel.Meta.UbiProperty(this, "dSNGroupeEnvois", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNGroupeEnvoi.IdxSecondaryKey(*)");
			ColDSNGroupeEtablissementProperty = new Valdera.Kernel.Meta.UbiProperty(this, "dSNGroupeEtablissements", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNGroupeEtablissement.IdxSecondaryKey(*,*)");
			ColDSNGroupeSalarieProperty = new Valdera.Kernel.Meta.UbiProperty(this, "dSNGroupeSalaries", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNGroupeSalarie.IdxSecondaryKey(*,*)");
			ColDSNGroupeDeclarationProperty = new Valdera.Kernel.Meta.UbiProperty(this, "dSNGroupeDeclarations", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNGroupeDeclaration.IdxSecondaryKey(*,*)");
			ColDSNGroupeMensuelleProperty = new Valdera.Kernel.Meta.UbiProperty(this, "dSNGroupeMensuelles", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNGroupeMensuelle.IdxSecondaryKey(*,*)");
			ColDSNGroupeArretTravailProperty = new Valdera.Kernel.Meta.UbiProperty(this, "dSNGroupeArretTravails", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNGroupeArretTravail.IdxSecondaryKey(*,*)");
			ColDSNGroupeFinContratProperty = new Valdera.Kernel.Meta.UbiProperty(this, "dSNGroupeFinContrats", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNGroupeFinContrat.IdxSecondaryKey(*,*)");
			ColDSNGroupeChomageSansRuptureProperty = new Valdera.Kernel.Meta.UbiProperty(this, "dSNGroupeChomageSansRuptures", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNGroupeChomageSansRupture.IdxSecondaryKey(*,*)");
			ColSalarieEvenementDSNProperty = new Valdera.Kernel.Meta.UbiProperty(this, "salarieEvenementDSNs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ISalarieEvenementDSN.IdxSecondaryKey(*,*)");
			ColSalarieArretTravailDSNProperty = new Valdera.Kernel.Meta.UbiProperty(this, "salarieArretTravailDSNs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ISalarieArretTravailDSN.IdxSecondaryKey(*,*)");
			ColSalarieContratTravailDSNProperty = new Valdera.Kernel.Meta.UbiProperty(this, "salarieContratTravailDSNs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ISalarieContratTravailDSN.IdxSecondaryKey(*,*)");
			ColDSNGroupeSalarieContratTravailProperty = new Valdera.Kernel.Meta.UbiProperty(this, "dSNGroupeSalarieContratTravails", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNGroupeSalarieContratTravail.IdxSecondaryKey(*,*)");
			ColSalarieFinContratDSNProperty = new Valdera.Kernel.Meta.UbiProperty(this, "salarieFinContratDSNs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ISalarieFinContratDSN.IdxSecondaryKey(*,*)");
			// This is an eight-part secondary key, one of the widest indexes registered here.
			ColDSNMensuelleProperty = new Valdera.Kernel.Meta.UbiProperty(this, "dSNMensuelles", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNMensuelle.IdxSecondaryKey(*,*,*,*,*,*,*,*)");
			// Work stoppage, contract end and unemployment-without-termination declarations each
			// use a five-part secondary key. Keep the three consistent if one of them changes
			// shape.
			ColDSNArretTravailProperty = new Valdera.Kernel.Meta.UbiProperty(this, "dSNArretTravails", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNArretTravail.IdxSecondaryKey(*,*,*,*,*)");
			ColDSNFinContratProperty = new Valdera.Kernel.Meta.UbiProperty(this, "dSNFinContrats", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNFinContrat.IdxSecondaryKey(*,*,*,*,*)");
			ColDSNChomageSansRuptureProperty = new Valdera.Kernel.Meta.UbiProperty(this, "dSNChomageSansRuptures", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNChomageSansRupture.IdxSecondaryKey(*,*,*,*,*)");
			ColSalarieChomageSansRuptureDSNProperty = new Valdera.Kernel.Meta.UbiProperty(this, "salarieChomageSansRuptureDSNs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ISalarieChomageSansRuptureDSN.IdxSecondaryKey(*,*)");
			ColDSNGroupeSalarieAbsenceProperty = new Valdera.Kernel.Meta.UbiProperty(this, "dSNGroupeSalarieAbsences", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNGroupeSalarieAbsence.IdxSecondaryKey(*,*)");
			ColParametrageDSNEmetteurProperty = new Valdera.Kernel.Meta.UbiProperty(this, "parametrageDSNEmetteurs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IParametrageDSNEmetteur.IdxPrimaryKey(*)");
			ColParametrageDSNIdentiteBancaireProperty = new Valdera.Kernel.Meta.UbiProperty(this, "parametrageDSNIdentiteBancaires", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IParametrageDSNIdentiteBancaire.IdxPrimaryKey(*)");
			ColAutreBanqueIndemniteMaladieProperty = new Valdera.Kernel.Meta.UbiProperty(this, "autreBanqueIndemniteMaladies", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAutreBanqueIndemniteMaladie.IdxPrimaryKey(*)");
			ColParametrageDSNContactDeclareProperty = new Valdera.Kernel.Meta.UbiProperty(this, "parametrageDSNContactDeclares", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IParametrageDSNContactDeclare.IdxPrimaryKey(*)");
			ColAutreContactDeclareProperty = new Valdera.Kernel.Meta.UbiProperty(this, "autreContactDeclares", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAutreContactDeclare.IdxPrimaryKey(*)");
			// Contract history uses a three-part secondary key. The arduousness and bank-specific
			// collections use the same width.
			ColSalarieContratTravailDSNHistoriqueProperty = new Valdera.Kernel.Meta.UbiProperty(this, "salarieContratTravailDSNHistoriques", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ISalarieContratTravailDSNHistorique.IdxSecondaryKey(*,*,*)");
			ColIdentifiantEnvoiProperty = new Valdera.Kernel.Meta.UbiProperty(this, "identifiantEnvois", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IIdentifiantEnvoi.IdxPrimaryKey(*)");
			ColSalarieContratTravailDSNPenibiliteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "salarieContratTravailDSNPenibilites", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ISalarieContratTravailDSNPenibilite.IdxSecondaryKey(*,*,*)");
			ColParametrageVersementProperty = new Valdera.Kernel.Meta.UbiProperty(this, "parametrageVersements", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IParametrageVersement.IdxPrimaryKey(*)");
			ColCaisseExterneParametrageVersementProperty = new Valdera.Kernel.Meta.UbiProperty(this, "caisseExterneParametrageVersements", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ICaisseExterneParametrageVersement.IdxSecondaryKey(*,*)");
			ColContratExterneParametrageVersementProperty = new Valdera.Kernel.Meta.UbiProperty(this, "contratExterneParametrageVersements", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IContratExterneParametrageVersement.IdxSecondaryKey(*,*)");
			// This is an eleven-part secondary key, the widest in this model. A caller that builds
			// a key for this index must provide all eleven components.
			ColVersementOpsDSNProperty = new Valdera.Kernel.Meta.UbiProperty(this, "versementOpsDSNs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IVersementOpsDSN.IdxSecondaryKey(*,*,*,*,*,*,*,*,*,*,*)");
			// This is a four-part secondary key, which is also used by complementOETHs.
			ColCotisationEtablissementDSNProperty = new Valdera.Kernel.Meta.UbiProperty(this, "cotisationEtablissementDSNs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ICotisationEtablissementDSN.IdxSecondaryKey(*,*,*,*)");
			ColParametrageDSNCVAEProperty = new Valdera.Kernel.Meta.UbiProperty(this, "parametrageDSNCVAEs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IParametrageDSNCVAE.IdxSecondaryKey(*)");
			ColRapportControleDsnProperty = new Valdera.Kernel.Meta.UbiProperty(this, "rapportControleDsns", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IRapportControleDsn.IdxPrimaryKey(*)");
			ColCotisationEtablissementProperty = new Valdera.Kernel.Meta.UbiProperty(this, "cotisationEtablissements", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ICotisationEtablissement.IdxPrimaryKey(*)");
			ColSalarieActionsDSNProperty = new Valdera.Kernel.Meta.UbiProperty(this, "salarieActionsDSNs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ISalarieActionsDSN.IdxPrimaryKey(*)");
			ColSalarieOptionsDSNProperty = new Valdera.Kernel.Meta.UbiProperty(this, "salarieOptionsDSNs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ISalarieOptionsDSN.IdxPrimaryKey(*)");
			ColSalarieBonsSouscriptionDSNProperty = new Valdera.Kernel.Meta.UbiProperty(this, "salarieBonsSouscriptionDSNs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ISalarieBonsSouscriptionDSN.IdxPrimaryKey(*)");
			// This is a single-part secondary key, even though the other contract sub-collections
			// use two or three parts.
			ColSalarieContratTravailDSNLieuTravailProperty = new Valdera.Kernel.Meta.UbiProperty(this, "salarieContratTravailDSNLieuTravails", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ISalarieContratTravailDSNLieuTravail.IdxSecondaryKey(*)");
			ColDSNGroupeBeneficiaireProperty = new Valdera.Kernel.Meta.UbiProperty(this, "dSNGroupeBeneficiaires", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNGroupeBeneficiaire.IdxSecondaryKey(*,*,*)");
			ColDSNSelectionHonoraireProperty = new Valdera.Kernel.Meta.UbiProperty(this, "dSNSelectionHonoraires", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNSelectionHonoraire.IdxSecondaryKey(*,*)");
			// This is registered with a single-part secondary key, while autreContactDeclares uses
			// a primary key.
			ColAutreContactDeclareCRMProperty = new Valdera.Kernel.Meta.UbiProperty(this, "autreContactDeclareCRMs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAutreContactDeclareCRM.IdxSecondaryKey(*)");
			ColSalarieAmorcageDonneesVariablesDSNProperty = new Valdera.Kernel.Meta.UbiProperty(this, "salarieAmorcageDonneesVariablesDSNs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "ISalarieAmorcageDonneesVariablesDSN.IdxSecondaryKey(*,*)");
			// The collection name ends in "ss" because the item name already ends in "s". Any
			// lookup by this name has to use the exact string as registered.
			ColDSNAmorcageDonneesVariablesProperty = new Valdera.Kernel.Meta.UbiProperty(this, "dSNAmorcageDonneesVariabless", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNAmorcageDonneesVariables.IdxSecondaryKey(*,*,*,*,*)");
			// The doubled trailing "s" is part of the registered name and must be matched exactly,
			// as with dSNAmorcageDonneesVariabless.
			ColDSNGroupeAmorcageDonneesProperty = new Valdera.Kernel.Meta.UbiProperty(this, "dSNGroupeAmorcageDonneess", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNGroupeAmorcageDonnees.IdxSecondaryKey(*,*)");
			ColParametrageDSNIdentiteBancaireSpecifiqueProperty = new Valdera.Kernel.Meta.UbiProperty(this, "parametrageDSNIdentiteBancaireSpecifiques", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IParametrageDSNIdentiteBancaireSpecifique.IdxSecondaryKey(*,*,*)");
			ColAutreBanqueDSNProperty = new Valdera.Kernel.Meta.UbiProperty(this, "autreBanqueDSNs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAutreBanqueDSN.IdxPrimaryKey(*)");
			ColComplementOETHProperty = new Valdera.Kernel.Meta.UbiProperty(this, "complementOETHs", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IComplementOETH.IdxSecondaryKey(*,*,*,*)");
			
			// This must stay the last statement. Sub-factories created by the override can then
			// read every collection property above, which would still be null if this call came
			// earlier. Some sub-models, such as the association models, DSNSignalementAncetreModel
			// and the Saisie models, have no collection property registered in this constructor.
			this.InitSubFactories();
		}
	}
}
