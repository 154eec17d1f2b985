/*
 * Defines the abstract base object for a DSN declaration. Its persisted fields are exposed as
 * typed properties that read and write through the property descriptors of the model returned by
 * GetFactory. Association collections and the GetFrom lookups use secondary indexes keyed on this
 * instance's id, so results always belong to this declaration. On creation it fills version and
 * numbering defaults, and it stamps the modification time when validated as the first object in an
 * update transaction. It builds two display labels from the nature and the concrete subtype.
 * Status, send identifiers and control results are written here, the last two inside their own
 * transaction scopes.
 */
using System;
using System.Text;

using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Meta;
using Valdera.Security.Model;

using AlteTra.Model.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;

namespace AlteTra.Velnefen.DeclarationDSN
{
	#region FilterUserCode
	/// <summary>
	/// Each concrete DSN declaration derives from this class, which adds DSN fields, associations
	/// and labels on top of the payroll base object; the nested Factory refuses to instantiate it
	/// directly.
	/// </summary>
	[Serializable]
	public  abstract class DSNAncetreObject : AlteTra.Velnefen.Main.PaieObject, AlteTra.Model.DeclarationDSN.IDSNAncetre
	{
		#region Main and base class interface implementation
		/// <summary>
		/// Passes the model and main manager to the base before running the user-code hook, so the
		/// hook already sees an initialised object.
		/// </summary>
		protected  DSNAncetreObject(AlteTra.Model.DeclarationDSN.DSNAncetreModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager) {
				ConstructorUserCode();
			}

		#region properties
		/// <summary>
		/// Stored as a generic enum value and cast back on read; both label builders branch on it
		/// first.
		/// </summary>
		public  AlteTra.Model.DeclarationDSN.NatureDSN Nature {
			get {
				return (AlteTra.Model.DeclarationDSN.NatureDSN)this.EnumPropertyValue(Model.NatureProperty);
			}
			set {
				SetEnumPropertyValue(Model.NatureProperty, value);
			}
		}

		/// <summary>
		/// Formatted as month and year in both labels, so only its month and year show there.
		/// </summary>
		public  UbiDate Date {
			get {
				return DatePropertyValue(Model.DateProperty);
			}
			set {
				SetDatePropertyValue(Model.DateProperty, value);
			}
		}

		public  AlteTra.Model.DeclarationDSN.TypeDeclarationDSN TypeDeclaration {
			get {
				return (AlteTra.Model.DeclarationDSN.TypeDeclarationDSN)this.EnumPropertyValue(Model.TypeDeclarationProperty);
			}
			set {
				SetEnumPropertyValue(Model.TypeDeclarationProperty, value);
			}
		}

		/// <summary>
		/// FillDefaultValues sets this to 1 for every new declaration.
		/// </summary>
		public  long NumeroOrdre {
			get {
				return LongPropertyValue(Model.NumeroOrdreProperty);
			}
			set {
				SetLongPropertyValue(Model.NumeroOrdreProperty, value);
			}
		}

		/// <summary>
		/// Set once, in FillDefaultValues, from the local clock at creation time.
		/// </summary>
		public  UbiTime HeureCreation {
			get {
				return TimePropertyValue(Model.HeureCreationProperty);
			}
			set {
				SetTimePropertyValue(Model.HeureCreationProperty, value);
			}
		}

		/// <summary>
		/// Refreshed by ValidateRules only when this object is the first one touched in an update
		/// transaction.
		/// </summary>
		public  UbiTime HeureModification {
			get {
				return TimePropertyValue(Model.HeureModificationProperty);
			}
			set {
				SetTimePropertyValue(Model.HeureModificationProperty, value);
			}
		}

		/// <summary>
		/// Written by FlagueStatutImplementation together with HeureEnvoi from a single clock
		/// reading, and only when a send is flagged.
		/// </summary>
		public  UbiDate DateEnvoi {
			get {
				return DatePropertyValue(Model.DateEnvoiProperty);
			}
			set {
				SetDatePropertyValue(Model.DateEnvoiProperty, value);
			}
		}

		public  UbiTime HeureEnvoi {
			get {
				return TimePropertyValue(Model.HeureEnvoiProperty);
			}
			set {
				SetTimePropertyValue(Model.HeureEnvoiProperty, value);
			}
		}

		/// <summary>
		/// Boolean flag persisted with the declaration; this class reads and writes it only through
		/// this accessor.
		/// </summary>
		public  bool Initialisee {
			get {
				return BooleanPropertyValue(Model.InitialiseeProperty);
			}
			set {
				SetBooleanPropertyValue(Model.InitialiseeProperty, value);
			}
		}

		/// <summary>
		/// Overwritten by FlagueStatutImplementation each time it is called, whether or not a send
		/// is flagged.
		/// </summary>
		public  AlteTra.Model.DeclarationDSN.StatutDSN Statut {
			get {
				return (AlteTra.Model.DeclarationDSN.StatutDSN)this.EnumPropertyValue(Model.StatutProperty);
			}
			set {
				SetEnumPropertyValue(Model.StatutProperty, value);
			}
		}

		/// <summary>
		/// Defaulted from the cahier version of the payroll main manager, mapped to the DSN version
		/// enum.
		/// </summary>
		public  AlteTra.Model.DeclarationDSN.VersionDSN Version {
			get {
				return (AlteTra.Model.DeclarationDSN.VersionDSN)this.EnumPropertyValue(Model.VersionProperty);
			}
			set {
				SetEnumPropertyValue(Model.VersionProperty, value);
			}
		}

