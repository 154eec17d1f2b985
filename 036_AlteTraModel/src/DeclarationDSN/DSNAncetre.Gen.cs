/*
 * Describes, as metadata for the Valdera kernel, an abstract persisted entity stored in table
 * "DSNAncetre". The four-argument constructor builds one UbiProperty descriptor per field, each
 * bound to a domain (enum, date, time, timestamp, integer, Guid, string, collection or a thunk
 * that names an interface) and optional flags. It then builds an index over IdDSNPrecedente and
 * the inherited InstanceId, and finally sets the class attributes. The two-argument root
 * constructor passes the fixed names "IDSNAncetre"/"DSNAncetre" and marks the model abstract,
 * while derived models call the four-argument form with their own names. The NewCollection
 * overloads make collections of this model typed lists of IDSNAncetre.
 */
namespace AlteTra.Model.DeclarationDSN
{
    [System.Serializable]
    public abstract class DSNAncetreModel: AlteTra.Model.Main.PaieTransactableModel
    {
		/// <summary>
		/// Every descriptor is assigned once, in the four-argument constructor. The root
		/// constructor reaches that code through chaining, so all descriptors are set on every
		/// path.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty NatureProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DateProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty TypeDeclarationProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty NumeroOrdreProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty HeureCreationProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty HeureModificationProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DateEnvoiProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty HeureEnvoiProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty InitialiseeProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty StatutProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty VersionProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty VersionInterneProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty IdDSNPrecedenteProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty LibelleProperty;
			public readonly Valdera.Kernel.Meta.UbiProperty UI_NouvelleProperty;
			public readonly Valdera.Kernel.Meta.UbiProperty UI_TermineeProperty;
			public readonly Valdera.Kernel.Meta.UbiProperty RegimeProperty;
			public readonly Valdera.Kernel.Meta.UbiProperty LibelleForEspProperty;
			public readonly Valdera.Kernel.Meta.UbiProperty DateDernierControlProperty;
			public readonly Valdera.Kernel.Meta.UbiProperty NbAnomalieProperty;
			public readonly Valdera.Kernel.Meta.UbiProperty DateDernierControlAvertissementDSProperty;
			public readonly Valdera.Kernel.Meta.UbiProperty NbAvertissementDSProperty;
			public readonly Valdera.Kernel.Meta.UbiProperty ControlDsnValProperty;
			public readonly Valdera.Kernel.Meta.UbiProperty VersionGenerationProperty;
			public readonly Valdera.Kernel.Meta.UbiProperty NumeroOrdreAffichageProperty;
			public readonly Valdera.Kernel.Meta.UbiProperty NbAnomalieNonBloquanteProperty;
			public readonly Valdera.Kernel.Meta.UbiProperty DateDerniereGenerationProperty;
			/// <summary>
			/// The descriptors from here to AssociationsDSNAncetre link this entity to other
			/// entities. Each one names an index expression that takes this entity's InstanceId.
			/// </summary>
			public readonly Valdera.Kernel.Meta.UbiProperty DSNGroupeEnvoiProperty;
			public readonly Valdera.Kernel.Meta.UbiProperty DSNGroupesSalariesProperty;
			public readonly Valdera.Kernel.Meta.UbiProperty DSNGroupesEtablissementsProperty;
			public readonly Valdera.Kernel.Meta.UbiProperty DSNGroupesDeclarationsProperty;
			public readonly Valdera.Kernel.Meta.UbiProperty VersementOpsDSNDeclaresProperty;
			public readonly Valdera.Kernel.Meta.UbiProperty RapportControleDsnProperty;
			public readonly Valdera.Kernel.Meta.UbiProperty DSNGroupeBeneficiairesProperty;
			public readonly Valdera.Kernel.Meta.UbiProperty IdentifiantsEnvoisProperty;
			public readonly Valdera.Kernel.Meta.UbiProperty AssociationsDSNAncetreProperty;
		/// <summary>
		/// Built from IdDSNPrecedenteProperty and the inherited InstanceIdProperty in the Indexes
		/// region, after both exist.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiIndex IdxDSNPrecedenteIndex;
		
