/*
 * Represents a declaration record whose values are stored through the base class's typed
 * accessors, each keyed by a property descriptor taken from the DSIJModel returned by the factory.
 * Stored fields and associations hold the employee, the work stoppage, subrogation, attachments
 * and links to the previous and following declarations. Read-only properties compute labels,
 * names, workflow tasks and permissions from those fields. The nested Factory builds instances and
 * attaches a FactoryContext. The IDeclarationSuivi members map the shared follow-up workflow onto
 * Statut and the two UI flags.
 */
using System;
using System.Collections.Generic;
using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.DeclarationDSIJ.Calculs;
using AlteTra.Model.DeclarationDSIJ.Calculs.Cahier;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.Outils;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDSIJ {
	[System.SerializableAttribute()]
	public sealed class DSIJObject : PaieObject, IDSIJ, IDeclarationSuivi {
		
		/// <summary>
		/// The constructor is private, so instances come only from Factory.NewInstance, which
		/// passes the factory itself as the model.
		/// </summary>
		private DSIJObject(DSIJModel model, UbiMainManager mainMng)
			: base (model, mainMng) {
			_constructorUserCode();
		}
		
		#region Properties
		public Guid IdSalarie {
			// Each stored property looks up its descriptor through _getModel() on every access, so
			// the factory must be set before any property is read or written.
			get { return this.GuidPropertyValue(_getModel().IdSalarieProperty); }
			set { this.SetGuidPropertyValue(_getModel().IdSalarieProperty, value); }
		}
		
		public UbiDate DateDebut {
			get { return this.DatePropertyValue(_getModel().DateDebutProperty); }
			set { this.SetDatePropertyValue(_getModel().DateDebutProperty, value); }
		}
		
		public UbiDate DateFin {
			get { return this.DatePropertyValue(_getModel().DateFinProperty); }
			set { this.SetDatePropertyValue(_getModel().DateFinProperty, value); }
		}
		
		public byte[] FichierXML {
			get { return this.BytesPropertyValue(_getModel().FichierXMLProperty); }
			set { this.SetBytesPropertyValue(_getModel().FichierXMLProperty, value); }
		}
		
		public TypeArretDSIJ TypeArret {
			get { return (TypeArretDSIJ)this.EnumPropertyValue(_getModel().TypeArretProperty); }
			set { this.SetEnumPropertyValue(_getModel().TypeArretProperty, value); }
		}
		
		public string LabelDSIJ {
			// Computed on each read from TypeArret, DateDebut and DateFin; there is no setter and
			// nothing is cached.
			get { return _labelDSIJImplementation; }
		}
		
		public TypeActionDSIJ Action {
			get { return (TypeActionDSIJ)this.EnumPropertyValue(_getModel().ActionProperty); }
			set { this.SetEnumPropertyValue(_getModel().ActionProperty, value); }
		}
		
		public StatutDSIJ Statut {
			get { return (StatutDSIJ)this.EnumPropertyValue(_getModel().StatutProperty); }
			set { this.SetEnumPropertyValue(_getModel().StatutProperty, value); }
		}
		
		public Guid? IdDSIJPrecedente {
			// Nullable id of the earlier declaration; the setter passes the Guid? straight
			// through, so null clears the stored value.
			get { return this.NullableGuidPropertyValue(_getModel().IdDSIJPrecedenteProperty); }
			set { this.SetGuidPropertyValue(_getModel().IdDSIJPrecedenteProperty, value); }
		}
		
		public bool? Maternite_TravailNuit {
			get { return this.NullableBooleanPropertyValue(_getModel().Maternite_TravailNuitProperty); }
			set { this.SetBooleanPropertyValue(_getModel().Maternite_TravailNuitProperty, value); }
		}

		public bool? Maternite_RisquesParticuliers {
			get { return this.NullableBooleanPropertyValue(_getModel().Maternite_RisquesParticuliersProperty); }
			set { this.SetBooleanPropertyValue(_getModel().Maternite_RisquesParticuliersProperty, value); }
		}

		public int NoRectificative {
			get { return this.IntPropertyValue(_getModel().NoRectificativeProperty); }
			set { this.SetIntPropertyValue(_getModel().NoRectificativeProperty, value); }
		}
		
		public TypeFormulaireDSIJ TypeFormulaire {
			// Derived from TypeArret on each read, so changing TypeArret also changes the form
			// type and, through it, NonRepris.
			get { return _typeFormulaireImplementation; }
		}
		
		public bool? AT_AutreVictime {
			get { return this.NullableBooleanPropertyValue(_getModel().AT_AutreVictimeProperty); }
			set { this.SetBooleanPropertyValue(_getModel().AT_AutreVictimeProperty, value); }
		}
		
		public UbiDate AT_DateAccident {
			get { return this.DatePropertyValue(_getModel().AT_DateAccidentProperty); }
			set { this.SetDatePropertyValue(_getModel().AT_DateAccidentProperty, value); }
		}
		
		public decimal? AT_SalaireMinimum {
			get { return this.NullableDecimalPropertyValue(_getModel().AT_SalaireMinimumProperty); }
			set { this.SetDecimalPropertyValue(_getModel().AT_SalaireMinimumProperty, value); }
		}
		
		public string AT_NoContratTravail {
			get { return this.StringPropertyValue(_getModel().AT_NoContratTravailProperty); }
			set { this.SetStringPropertyValue(_getModel().AT_NoContratTravailProperty, value); }
		}
		
		public UbiDate AT_DateContratTravail {
			get { return this.DatePropertyValue(_getModel().AT_DateContratTravailProperty); }
			set { this.SetDatePropertyValue(_getModel().AT_DateContratTravailProperty, value); }
		}
		
		public bool? Maladie_CasParticulier {
			get { return this.NullableBooleanPropertyValue(_getModel().Maladie_CasParticulierProperty); }
			set { this.SetBooleanPropertyValue(_getModel().Maladie_CasParticulierProperty, value); }
		}
		
		public bool? Maladie_PlusNHeures {
			get { return this.NullableBooleanPropertyValue(_getModel().Maladie_PlusNHeuresProperty); }
			set { this.SetBooleanPropertyValue(_getModel().Maladie_PlusNHeuresProperty, value); }
		}
		
		public TypeTacheDSIJ Tache {
			// Computed from Statut, DSIJSuivante and the stoppage's resumption type;
			// RepriseAutorisee depends on it.
			get { return _tacheImplementation; }
		}
		
		public string CodeSalarie {
			// Prefers the value copied onto DSIJSalarie and falls back to the Salarie entity only
			// when that value is null.
			get { return _codeSalarieImplementation; }
		}
		
		public string NomSalarie {
			get { return _nomSalarieImplementation; }
		}
		
		public string PrenomSalarie {
			get { return _prenomSalarieImplementation; }
		}
		
		public bool Initiale {
			// True unless the declaration is a rectification or cancels a chain that leads back to
			// one; see _estInitiale.
			get { return _initialeImplementation; }
		}
		
		public bool RectificativeAutorisee {
			get { return _rectificativeAutoriseeImplementation; }
		}
		
		public bool RepriseAutorisee {
			get { return _repriseAutoriseeImplementation; }
		}
		
		public bool NonRepris {
			get { return _nonReprisImplementation; }
		}
		
		public bool RepriseTempsPartiel {
			get { return _repriseTempsPartielImplementation; }
		}
		
		public bool UI_Nouvelle {
			get { return this.BooleanPropertyValue(_getModel().UI_NouvelleProperty); }
			set { this.SetBooleanPropertyValue(_getModel().UI_NouvelleProperty, value); }
		}
		
		public bool UI_Terminee {
			get { return this.BooleanPropertyValue(_getModel().UI_TermineeProperty); }
			set { this.SetBooleanPropertyValue(_getModel().UI_TermineeProperty, value); }
		}
		
		public bool SubrogationDemandee {
			get { return _subrogationDemandeeImplementation; }
		}
		
		public string LabelSalarie {
			get { return _labelSalarieImplementation; }
		}
		
		public Dictionary<string, byte[]> PiecesJointesFlux {
			// Builds a new dictionary on every read, keyed by file name, from DSIJPiecesJointes.
			get { return _piecesJointesFluxImplementation; }
		}
		
		/// <summary>
		/// Association mono-valuée vers l'entité AlteTra.Model.Salaries.ISalarie
		/// </summary>
		public ISalarie Salarie {
			get { return (ISalarie)this.GetPropertyValue(_getModel().SalarieProperty); }
			set { this.SetPropertyValue(_getModel().SalarieProperty, value); }
		}
		
		/// <summary>
		/// Association mono-valuée vers l'entité AlteTra.Model.DeclarationDSIJ.IDSIJSubrogation
		/// </summary>
		public IDSIJSubrogation DSIJSubrogation {
			get { return (IDSIJSubrogation)this.GetPropertyValue(_getModel().DSIJSubrogationProperty); }
			set { this.SetPropertyValue(_getModel().DSIJSubrogationProperty, value); }
		}
		
		/// <summary>
		/// Association mono-valuée vers l'entité AlteTra.Model.DeclarationDSIJ.IDSIJSalarie
		/// </summary>
		public IDSIJSalarie DSIJSalarie {
			get { return (IDSIJSalarie)this.GetPropertyValue(_getModel().DSIJSalarieProperty); }
			set { this.SetPropertyValue(_getModel().DSIJSalarieProperty, value); }
		}
		
		/// <summary>
		/// Association mono-valuée vers l'entité AlteTra.Model.DeclarationDSIJ.IDSIJArret
		/// </summary>
		public IDSIJArret DSIJArret {
			get { return (IDSIJArret)this.GetPropertyValue(_getModel().DSIJArretProperty); }
			set { this.SetPropertyValue(_getModel().DSIJArretProperty, value); }
		}
		
		/// <summary>
		/// Association mono-valuée vers l'entité AlteTra.Model.DeclarationDSIJ.IDSIJEmetteur
		/// </summary>
		public IDSIJEmetteur DSIJEmetteur {
			get { return (IDSIJEmetteur)this.GetPropertyValue(_getModel().DSIJEmetteurProperty); }
			set { this.SetPropertyValue(_getModel().DSIJEmetteurProperty, value); }
		}
		
		/// <summary>
		/// Association multi-valuée vers l'entité AlteTra.Model.DeclarationDSIJ.IDSIJRevenu.
		/// </summary>
		public UbiList<IDSIJRevenu> DSIJRevenus {
			get { return (UbiList<IDSIJRevenu>)this.CollectionPropertyValue(_getModel().DSIJRevenusProperty); }
		}
		
		/// <summary>
		/// Accesseur à la valeur de la collection UbiList&lt;IDSIJRevenu&gt; dont la Clé primaire est égale aux valeurs 
		/// passées en paramètre. Renvoie null si aucune valeur correspondante n'est trouvée.
		/// </summary>
		public IDSIJRevenu GetFromDSIJRevenus(TypeSalaireDSIJ typeRevenu, UbiDate fin, UbiDate debut) {
			// Uses the child model's SecondaryKey index, despite the variable name. The key values
			// must follow that index's order: owner InstanceId first, then type, fin, then debut.
			// Returns the first match or null.
			UbiIndex primarykey = World.DeclarationDSIJModel.DSIJRevenuModel.SecondaryKey;
			return (IDSIJRevenu) primarykey.GetFirstThat(MainManagerObject, new object[]{this.InstanceId, typeRevenu, fin, debut});
		}
		
		/// <summary>
		/// Association multi-valuée vers l'entité AlteTra.Model.DeclarationDSIJ.IDSIJJustificatifDroits.
		/// </summary>
		public UbiList<IDSIJJustificatifDroits> DSIJJustificatifsDroits {
			get { return (UbiList<IDSIJJustificatifDroits>)this.CollectionPropertyValue(_getModel().DSIJJustificatifsDroitsProperty); }
		}
		
		/// <summary>
		/// Accesseur à la valeur de la collection UbiList&lt;IDSIJJustificatifDroits&gt; dont la Clé primaire est égale aux valeurs 
		/// passées en paramètre. Renvoie null si aucune valeur correspondante n'est trouvée.
		/// </summary>
		public IDSIJJustificatifDroits GetFromDSIJJustificatifsDroits(int indice) {
			UbiIndex primarykey = World.DeclarationDSIJModel.DSIJJustificatifDroitsModel.SecondaryKey;
			// Same lookup pattern, keyed by owner InstanceId and the justification's index number.
			return (IDSIJJustificatifDroits) primarykey.GetFirstThat(MainManagerObject, new object[]{this.InstanceId, indice});
		}
		
		/// <summary>
		/// Association mono-valuée vers l'entité AlteTra.Model.DeclarationDSIJ.IDSIJEmployeur
		/// </summary>
		public IDSIJEmployeur DSIJEmployeur {
			get { return (IDSIJEmployeur)this.GetPropertyValue(_getModel().DSIJEmployeurProperty); }
			set { this.SetPropertyValue(_getModel().DSIJEmployeurProperty, value); }
		}
		
		/// <summary>
		/// Association mono-valuée vers l'entité AlteTra.Model.DeclarationDSIJ.IDSIJEtablissementAttache
		/// </summary>
		public IDSIJEtablissementAttache DSIJEtablissementAttache {
			get { return (IDSIJEtablissementAttache)this.GetPropertyValue(_getModel().DSIJEtablissementAttacheProperty); }
			set { this.SetPropertyValue(_getModel().DSIJEtablissementAttacheProperty, value); }
		}
		
		/// <summary>
		/// Association mono-valuée vers l'entité AlteTra.Model.DeclarationDSIJ.IDSIJMedecinTravail
		/// </summary>
		public IDSIJMedecinTravail DSIJMedecinTravail {
			get { return (IDSIJMedecinTravail)this.GetPropertyValue(_getModel().DSIJMedecinTravailProperty); }
			set { this.SetPropertyValue(_getModel().DSIJMedecinTravailProperty, value); }
		}
		
		/// <summary>
		/// Association multi-valuée vers l'entité AlteTra.Model.DeclarationDSIJ.IDSIJInterruptionActivite_AT.
		/// </summary>
		public UbiList<IDSIJInterruptionActivite_AT> DSIJInterruptionActivites_AT {
			get { return (UbiList<IDSIJInterruptionActivite_AT>)this.CollectionPropertyValue(_getModel().DSIJInterruptionActivites_ATProperty); }
		}
		
		/// <summary>
		/// Accesseur à la valeur de la collection UbiList&lt;IDSIJInterruptionActivite_AT&gt; dont la Clé primaire est égale aux valeurs 
		/// passées en paramètre. Renvoie null si aucune valeur correspondante n'est trouvée.
		/// </summary>
		public IDSIJInterruptionActivite_AT GetFromDSIJInterruptionActivites_AT(UbiDate debut, UbiDate fin) {
			UbiIndex primarykey = World.DeclarationDSIJModel.DSIJInterruptionActivite_ATModel.SecondaryKey;
			// Key order here is owner InstanceId, debut, fin, which differs from the revenue
			// lookup where fin comes before debut.
			return (IDSIJInterruptionActivite_AT) primarykey.GetFirstThat(MainManagerObject, new object[]{this.InstanceId, debut, fin});
		}
		
		/// <summary>
		/// Association mono-valuée vers l'entité AlteTra.Model.DeclarationDSIJ.IDSIJ
		/// </summary>
		public IDSIJ DSIJSuivante {
			get { return (IDSIJ)this.GetPropertyValue(_getModel().DSIJSuivanteProperty); }
			set { this.SetPropertyValue(_getModel().DSIJSuivanteProperty, value); }
		}
		
		/// <summary>
		/// Association multi-valuée vers l'entité AlteTra.Model.DeclarationDSIJ.IDSIJPieceJointe.
		/// </summary>
		public UbiList<IDSIJPieceJointe> DSIJPiecesJointes {
			get { return (UbiList<IDSIJPieceJointe>)this.CollectionPropertyValue(_getModel().DSIJPiecesJointesProperty); }
		}
		
		/// <summary>
		/// Accesseur à la valeur de la collection UbiList&lt;IDSIJPieceJointe&gt; dont la Clé primaire est égale aux valeurs 
		/// passées en paramètre. Renvoie null si aucune valeur correspondante n'est trouvée.
		/// </summary>
		public IDSIJPieceJointe GetFromDSIJPiecesJointes(Guid instanceId) {
			UbiIndex primarykey = World.DeclarationDSIJModel.DSIJPieceJointeModel.SecondaryKey;
			// Finds an attachment of this declaration by the attachment's own instance id,
			// combined with this declaration's InstanceId.
			return (IDSIJPieceJointe) primarykey.GetFirstThat(MainManagerObject, new object[]{this.InstanceId, instanceId});
		}
		
		/// <summary>
		/// Association mono-valuée vers l'entité AlteTra.Model.DeclarationDSIJ.IDSIJ
		/// </summary>
		public IDSIJ DSIJPrecedente {
			get { return (IDSIJ)this.GetPropertyValue(_getModel().DSIJPrecedenteProperty); }
			set { this.SetPropertyValue(_getModel().DSIJPrecedenteProperty, value); }
		}
		#endregion
		
		#region Current Meta Object Metadata
		[System.SerializableAttribute()]
		public sealed class Factory : DSIJModel {
			/// <summary>
			/// The factory passes its own type, the object type and the name "IDSIJ" to DSIJModel,
			/// and installs a FactoryContext that _getFactoryContext later casts back.
			/// </summary>
			internal Factory(PaieModel model)
				: base (model, typeof(DSIJObject), "IDSIJ") {
					base.Context = new FactoryContext(this);
			}
			#region Creation
			public override UbiBaseObject NewInstance(UbiMainManager mainMng) {
				// The framework's creation entry point; FillDefaultValues is separate and is not
				// called here.
				return new DSIJObject(this, mainMng);
			}
			#endregion
			
			/// <summary>
			/// Hides the base context type so that Model is returned already cast to DSIJModel.
			/// </summary>
			public sealed new class FactoryContext : PaieObject.Factory.FactoryContext {
		
				internal FactoryContext(DSIJModel model) :
						base(model) {			
					_factoryContextConstructorUserCode();
				}
				public new DSIJModel Model {
					get { return (DSIJModel)base.Model; }
				}
				private void _factoryContextConstructorUserCode() {
				}
			}
		}
		#endregion 		
		
		#region Internal Utility
		private DSIJModel _getModel() {
			// The factory object is itself the DSIJModel, so the cast always matches for instances
			// built by Factory.
			return (DSIJModel) GetFactory();
		}
		private DSIJObject.Factory.FactoryContext _getFactoryContext() {
			return (DSIJObject.Factory.FactoryContext) GetFactory().Context;
		}
		#endregion
		
		#region Constructor User Code
		private void _constructorUserCode() {
		}
		#endregion
		
		#region Default Values
		public override void FillDefaultValues() {
			// Base defaults are applied first so the two UI flags set afterwards win. A new
			// declaration starts as new and not finished.
			base.FillDefaultValues();
			UI_Terminee = false;
			UI_Nouvelle = true;
		}
		#endregion
		
		#region  Members
		private string _codeSalarieImplementation {
			get {
				ISalarie salarie = Salarie;
				IDSIJSalarie dSIJSalarie = DSIJSalarie;
				// DSIJSalarie is dereferenced before any null test, so it must be set. Salarie is
				// read only when the DSIJ-level code is null. For example, Code "A12" on
				// DSIJSalarie is returned even if Salarie.Code differs.
				return (dSIJSalarie.Code != null) ? dSIJSalarie.Code : salarie.Code;
			}
		}
		private string _nomSalarieImplementation {
			get {
				ISalarie salarie = Salarie;
				IDSIJSalarie dSIJSalarie = DSIJSalarie;
				// Uses the usage name recorded on the declaration, otherwise the employee's Nom;
				// the same preconditions apply as for the code.
				return (dSIJSalarie.NomUsage != null) ? dSIJSalarie.NomUsage : salarie.Nom;
			}
		}
		private string _prenomSalarieImplementation {
			get {
				ISalarie salarie = Salarie;
				IDSIJSalarie dSIJSalarie = DSIJSalarie;
				return (dSIJSalarie.Prenom != null) ? dSIJSalarie.Prenom : salarie.Prenom;
			}
		}
		private TypeFormulaireDSIJ _typeFormulaireImplementation {
			get {
				// The form type is chosen by the helper from the stoppage type alone.
				return DSIJPaieHelper.GetFormulaireFromArret(TypeArret);
			}
		}
		private TypeTacheDSIJ _tacheImplementation {
			get {
				// A declaration still being entered has no follow-up task. Past that point, a
				// declaration that already has a successor always yields Autre.
				if (Statut == StatutDSIJ.ASaisir)
					return TypeTacheDSIJ.Aucune;
				
				// Without a successor, NonRepris is tested first, so if both conditions hold the
				// result is NonReprise. Example: with no DSIJArret, NonRepris is true and
				// RepriseTempsPartiel false, which gives NonReprise.
				if (DSIJSuivante == null) {
					if (NonRepris)
						return TypeTacheDSIJ.NonReprise;
					
					if (RepriseTempsPartiel)
						return TypeTacheDSIJ.RepriseTempsPartiel;
				}
				
				return TypeTacheDSIJ.Autre;
			}
		}
		private static bool _estInitiale(IDSIJ dsij) {
			// A rectification is never initial, whatever precedes it.
			if (dsij.Action == TypeActionDSIJ.Rectificative)
				return false;
			
			var precedente = dsij.DSIJPrecedente;
			
			// Any action other than Annule is initial. A cancellation is initial when it has no
			// predecessor, or otherwise inherits the answer from its predecessor. Recursion
			// continues only through consecutive cancellations, so depth equals the length of that
			// run. Example: Rectificative then Annule gives false; Annule with no predecessor
			// gives true.
			return (dsij.Action != TypeActionDSIJ.Annule ||
					precedente == null ||
					_estInitiale(precedente));
		}
		private bool _initialeImplementation {
			get {
				
				// Evaluated afresh on every read, walking DSIJPrecedente each time.
				return _estInitiale ( this );
			}
		}
		private bool _rectificativeAutoriseeImplementation {
			get {
				// A rectification may only be made on a sent declaration that has not already been
				// followed by another.
				return Statut == StatutDSIJ.Envoye && DSIJSuivante == null;
			}
		}
		private bool _repriseAutoriseeImplementation {
			get {
				// Since Statut is Envoye, Tache cannot be Aucune here. This is therefore true only
				// for NonReprise or RepriseTempsPartiel, both of which require DSIJSuivante to be
				// null.
				return Statut == StatutDSIJ.Envoye && Tache != TypeTacheDSIJ.Autre;
			}
		}
		private bool _nonReprisImplementation {
			get {
				var arret = DSIJArret;
				// A missing stoppage counts as not resumed. Otherwise the helper decides from the
				// resumption type and the form type derived from TypeArret.
				return arret == null || Class_ReprisedActivite.NonRepris(arret.TypeRepriseActivite, TypeFormulaire);
			}
		}
		private bool _repriseTempsPartielImplementation {
			get {
				var arret = DSIJArret;
				// Unlike NonRepris, a missing stoppage gives false here, so both cannot come from
				// the null case.
				return arret != null && Class_ReprisedActivite.RepriseTempsPartiel(arret.TypeRepriseActivite);
			}
		}
		private bool _subrogationDemandeeImplementation {
			get {
				var subro = DSIJSubrogation;
				// Subrogation counts as requested when either date is set; a subrogation record
				// with both dates null does not count.
				return subro != null && (subro.Debut != null || subro.Fin != null);
			}
		}
		private string _labelDSIJImplementation {
			get {
				// DateDebut is always formatted, so it must be non-null. Dates use the current
				// culture's short date pattern. Example: "<stoppage label>, du <start> au <end>"
				// when DateFin is set, otherwise "<stoppage label>, à partir du <start>".
				return (DateFin != null)
					? string.Format("{0}, du {1} au {2}",PaieUbiquisHelper.GetLabelFromEnum(TypeArret), DateDebut.ToDateTime().ToShortDateString(),DateFin.ToDateTime().ToShortDateString())
					: string.Format("{0}, à partir du {1}",PaieUbiquisHelper.GetLabelFromEnum(TypeArret), DateDebut.ToDateTime().ToShortDateString());
			}
		}
		private string _labelSalarieImplementation {
			get {
				var s = Salarie;
				// Returns null rather than a partial label when no employee is linked; otherwise
				// the format is "Code - Nom Prenom".
				if (s == null)
					return null;
				return string.Format("{0} - {1} {2}", s.Code, s.Nom, s.Prenom);
			}
		}
		private Dictionary<string, byte[]> _piecesJointesFluxImplementation {
			get {
				var d = new Dictionary<string, byte[]>();
				foreach (var p in DSIJPiecesJointes) {
					// Dictionary.Add throws on a duplicate or null NomFichier, so attachment file
					// names must be distinct and set.
					d.Add(p.NomFichier, p.Fichier);
				}
				return d;
			}
		}
		#endregion
		#region IDeclarationSuivi implementation

		bool IDeclarationSuivi.EnvoiAutorise {
			// Sending is never blocked at this level.
			get { return true; }
		}
		
		bool IDeclarationSuivi.SuppressionAutorisee {
			// Deletion and modification are allowed only while the declaration is still being
			// entered.
			get { return Statut == StatutDSIJ.ASaisir; }
		}
		
		bool IDeclarationSuivi.ModificationAutorisee {
			get { return Statut == StatutDSIJ.ASaisir; }
		}
		
		bool IDeclarationSuivi.EstNouvelle {
			// Reflects the UI flag that FillDefaultValues sets to true on creation.
			get { return UI_Nouvelle; }
		}

		bool IDeclarationSuivi.EstEnvoyee {
			// Only Envoye counts as sent; any other status reads as not sent.
			get { return Statut == StatutDSIJ.Envoye; }
		}

		bool IDeclarationSuivi.EstTerminee {
			get { return UI_Terminee; }
		}
		
		void IDeclarationSuivi.SetNouvelle(bool nouvelle) {
			UI_Nouvelle = nouvelle;
		}
		
		void IDeclarationSuivi.SetEnvoyee(bool envoyee) {
			// Clearing the flag always returns the status to ASaisir, whatever other status was
			// set before.
			Statut = envoyee ? StatutDSIJ.Envoye : StatutDSIJ.ASaisir;
		}
		
		void IDeclarationSuivi.SetTerminee(bool terminee) {
			UI_Terminee = terminee;
		}

		string IDeclarationSuivi.Label {
			// Reuses LabelDSIJ, so it carries the same requirement that DateDebut be non-null.
			get { return this.LabelDSIJ; }
		}

		// No summary is built for a DSIJ (null means none, as for the other declarations).
		string IDeclarationSuivi.Resume {
			get { return null; }
		}

		Guid IDeclarationSuivi.IdDeclarationSuivi {
			// The follow-up id is this entity's own InstanceId, not IdSalarie or IdDSIJPrecedente.
			get { return InstanceId; }
		}
		#endregion

	}
}