		/// <summary>
		/// Defaulted to the generation version currently held by DSNRubriquesCachedManager.
		/// </summary>
		public  int VersionInterne {
			get {
				return IntPropertyValue(Model.VersionInterneProperty);
			}
			set {
				SetIntPropertyValue(Model.VersionInterneProperty, value);
			}
		}

		/// <summary>
		/// Nullable; passing null to the setter stores an empty link to a previous declaration.
		/// </summary>
		public  Guid? IdDSNPrecedente {
			get {
				return NullableGuidPropertyValue(Model.IdDSNPrecedenteProperty);
			}
			set {
				SetGuidPropertyValue(Model.IdDSNPrecedenteProperty, value);
			}
		}
		#endregion

		#region methods
		/// <summary>
		/// Virtual so subtypes can replace the label; the base result comes from
		/// LibelleImplementation and can be null for natures it does not handle.
		/// </summary>
		public virtual string Libelle {
			get {
				return LibelleImplementation;
			}
		}

		#endregion
		#endregion

		#region RulesList
		#endregion

		#region rule methods
		#endregion

		#region Domain Group
		#endregion

		#region Columns Group
		public  bool UI_Nouvelle {
			get {
				return BooleanPropertyValue(Model.UI_NouvelleProperty);
			}
			set {
				SetBooleanPropertyValue(Model.UI_NouvelleProperty, value);
			}
		}

		public  bool UI_Terminee {
			get {
				return BooleanPropertyValue(Model.UI_TermineeProperty);
			}
			set {
				SetBooleanPropertyValue(Model.UI_TermineeProperty, value);
			}
		}

		public  AlteTra.Model.DeclarationDSN.RegimeDeclarationDSN Regime {
			get {
				return (AlteTra.Model.DeclarationDSN.RegimeDeclarationDSN)this.EnumPropertyValue(Model.RegimeProperty);
			}
			set {
				SetEnumPropertyValue(Model.RegimeProperty, value);
			}
		}

		/// <summary>
		/// Second display label built by LibelleForEspImplementation. It differs from Libelle: it
		/// returns an empty string rather than null when nothing applies.
		/// </summary>
		public  string LibelleForEsp {
			get {
				return LibelleForEspImplementation;
			}
		}

		/// <summary>
		/// Overwritten together with NbAnomalie and NbAnomalieNonBloquante on every
		/// AjouteAlerteAvertissement call.
		/// </summary>
		public  UbiTimestamp DateDernierControl {
			get {
				return TimestampPropertyValue(Model.DateDernierControlProperty);
			}
			set {
				SetTimestampPropertyValue(Model.DateDernierControlProperty, value);
			}
		}

		/// <summary>
		/// Holds the NbAlerte count passed to AjouteAlerteAvertissement; it has no link to the
		/// anomaly records themselves.
		/// </summary>
		public  int NbAnomalie {
			get {
				return IntPropertyValue(Model.NbAnomalieProperty);
			}
			set {
				SetIntPropertyValue(Model.NbAnomalieProperty, value);
			}
		}

		/// <summary>
		/// Written only when AjouteAlerteAvertissement is called with Origine false; an alert call
		/// leaves the previous warning date in place.
		/// </summary>
		public  UbiTimestamp DateDernierControlAvertissementDS {
			get {
				return TimestampPropertyValue(Model.DateDernierControlAvertissementDSProperty);
			}
			set {
				SetTimestampPropertyValue(Model.DateDernierControlAvertissementDSProperty, value);
			}
		}

		/// <summary>
		/// Nullable, and like its date it changes only on warning calls, so it can stay null after
		/// alerts alone.
		/// </summary>
		public  int? NbAvertissementDS {
			get {
				return NullableIntPropertyValue(Model.NbAvertissementDSProperty);
			}
			set {
				SetIntPropertyValue(Model.NbAvertissementDSProperty, value);
			}
		}

		/// <summary>
		/// Records the Origine flag of the last AjouteAlerteAvertissement call: true for an alert,
		/// false for a warning.
		/// </summary>
		public  bool ControlDsnVal {
			get {
				return BooleanPropertyValue(Model.ControlDsnValProperty);
			}
			set {
				SetBooleanPropertyValue(Model.ControlDsnValProperty, value);
			}
		}

		public  int VersionGeneration {
			get {
				return IntPropertyValue(Model.VersionGenerationProperty);
			}
			set {
				SetIntPropertyValue(Model.VersionGenerationProperty, value);
			}
		}

		public  long? NumeroOrdreAffichage {
			get {
				return NullableLongPropertyValue(Model.NumeroOrdreAffichageProperty);
			}
			set {
				SetLongPropertyValue(Model.NumeroOrdreAffichageProperty, value);
			}
		}

		public  int NbAnomalieNonBloquante {
			get {
				return IntPropertyValue(Model.NbAnomalieNonBloquanteProperty);
			}
			set {
				SetIntPropertyValue(Model.NbAnomalieNonBloquanteProperty, value);
			}
		}

		public  UbiDate DateDerniereGeneration {
			get {
				return DatePropertyValue(Model.DateDerniereGenerationProperty);
			}
			set {
				SetDatePropertyValue(Model.DateDerniereGenerationProperty, value);
			}
		}
		#endregion