	/// <summary>
		///  Protected constructor for root class
		/// </summary>
		protected DSNAncetreModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type) : this(world, type, "IDSNAncetre", "DSNAncetre") {
			// Runs only after the whole four-argument body has finished. A derived model that
			// calls the four-argument constructor directly does not get IsAbstract set by this
			// line.
			this.IsAbstract = true;
		}
		/// <summary>
		///  Protected constructor for derived class
		/// </summary>
		protected DSNAncetreModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name, string externalName): base(world, type, name, externalName) {
			#region Properties
			// Nature, Date, TypeDeclaration and NumeroOrdre are all flagged Mandatory.
			// DSNSignalementAncetreModel combines these four into its secondary key, so they must
			// be assigned before any derived constructor body runs.
			NatureProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Nature", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(global::AlteTra.Model.DeclarationDSN.NatureDSN), false), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			DateProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Date", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			TypeDeclarationProperty = new Valdera.Kernel.Meta.UbiProperty(this, "TypeDeclaration", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(global::AlteTra.Model.DeclarationDSN.TypeDeclarationDSN), false), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			NumeroOrdreProperty = new Valdera.Kernel.Meta.UbiProperty(this, "NumeroOrdre", Valdera.Kernel.Core.UbiInteger.Int64Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			// The creation, modification and send times, and the send date, carry no flags, unlike
			// the mandatory fields around them.
			HeureCreationProperty = new Valdera.Kernel.Meta.UbiProperty(this, "HeureCreation", Valdera.Kernel.DateTime.UbiTime.DefaultDomain);
			HeureModificationProperty = new Valdera.Kernel.Meta.UbiProperty(this, "HeureModification", Valdera.Kernel.DateTime.UbiTime.DefaultDomain);
			DateEnvoiProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateEnvoi", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
			HeureEnvoiProperty = new Valdera.Kernel.Meta.UbiProperty(this, "HeureEnvoi", Valdera.Kernel.DateTime.UbiTime.DefaultDomain);
			InitialiseeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Initialisee", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			StatutProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Statut", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(global::AlteTra.Model.DeclarationDSN.StatutDSN), false), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			VersionProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Version", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(global::AlteTra.Model.DeclarationDSN.VersionDSN), false), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			VersionInterneProperty = new Valdera.Kernel.Meta.UbiProperty(this, "VersionInterne", Valdera.Kernel.Core.UbiInteger.Int32Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			// Uses the nullable Guid domain and no Mandatory flag, so a row can have no preceding
			// declaration. This property is the first column of IdxDSNPrecedente.
			IdDSNPrecedenteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdDSNPrecedente", Valdera.Kernel.Core.UbiGuid.NullableDomain);
			// Flagged Transient and AutomaticProperty, and SetIsResult is applied right after
			// construction. LibelleForEsp repeats the same domain, flags and SetIsResult call.
			LibelleProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Libelle", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Redundant, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true), (Valdera.Kernel.Meta.UbiProperty.Flags.Transient | Valdera.Kernel.Meta.UbiProperty.Flags.AutomaticProperty));
			LibelleProperty.SetIsResult();
			// Both UI booleans are Mandatory, as are Initialisee and ControlDsnVal.
			UI_NouvelleProperty = new Valdera.Kernel.Meta.UbiProperty(this, "UI_Nouvelle", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			UI_TermineeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "UI_Terminee", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			RegimeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Regime", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(global::AlteTra.Model.DeclarationDSN.RegimeDeclarationDSN), false), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			LibelleForEspProperty = new Valdera.Kernel.Meta.UbiProperty(this, "LibelleForEsp", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Redundant, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true), (Valdera.Kernel.Meta.UbiProperty.Flags.Transient | Valdera.Kernel.Meta.UbiProperty.Flags.AutomaticProperty));
			LibelleForEspProperty.SetIsResult();
			DateDernierControlProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateDernierControl", Valdera.Kernel.DateTime.UbiTimestamp.DefaultDomain);
			NbAnomalieProperty = new Valdera.Kernel.Meta.UbiProperty(this, "NbAnomalie", Valdera.Kernel.Core.UbiInteger.Int32Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			DateDernierControlAvertissementDSProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateDernierControlAvertissementDS", Valdera.Kernel.DateTime.UbiTimestamp.DefaultDomain);
			// Unlike NbAnomalie, which uses the non-nullable Int32 domain with Mandatory, this
			// count uses a nullable Int32 domain and has no flags.
			NbAvertissementDSProperty = new Valdera.Kernel.Meta.UbiProperty(this, "NbAvertissementDS", Valdera.Kernel.Core.UbiInteger.Int32Domain.MakeNullable());
			ControlDsnValProperty = new Valdera.Kernel.Meta.UbiProperty(this, "ControlDsnVal", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			VersionGenerationProperty = new Valdera.Kernel.Meta.UbiProperty(this, "VersionGeneration", Valdera.Kernel.Core.UbiInteger.Int32Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			// These two descriptors use the constructor overload with an extra string argument,
			// here equal to the property name. NumeroOrdreAffichage is a nullable Int64, unlike
			// the mandatory Int64 NumeroOrdre.
			NumeroOrdreAffichageProperty = new Valdera.Kernel.Meta.UbiProperty(this, "NumeroOrdreAffichage", "NumeroOrdreAffichage", Valdera.Kernel.Core.UbiInteger.Int64Domain.MakeNullable());
			NbAnomalieNonBloquanteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "NbAnomalieNonBloquante", "NbAnomalieNonBloquante", Valdera.Kernel.Core.UbiInteger.Int32Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			DateDerniereGenerationProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateDerniereGeneration", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
			// The domain is a UbiDomainThunk that names the target interface by string instead of
			// by a type reference. The related row is located through
			// IDSNGroupeEnvoi.IdxSecondaryKey with this entity's InstanceId. The flags are
			// Mandatory, AutomaticProperty and Cascading.
			DSNGroupeEnvoiProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DSNGroupeEnvoi", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.DeclarationDSN.IDSNGroupeEnvoi"), "IDSNGroupeEnvoi.IdxSecondaryKey(InstanceId)", Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory | Valdera.Kernel.Meta.UbiProperty.Flags.AutomaticProperty | Valdera.Kernel.Meta.UbiProperty.Flags.Cascading);
			// Collection links use UbiCollection.DefaultDomain. InstanceId fills the first
			// position of the named index and the remaining positions are written as *. For
			// example, VersementOpsDSNDeclares lists ten of them.
			DSNGroupesSalariesProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DSNGroupesSalaries", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNGroupeSalarie.IdxSecondaryKey(InstanceId,*)", Valdera.Kernel.Meta.UbiProperty.Flags.Cascading);
			// DSNGroupesEtablissements and DSNGroupesDeclarations carry Mandatory as well as
			// Cascading, whereas DSNGroupesSalaries carries only Cascading.
			DSNGroupesEtablissementsProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DSNGroupesEtablissements", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNGroupeEtablissement.IdxSecondaryKey(InstanceId,*)", (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory | Valdera.Kernel.Meta.UbiProperty.Flags.Cascading));
			DSNGroupesDeclarationsProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DSNGroupesDeclarations", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNGroupeDeclaration.IdxSecondaryKey(InstanceId,*)", (Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory | Valdera.Kernel.Meta.UbiProperty.Flags.Cascading));
			VersementOpsDSNDeclaresProperty = new Valdera.Kernel.Meta.UbiProperty(this, "VersementOpsDSNDeclares", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IVersementOpsDSN.IdxSecondaryKey(InstanceId,*,*,*,*,*,*,*,*,*,*)", Valdera.Kernel.Meta.UbiProperty.Flags.Cascading);
			// Like DSNGroupeEnvoi, this link uses a thunk domain with AutomaticProperty and
			// Cascading. It is not Mandatory, and it goes through IdxIdDsn instead of a secondary
			// key.
			RapportControleDsnProperty = new Valdera.Kernel.Meta.UbiProperty(this, "RapportControleDsn", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.DeclarationDSN.IRapportControleDsn"), "IRapportControleDsn.IdxIdDsn(InstanceId)", Valdera.Kernel.Meta.UbiProperty.Flags.AutomaticProperty | Valdera.Kernel.Meta.UbiProperty.Flags.Cascading);
			DSNGroupeBeneficiairesProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DSNGroupeBeneficiaires", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNGroupeBeneficiaire.IdxSecondaryKey(InstanceId,*,*)", Valdera.Kernel.Meta.UbiProperty.Flags.Cascading);
			// This is the only link in this model with no flags, so unlike all the others it is
			// not Cascading.
			IdentifiantsEnvoisProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdentifiantsEnvois", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IIdentifiantEnvoi.IdxInstanceIdDSNAncetre(InstanceId)");
			AssociationsDSNAncetreProperty = new Valdera.Kernel.Meta.UbiProperty(this, "AssociationsDSNAncetre", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IAssociationVersementOpsDSNToDSNAncetre.ByDSNAncetre(InstanceId,*)", Valdera.Kernel.Meta.UbiProperty.Flags.Cascading);
			#endregion
			#region Indexes
			// The column order is IdDSNPrecedente, then InstanceId. InstanceIdProperty comes from
			// the base model, whose constructor has already run by this point.
			IdxDSNPrecedenteIndex = new Valdera.Kernel.Meta.UbiIndex(this, "IdxDSNPrecedente", new Valdera.Kernel.Meta.UbiProperty[] { IdDSNPrecedenteProperty, InstanceIdProperty }, true, true, "", true);
			#endregion
			#region Class attributes
			// Sets TableName to "DSNAncetre". A derived model's constructor runs after this line
			// and may replace the name, as DSNSignalementAncetreModel does.
			this.IsEntity = true;
			this.TableName = "DSNAncetre";
			this.CanHaveFactoryPatcher = false;
			#endregion
			// Runs last, once all descriptors, the index and the attributes are set. Each model
			// class declares its own private ConstructorUserCode, so this call reaches only this
			// class's empty hook.
			ConstructorUserCode();
		}
		/// <summary>
		/// Gives a typed view by casting whatever the base parameterless NewCollection returns to
		/// UbiList&lt;IDSNAncetre&gt;. If the runtime type differs, the cast throws
		/// InvalidCastException.
		/// </summary>
		public Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.DeclarationDSN.IDSNAncetre> NewCollection() {
			return ((Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.DeclarationDSN.IDSNAncetre>)(base.NewCollection()));
		}
		/// <summary>
		/// Passes every argument unchanged into a UbiList typed to IDSNAncetre, with this model as
		/// its owner.
		/// </summary>
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
			return new Valdera.Kernel.Collections.UbiList<global::AlteTra.Model.DeclarationDSN.IDSNAncetre>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
        /// <summary>
        /// The key is the full interface name, not the model's class name.
        /// </summary>
        protected override string GetDefaultRegistrationKey() {
            return "AlteTra.Model.DeclarationDSN.IDSNAncetre";
        }
        
		/// <summary>
		///  Returns the language resources associated with this object
		/// </summary>
		/// <returns>The resource manager</returns>
		public override System.Resources.ResourceManager GetResourceManager() {
			// DSNSignalementAncetreModel returns this same DeclarationDSNBaseStrings resource
			// manager.
			return AlteTra.Model.DeclarationDSN.DeclarationDSNBaseStrings.ResourceManager;
		}
		private void ConstructorUserCode() {
		}
	}
}