		#region Association
		/// <summary>
		/// Non reprise car à réimplémeter dans chaque DSNObject spécifique
		/// car l'association en fonction des objets DSN se fera sur un objet spécifique
		/// </summary>
		public  AlteTra.Model.DeclarationDSN.IDSNGroupeEnvoi DSNGroupeEnvoi {
			get {
				return (AlteTra.Model.DeclarationDSN.IDSNGroupeEnvoi)this.GetPropertyValue(Model.DSNGroupeEnvoiProperty);
			}
			set {
				SetPropertyValue(Model.DSNGroupeEnvoiProperty, value);
			}
		}

		/// <summary>
		/// Non reprise car à réimplémeter dans chaque DSNObject spécifique
		/// car l'association en fonction des objets DSN se fera sur un objet spécifique
		/// </summary>
		public  UbiList<AlteTra.Model.DeclarationDSN.IDSNGroupeSalarie> DSNGroupesSalaries {
			get {
				return (UbiList<AlteTra.Model.DeclarationDSN.IDSNGroupeSalarie>)this.CollectionPropertyValue(Model.DSNGroupesSalariesProperty);
			}
		}
		/// <summary>
		/// Resolves through the group model's secondary key, with this declaration's id as the
		/// first key part and the employee id as the second.
		/// </summary>
		public virtual  AlteTra.Model.DeclarationDSN.IDSNGroupeSalarie GetFromDSNGroupesSalaries(Guid idSalarieDADSU) {
			UbiIndex index = World.DeclarationDSNModel.DSNGroupeSalarieModel.SecondaryKey;
			return (AlteTra.Model.DeclarationDSN.IDSNGroupeSalarie)index.GetFirstThat(this.MainManagerObject, this.InstanceId, idSalarieDADSU);
		}

		/// <summary>
		/// Non reprise car à réimplémeter dans chaque DSNObject spécifique
		/// car l'association en fonction des objets DSN se fera sur un objet spécifique
		/// </summary>
		public  UbiList<AlteTra.Model.DeclarationDSN.IDSNGroupeEtablissement> DSNGroupesEtablissements {
			get {
				return (UbiList<AlteTra.Model.DeclarationDSN.IDSNGroupeEtablissement>)this.CollectionPropertyValue(Model.DSNGroupesEtablissementsProperty);
			}
		}
		/// <summary>
		/// Same lookup pattern as the employee groups: this instance's id first, then the
		/// establishment id.
		/// </summary>
		public virtual  AlteTra.Model.DeclarationDSN.IDSNGroupeEtablissement GetFromDSNGroupesEtablissements(Guid idEtablissementDADSU) {
			UbiIndex index = World.DeclarationDSNModel.DSNGroupeEtablissementModel.SecondaryKey;
			return (AlteTra.Model.DeclarationDSN.IDSNGroupeEtablissement)index.GetFirstThat(this.MainManagerObject, this.InstanceId, idEtablissementDADSU);
		}

		/// <summary>
		/// Non reprise car à réimplémeter dans chaque DSNObject spécifique
		/// car l'association en fonction des objets DSN se fera sur un objet spécifique
		/// </summary>
		public  UbiList<AlteTra.Model.DeclarationDSN.IDSNGroupeDeclaration> DSNGroupesDeclarations {
			get {
				return (UbiList<AlteTra.Model.DeclarationDSN.IDSNGroupeDeclaration>)this.CollectionPropertyValue(Model.DSNGroupesDeclarationsProperty);
			}
		}
		/// <summary>
		/// The argument is the second part of the secondary key, placed after this declaration's
		/// own id, not the group's primary key.
		/// </summary>
		public virtual  AlteTra.Model.DeclarationDSN.IDSNGroupeDeclaration GetFromDSNGroupesDeclarations(Guid instanceId) {
			UbiIndex index = World.DeclarationDSNModel.DSNGroupeDeclarationModel.SecondaryKey;
			return (AlteTra.Model.DeclarationDSN.IDSNGroupeDeclaration)index.GetFirstThat(this.MainManagerObject, this.InstanceId, instanceId);
		}

		/// <summary>
		/// Presente sur DSNMENSSueAppro, DSNMensuelleObject, DSNTrimestrielleObject
		/// Non reprise car à réimplémeter dans chaque DSNObject spécifique
		/// car l'association en fonction des objets DSN se fera sur un objet spécifique
		/// </summary>
		public  UbiList<AlteTra.Model.DeclarationDSN.IVersementOpsDSN> VersementOpsDSNDeclares {
			get {
				return (UbiList<AlteTra.Model.DeclarationDSN.IVersementOpsDSN>)this.CollectionPropertyValue(Model.VersementOpsDSNDeclaresProperty);
			}
		}
		/// <summary>
		/// The ten arguments follow this declaration's id in the secondary key; they must be passed
		/// in this order, with nullable parts matching exactly, for the index to find the entry.
		/// </summary>
		public virtual  AlteTra.Model.DeclarationDSN.IVersementOpsDSN GetFromVersementOpsDSNDeclares(TypeOrganismeEnum typeOrganisme, string idOps, UbiDate debutPeriodeRattachement, UbiDate finPeriodeRattachement, Guid? idDSNGroupeAncetreOrigine, string entiteAffectation, Guid? idCotisationEtablissementDSN, Guid? idSalarie, string codeCotisation, Guid? idEtablissementDeclarant) {
			UbiIndex index = World.DeclarationDSNModel.VersementOpsDSNModel.SecondaryKey;
			return (AlteTra.Model.DeclarationDSN.IVersementOpsDSN)index.GetFirstThat(this.MainManagerObject, this.InstanceId, typeOrganisme, idOps, debutPeriodeRattachement, finPeriodeRattachement, idDSNGroupeAncetreOrigine, entiteAffectation, idCotisationEtablissementDSN, idSalarie, codeCotisation, idEtablissementDeclarant);
		}

		/// <summary>
		/// ATTENTION La sens de l'association est inversé
		/// Il s'agit du rapport concernant l'objet associé
		/// L'objet associé possède IdDSNAncetre
		/// </summary>
		public  AlteTra.Model.DeclarationDSN.IRapportControleDsn RapportControleDsn {
			get {
				return (AlteTra.Model.DeclarationDSN.IRapportControleDsn)this.GetPropertyValue(Model.RapportControleDsnProperty);
			}
			set {
				SetPropertyValue(Model.RapportControleDsnProperty, value);
			}
		}

		/// <summary>
		/// Non reprise car à réimplémeter dans chaque DSNObject spécifique
		/// car l'association en fonction des objets DSN se fera sur un objet spécifique
		/// </summary>
		public  UbiList<AlteTra.Model.DeclarationDSN.IDSNGroupeBeneficiaire> DSNGroupeBeneficiaires {
			get {
				return (UbiList<AlteTra.Model.DeclarationDSN.IDSNGroupeBeneficiaire>)this.CollectionPropertyValue(Model.DSNGroupeBeneficiairesProperty);
			}
		}
		public virtual  AlteTra.Model.DeclarationDSN.IDSNGroupeBeneficiaire GetFromDSNGroupeBeneficiaires(Guid idBeneficiaireDADSU, int? millesime) {
			UbiIndex index = World.DeclarationDSNModel.DSNGroupeBeneficiaireModel.SecondaryKey;
			return (AlteTra.Model.DeclarationDSN.IDSNGroupeBeneficiaire)index.GetFirstThat(this.MainManagerObject, this.InstanceId, idBeneficiaireDADSU, millesime);
		}

		/// <summary>
		/// Non reprise car à réimplémeter dans chaque DSNObject spécifique
		/// car l'association en fonction des objets DSN se fera sur un objet spécifique
		/// </summary>
		public  UbiList<AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi> IdentifiantsEnvois {
			get {
				return (UbiList<AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi>)this.CollectionPropertyValue(Model.IdentifiantsEnvoisProperty);
			}
		}
		public virtual  AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi GetFromIdentifiantsEnvois(Guid instanceIdDSN) {
			// Unlike the other lookups, this key does not include this.InstanceId; the argument
			// alone chooses the declaration whose identifiers are searched.
			UbiIndex index = World.DeclarationDSNModel.IdentifiantEnvoiModel.IdxInstanceIdDSNAncetreIndex;
			return (AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi)index.GetFirstThat(this.MainManagerObject, instanceIdDSN);
		}

		/// <summary>
		/// Presente sur DSNMENObject, DSNAMendeObject
		/// </summary>
		public  UbiList<AlteTra.Model.DeclarationDSN.IVersementOpsDSN> VersementOpsDSNPayes {
			get {
				// Reaches the payments indirectly through the AssociationsDSNAncetre link objects,
				// not through a direct collection on this object.
				return (UbiList<AlteTra.Model.DeclarationDSN.IVersementOpsDSN>)this.GetIndirectCollection(Model.AssociationsDSNAncetreProperty, true, null, null, null);
			}
		}
		/// <summary>
		/// Creates the link object and sets both ids. It neither opens nor commits a transaction,
		/// so the returned association is saved only if the caller commits.
		/// </summary>
		public virtual  AlteTra.Model.DeclarationDSN.IAssociationVersementOpsDSNToDSNAncetre AddVersementOpsDSNPayes(AlteTra.Model.DeclarationDSN.IVersementOpsDSN versementOpsDSN) {
			AlteTra.Model.DeclarationDSN.IAssociationVersementOpsDSNToDSNAncetre asso = MainManager.DeclarationDSNManager.CreateAssociationVersementOpsDSNToDSNAncetre();
			asso.IdDSNAncetre = this.InstanceId;
			asso.IdVersementOpsDSN = versementOpsDSN.InstanceId;
			return asso;
		}

		/// <summary>
		/// Presente sur DSNMENObject, DSNAMendeObject
		/// </summary>
		public  UbiList<AlteTra.Model.DeclarationDSN.IAssociationVersementOpsDSNToDSNAncetre> AssociationsDSNAncetre {
			get {
				return (UbiList<AlteTra.Model.DeclarationDSN.IAssociationVersementOpsDSNToDSNAncetre>)this.CollectionPropertyValue(Model.AssociationsDSNAncetreProperty);
			}
		}
		public virtual  AlteTra.Model.DeclarationDSN.IAssociationVersementOpsDSNToDSNAncetre GetFromAssociationsDSNAncetre(Guid idVersementOpsDSN) {
			// Searches the by-declaration index of the link model with this id and the payment id,
			// so it finds a link only for this declaration.
			UbiIndex index = World.DeclarationDSNModel.AssociationVersementOpsDSNToDSNAncetreModel.ByDSNAncetreIndex;
			return (AlteTra.Model.DeclarationDSN.IAssociationVersementOpsDSNToDSNAncetre)index.GetFirstThat(this.MainManagerObject, this.InstanceId, idVersementOpsDSN);
		}
		#endregion

		#region Methodes publiques
		/// <summary>
		/// Flague la DSN au statut passé en paramètre, agit sur l'envoi de la DSN au besoin
		/// </summary>
		/// <param name="nouveauStatut"></param>
		/// <param name="avecEnvoiFlux"></param>
		public void FlagueStatut(AlteTra.Model.DeclarationDSN.StatutDSN nouveauStatut, bool avecEnvoiFlux){
			// Delegates to FlagueStatutImplementation; passing avecEnvoiFlux true also stamps the
			// send date and time.
			FlagueStatutImplementation(nouveauStatut, avecEnvoiFlux);
		}

		/// <summary>
		/// Envoie la DSN au destinataire
		/// </summary>
		/// <param name="flux">Le flux EDIFACT dont il faut envoyer la DSN</param>
		/// <param name="errorContainer">Le bloc d'erreur lors d'une AR</param>
		/// <param name="reel">Si l'envoi est réel ou test</param>
		public void EnvoiEDI(string flux, ref UbiErrorContainer errorContainer, bool reel){
			EnvoiEDIImplementation(flux, ref errorContainer, reel);
		}

		/// <summary>
		/// Ajoute une instance de la classe IdentifiantEnvoi
		/// </summary>
		/// <param name="idEnvoi">L'identifiant pour le destinataire</param>
		public void AjouteIdEnvoi(string idEnvoi){
			// The identifier is created and committed in its own transaction; a commit failure is
			// logged and not thrown back to the caller.
			AjouteIdEnvoiImplementation(idEnvoi);
		}

		/// <summary>
		/// Ajoute une occurence des champs Alerte ou Avertissement en fonction du paramètre d'entrée passé
		/// </summary>
		/// <param name="Origine">true si alerte false si avertissement</param>
		/// <param name="DateAlerte">la date de l'alerte DSN</param>
		/// <param name="DateAvertissement">la date de l'avertissement DSN</param>
		/// <param name="NbAlerte">le nombre d'alerte prises en compte</param>
		/// <param name="NbAvertissement">le nombre d'avertissement</param>
		/// <param name="ErreurNonBloquante">le nombre d'erreur normalement non bloquante</param>
		public void AjouteAlerteAvertissement(bool Origine, UbiTimestamp DateAlerte, UbiTimestamp DateAvertissement, int NbAlerte, int NbAvertissement, int ErreurNonBloquante){
			// Origine true records an alert and leaves the warning fields alone; false also
			// overwrites the warning date and count.
			AjouteAlerteAvertissementImplementation(Origine, DateAlerte, DateAvertissement, NbAlerte, NbAvertissement, ErreurNonBloquante);
		}
		#endregion
		/// <summary>
		/// Accesseurs sur le model
		/// </summary>
		/// <value>Le type de l'objet cible</value>
		private AlteTra.Model.DeclarationDSN.DSNAncetreModel Model {
			// Every property accessor reaches its descriptor through this cast of the factory, so
			// the factory must be a DSNAncetreModel.
			get {
				return (AlteTra.Model.DeclarationDSN.DSNAncetreModel) GetFactory();
			}
		}

		/// <summary>
		/// Accesseurs sur le contexte du Model
		/// </summary>
		/// <value>Le context du type de l'objet cible</value>
		private Factory.FactoryContext FactoryContext {
			// Casts the factory's context to the nested FactoryContext type declared below.
			get {
				return (Factory.FactoryContext)GetFactory().Context;
			}
		}
		#region FilterUserCode
		private void ConstructorUserCode(){
		}//ConstructorUserCode
		#endregion
		/// <summary>
		/// Définit ici les valeurs par défaut pour un nouvel objet.
		/// </summary>
		public override void FillDefaultValues() {
			// The base defaults run first so that the values set here override any the payroll
			// base assigns.
			base.FillDefaultValues();
			// The DSN version comes from the cahier version configured on this main manager, so a
			// new declaration follows the current payroll setup.
			AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier versionCahier = AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNPaieHelper.GetVersionCahierFromPaieMainManager(this.MainManager);
			Version = AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNPaieHelper.GetVersionDSNFromVersionCahier( versionCahier );
			VersionInterne = DSNRubriquesCachedManager.VersionGenerationDSN_EnCours;
			TypeDeclaration = AlteTra.Model.DeclarationDSN.TypeDeclarationDSN.Normale;
			NumeroOrdre = 1;
			// Only the time of day is kept; the clock reading is converted through the nullable
			// DateTime helper.
			HeureCreation = UbiTime.FromNullableDateTime(System.DateTime.Now);
		}

		/// <summary>
		/// Contrôle ici les valeurs de l'objet.
		/// </summary>
		/// <param name="errors">Le conteneur d'erreurs.</param>
		public override void ValidateRules(UbiErrorContainer errors) {
			base.ValidateRules(errors);
			// Both conditions must hold. Inserts keep only their creation time, and objects
			// validated at a deeper layer of the same update do not restamp it.
			if (Layer == UbiBaseObject.LayerEnum.First && VelnefenContext.TransactionState == UbiBaseObject.StateEnum.Update) {
				// Au premier objet touche dans la transaction en cours, mettre a jour 
				HeureModification = UbiTime.FromNullableDateTime(System.DateTime.Now);
			}
		}
		private string LibelleImplementation {
			get {
				// Monthly and quarterly declarations get a label made of the nature's label, " de
				// ", and the month name and year of Date; other natures fall through to fixed
				// texts.
				if (Nature == AlteTra.Model.DeclarationDSN.NatureDSN.Mensuelle || Nature == AlteTra.Model.DeclarationDSN.NatureDSN.Trimestrielle) {
					StringBuilder libelle = new StringBuilder(this.Nature.GetLabelFromEnum());
					libelle.AppendFormat(" de {0}", this.Date.Format("MMMM yyyy"));
					// Only monthly-declaration objects add PASRAU, due date and establishment
					// details; a quarterly object stops at nature plus month.
					DSNMensuelleObject mensuelle = this as DSNMensuelleObject;
					if (mensuelle!=null) {
						// Evolution PASrau pro
						if (mensuelle.EstPASRAU) {
							// Replaces the builder, so the nature label is dropped and the text
							// restarts with PASRAU before the same month and year.
							libelle=new StringBuilder("PASRAU");
							libelle.AppendFormat(" de {0}", this.Date.Format("MMMM yyyy"));
						}
						// The due date is appended after the period in short date form, for PASRAU
						// and normal monthly labels alike.
						if (mensuelle.DateEcheance != null){
							libelle.AppendFormat(" - échéance le {0}", PaieOutils.DateCourte(mensuelle.DateEcheance));
						}
						// Nic and company name are appended only when the establishment is found;
						// a missing one leaves the label without that suffix.
						IEtablissement etab = MainManager.DossierManager.GetEtablissementByPK(mensuelle.IdEtablissement);
						if (etab != null)
						{
							libelle.AppendFormat(" : {0} - {1}", etab.Nic, etab.RaisonSociale);
						}
					}
					return libelle.ToString();
				}else if (Nature == AlteTra.Model.DeclarationDSN.NatureDSN.FinContratTravail){
					// Each signalement nature maps to a fixed text; string.Format has no arguments
					// here, so it returns the literal unchanged.
					return string.Format("Signalement Fin du contrat de travail");
				}else if (Nature == AlteTra.Model.DeclarationDSN.NatureDSN.FinContratTravailUnique){
					return string.Format("Signalement Fin du contrat de travail unique");
				}else if (Nature == AlteTra.Model.DeclarationDSN.NatureDSN.ChomageSans){
					return string.Format("Signalement Chômage sans rupture de contrat de travail");
				}else if (Nature == AlteTra.Model.DeclarationDSN.NatureDSN.ArretTravail){
					return string.Format("Signalement Arrêt de travail");
				}else if (Nature == AlteTra.Model.DeclarationDSN.NatureDSN.RepriseTravail){
					return string.Format("Signalement Reprise suite à arrêt de travail");
				}else if (Nature == AlteTra.Model.DeclarationDSN.NatureDSN.AmorcageDonneesVariables){
					return string.Format("Signalement Amorçage des données variables");
				}

				// Natures not listed above, such as ChomageSansRupture-type values beyond
				// ChomageSans, get no label and return null.
				return null;
			}
		}
		private void FlagueStatutImplementation(AlteTra.Model.DeclarationDSN.StatutDSN nouveauStatut, bool avecEnvoiFlux){
			// The status is always written; the send stamps below are optional.
			Statut = nouveauStatut;
			if (avecEnvoiFlux) {
				// One clock reading feeds both date and time, so the two fields cannot fall on
				// either side of midnight.
				System.DateTime dateNow = System.DateTime.Now;
				DateEnvoi = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(dateNow);
				HeureEnvoi = Valdera.Kernel.DateTime.UbiTime.FromNullableDateTime(dateNow);
			}
		}

		private string LibelleForEspImplementation {
			get {
				// Only the Mensuelle nature takes this branch, unlike Libelle, which also treats
				// Trimestrielle as periodic; quarterly declarations go to the signalement branch
				// and get an empty string.
				if (Nature == AlteTra.Model.DeclarationDSN.NatureDSN.Mensuelle) {
					StringBuilder sb = new StringBuilder();
					DSNMensuelleObject dsnMensuelle = this as DSNMensuelleObject;
					if (dsnMensuelle != null) {
						if(dsnMensuelle.EstPASRAU) {
							// PASRAU declarations prefix "PASRAU de" to the month-year text;
							// others show the month-year text alone.
							sb.AppendFormat("PASRAU de {0}", PaieOutils.LibelleMoisAnnee(this.Date));
						} else {
							sb.Append(PaieOutils.LibelleMoisAnnee(this.Date));
						}
						IEtablissement etab = MainManager.DossierManager.GetEtablissementByPK(dsnMensuelle.IdEtablissement);
						if (etab != null) {
							sb.Append(" : " + etab.Nic + " - " + etab.RaisonSociale);
						}
						// Establishment details are computed from the lookup above, and the regime
						// label is appended only when that establishment is mixed.
						DSNPaieHelper.InfoEtablissement infoEtablissement = new DSNPaieHelper.InfoEtablissement(etab, MainManager);
						if (infoEtablissement.EtablissementMixte) {
							sb.Append(" - " + dsnMensuelle.Regime.GetLabelFromEnum());
						}
						// The declaration type label is always appended in the monthly case.
						sb.Append(" - " + TypeDeclaration.GetLabelFromEnum());
						// Fraction details appear only for split declarations. For example,
						// NombreFractions 2 and NumeroFraction 1 append " - Fraction 1/2",
						// preceded by the due day of month when DateEcheance is set.
						if (dsnMensuelle.NombreFractions >= 2) {
							if (dsnMensuelle.DateEcheance != null) {
								sb.Append(string.Format(" - Echéance au {0}", dsnMensuelle.DateEcheance.Day));
							}
							sb.Append(string.Format(" - Fraction {0}/{1}", dsnMensuelle.NumeroFraction, dsnMensuelle.NombreFractions));
						}
					} else {
						// A Mensuelle nature on an object that is not a monthly-declaration object
						// gets only the month-year text.
						sb.Append(PaieOutils.LibelleMoisAnnee(Date));
					}
					return sb.ToString();
				} else {
					// Non-monthly natures produce text only for signalement objects; any other
					// subtype returns an empty string.
					StringBuilder sb = new StringBuilder();
					DSNSignalementAncetreObject signalement = this as DSNSignalementAncetreObject;
					string identiteSalarie = null;
					if (signalement != null) {
						AlteTra.Model.Salaries.ISalarie salarie = MainManager.SalariesManager.GetSalarieByPK(signalement.IdSalarie);
						if (salarie != null) {
							// The employee identity reads as code, " - ", last name, a space and
							// first name; it stays null when the employee is not found, and each
							// branch then skips it.
							identiteSalarie = salarie.Code + " - " + salarie.Nom + " " + salarie.Prenom;
						}
						// Contract end builds its text from the linked event and its contract; if
						// either is missing, the label stays empty.
						if (Nature == AlteTra.Model.DeclarationDSN.NatureDSN.FinContratTravail) {
							AlteTra.Model.DeclarationDSN.ISalarieFinContratDSN salFinContratDSN = MainManager.DeclarationDSNManager.GetSalarieFinContratDSNByPK(signalement.IdSalarieEvenementDSN);
							if (salFinContratDSN != null){
								AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSN contrat = MainManager.DeclarationDSNManager.GetSalarieContratTravailDSNByPK(salFinContratDSN.IdSalarieContratTravailDSN);
								// A contract with a rupture date gives the end-of-contract text; a
								// contract without one is shown as a cancelled exit.
								if (contrat != null && contrat.DateRupture != null){
									sb.AppendFormat("Fin du contrat de travail le {0}", PaieOutils.DateCourte(contrat.DateRupture));
									if (!string.IsNullOrEmpty(identiteSalarie)){
										sb.AppendFormat(" : {0}", identiteSalarie);
									}
									sb.AppendFormat(" {0}", TypeDeclaration.GetLabelFromEnum());
								} else if (contrat != null){
									sb.AppendFormat("Sortie annulée");
									if (!string.IsNullOrEmpty(identiteSalarie)){
										sb.AppendFormat(" : {0}", identiteSalarie);
									}
									sb.AppendFormat(" {0}", TypeDeclaration.GetLabelFromEnum());
								}
							}
						} else if (Nature == AlteTra.Model.DeclarationDSN.NatureDSN.ArretTravail) {
							// Work stoppage shows the stoppage reason label, the employee, the
							// last day worked and the declaration type.
							AlteTra.Model.DeclarationDSN.ISalarieArretTravailDSN arret = MainManager.DeclarationDSNManager.GetSalarieArretTravailDSNByPK(signalement.IdSalarieEvenementDSN);
							if (arret != null){
								sb.AppendFormat("{0} : ", arret.MotifArret.GetLabelFromEnum());
								if (!string.IsNullOrEmpty(identiteSalarie)){
									sb.AppendFormat("{0}", identiteSalarie);
								}
								sb.AppendFormat(" (dernier jour travaillé: {0}) ", PaieOutils.DateCourte(arret.DernierJourTravaille));
								sb.AppendFormat("{0}", TypeDeclaration.GetLabelFromEnum());
							}
						} else if (Nature == AlteTra.Model.DeclarationDSN.NatureDSN.RepriseTravail) {
							// Return to work resolves the return reason: code "01" uses a fixed
							// text, and other non-empty codes are looked up in the technical spec.
							AlteTra.Model.DeclarationDSN.ISalarieArretTravailDSN arret = MainManager.DeclarationDSNManager.GetSalarieArretTravailDSNByPK(signalement.IdSalarieEvenementDSN);
							if (arret != null){
								string motifRepriseCache = null;
								if (!string.IsNullOrEmpty(arret.MotifReprise)){
									if (arret.MotifReprise == "01"){
										motifRepriseCache = "Reprise anticipée";
									} else {
										// The spec is built for the payroll's cahier version and
										// its XML read on every call, then the reason table is
										// fetched by its number to translate the code.
										AlteTra.CalculsDADSU.Main.DSN.VersionDSN_Cahier versionCahierPaie = AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNPaieHelper.GetVersionCahierFromPaieMainManager(MainManager);
										AlteTra.CalculsDADSU.VueCahierTechnique.DSN.DSNCahierTechnique cahierTechnique = new AlteTra.CalculsDADSU.VueCahierTechnique.DSN.DSNCahierTechnique(versionCahierPaie);
										cahierTechnique.LectureXMLs(null, default(AlteTra.CalculsDADSU.Main.DSN.NatureDSN_Cahier));
										AlteTra.CalculsDADSU.Cahier.SxxTable motifRepriseTable = cahierTechnique.GetTableByNumero("S21.G00.60.011");
										motifRepriseCache = motifRepriseTable.LibelleFromCode(arret.MotifReprise);
									}
								}
								// An empty reason leaves motifRepriseCache null, which
								// AppendFormat writes as an empty string, so the text starts with
								// " le".
								sb.AppendFormat("{0}", motifRepriseCache);
								sb.AppendFormat(" le {0} : ", PaieOutils.DateCourte(arret.DateReprise));
								if (!string.IsNullOrEmpty(identiteSalarie)){
									sb.AppendFormat("{0}", identiteSalarie);
								}
								sb.AppendFormat(" {0}", TypeDeclaration.GetLabelFromEnum());
							}
						}
					}
					// Signalement natures not handled above, such as ChomageSans or
					// AmorcageDonneesVariables, reach here with an empty builder.
					return sb.ToString();
				}
			}
		}
		private void EnvoiEDIImplementation(string flux, ref UbiErrorContainer errorContainer, bool reel){
		}
		private void AjouteIdEnvoiImplementation(string idEnvoi){
			// The identifier is created inside its own transaction scope on MainManager, so it is
			// committed here rather than with the caller's work.
			using (UbiTransactionScope transaction = new UbiTransactionScope(this.MainManager))
			{
				AlteTra.Model.DeclarationDSN.IIdentifiantEnvoi idEnv = this.MainManager.DeclarationDSNManager.CreateIdentifiantEnvoi();
				idEnv.Identifiant = idEnvoi;
				// Linking through the DSNAncetre property ties the new identifier to this
				// declaration, where the IdentifiantsEnvois collection can reach it.
				idEnv.DSNAncetre = this;
				idEnv.CreationStamp = new UbiTimestamp(System.DateTime.Now);
				
				UbiErrorContainer errors = new UbiErrorContainer();
				// Commit errors are not thrown: if they are not accepted, they are turned into an
				// exception that is only logged.
				transaction.Commit(errors, true);
				if (!errors.IsAccepted(true))
				{
					UbiLog.Exception(errors.ToException());
				}
			}
		}
		private void AjouteAlerteAvertissementImplementation(bool Origine, UbiTimestamp DateAlerte, UbiTimestamp DateAvertissement, int NbAlerte, int NbAvertissement, int ErreurNonBloquante){
			// The scope is opened on MainManagerObject; all the field writes below are committed
			// together by this scope.
			using (UbiTransactionScope transaction = new UbiTransactionScope(this.MainManagerObject))
			{
				// The alert fields are written whatever the origin; only the warning fields depend
				// on Origine being false.
				this.ControlDsnVal = Origine;
				this.DateDernierControl = DateAlerte;
				this.NbAnomalie = NbAlerte;
				this.NbAnomalieNonBloquante = ErreurNonBloquante;
				if (!Origine)
				{
					this.DateDernierControlAvertissementDS = DateAvertissement;
					this.NbAvertissementDS = NbAvertissement;
				}
				UbiErrorContainer errors = new UbiErrorContainer();
				transaction.Commit(errors, true);
				// A failed commit is only reported through a debug log line with the error count,
				// so the caller receives no signal.
				if (errors.ErrorCount > 0)
				{
					Valdera.Kernel.Core.UbiLog.Debug(string.Format("_ajouteAlerteAvertissement : {0} erreur de commit detectée", errors.ErrorCount));
				}
			}
		}
	#region Factory
		/// <summary>
		/// Fabrique le type DSNAncetreObject.
		/// </summary>
		[Serializable]
		public class Factory : AlteTra.Model.DeclarationDSN.DSNAncetreModel {
			/// <summary>
			/// Binds the payroll model to the DSNAncetreObject type so the shared descriptors apply
			/// to every subclass.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AlteTra.Velnefen.DeclarationDSN.DSNAncetreObject)) {}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager) {
				// The class is abstract, so asking this factory for a new instance always throws
				// an UbiException.
				throw new UbiException("Can't create an instance of abstract class 'DSNAncetreObject'");
			}
			/// <summary>
			/// Le contexte du Model DSNAncetreObject.
			/// </summary>
			public abstract class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext {
				/// <summary>
				/// Initialiser l'instance du contexte du model DSNAncetreObject.
				/// </summary>
				/// <param name="model">Le modele fabricant l'instance.</param>
				protected FactoryContext(AlteTra.Model.DeclarationDSN.DSNAncetreModel model) : base(model) {
					// Runs the empty user-code hook after the base context is initialised with the
					// model.
					FactoryContextConstructorUserCode();
				}

				/// <summary>
				/// Les metadonnees du type DSNAncetreObject.
				/// </summary>
				public AlteTra.Model.DeclarationDSN.DSNAncetreModel Model {
					get {
						// Narrows the base model to the DSN ancestor model, whose descriptors the
						// object's accessors rely on.
						return (AlteTra.Model.DeclarationDSN.DSNAncetreModel) base.Model;
					}
				}
				#region FilterUserCode
				private void FactoryContextConstructorUserCode(){
				}
				#endregion
			}
		}
	#endregion
	}
	#endregion
}
