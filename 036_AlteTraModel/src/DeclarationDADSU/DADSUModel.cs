/*
 * An abstract metadata model for DADSU declaration objects that describes their attributes,
 * relations and lookups to the Valdera kernel. The constructor creates every property descriptor
 * with its value domain and flags, then the three indexes and the secondary key that use those
 * descriptors. It then links the employee id to an inherited key, names the storage table and
 * records which personal fields fall under GDPR at which level. The order matters: later steps
 * read fields that earlier steps assign. The class also supplies collections typed as
 * UbiList<IDADSU>, its registration key and its resource strings.
 */
using System;
using System.Resources;

using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDADSU
{
	/// <summary>
	/// Provides access to instances of generated class AlteTra.Model.DeclarationDADSU.DADSU.
	/// </summary>
	[Serializable]
	public abstract class DADSUModel : PaieTransactableModel
	{	
		/// <summary>
		/// Each descriptor is readonly and assigned exactly once in the constructor. Until its line
		/// runs, the field is null, so any step that reads a descriptor must come after the step
		/// that creates it.
		/// </summary>
		public readonly UbiProperty DateDebutProperty;
		public readonly UbiProperty DateFinProperty;
		public readonly UbiProperty VersionProperty;
		public readonly UbiProperty StatutProperty;
		public readonly UbiProperty LibelleProperty;
		public readonly UbiProperty MessageProperty;
		public readonly UbiProperty TypeDeclarationProperty;
		public readonly UbiProperty IdSalarieProperty;
		public readonly UbiProperty NumeroFractionProperty;
		public readonly UbiProperty InitialiseeProperty;
		public readonly UbiProperty PeriodiciteProperty;
		public readonly UbiProperty NombreFractionsProperty;
		public readonly UbiProperty DateDebutCorrectiveProperty;
		public readonly UbiProperty DateFinCorrectiveProperty;
		public readonly UbiProperty NumeroOrdreProperty;
		public readonly UbiProperty IdDADSUPrecedenteProperty;
		public readonly UbiProperty UI_NouvelleProperty;
		public readonly UbiProperty UI_TermineeProperty;
		public readonly UbiProperty IdEtablissementProperty;
		public readonly UbiProperty IdDADSUPremiereFractionProperty;
		public readonly UbiProperty DescriptionProperty;
		public readonly UbiProperty AvecHonorairesProperty;
		public readonly UbiProperty VersionInterneProperty;
		public readonly UbiProperty ImportV08R10Property;
		public readonly UbiProperty EnvoiNonStockeProperty;
		public readonly UbiProperty AEDDateFinContratProperty;
		public readonly UbiProperty MatriculeSalarieProperty;
		public readonly UbiProperty NomSalarieProperty;
		public readonly UbiProperty PrenomSalarieProperty;
		public readonly UbiProperty HeureCreationProperty;
		public readonly UbiProperty HeureModificationProperty;
		public readonly UbiProperty DateEnvoiProperty;
		public readonly UbiProperty HeureEnvoiProperty;
		public readonly UbiProperty NormeAnneeProperty;
		public readonly UbiProperty NormeLibelleProperty;
		public readonly UbiProperty AEDMotifRuptureProperty;
		public readonly UbiProperty AEDDateNotificationRuptureProperty;
		public readonly UbiProperty AEDPreavis1_TypeProperty;
		public readonly UbiProperty AEDPreavis1_DebutProperty;
		public readonly UbiProperty AEDPreavis1_FinProperty;
		public readonly UbiProperty AEDDateEngagementLicenciementProperty;
		public readonly UbiProperty AEDVersementIndemniteTransactionnelleProperty;
		public readonly UbiProperty MotifDepotProperty;
		public readonly UbiProperty DADSURubriquesProperty;
		public readonly UbiProperty SalarieProperty;
		public readonly UbiProperty DADSUSalariesProperty;
		public readonly UbiProperty DADSUEtablissementsProperty;
		public readonly UbiProperty DADSUSuivanteProperty;
		public readonly UbiProperty DADSUAutresFractionsProperty;
		public readonly UbiProperty DADSUGroupesProperty;
		public readonly UbiProperty DADSUHonorairesDeclaresProperty;
		public readonly UbiProperty DADSUPrecedenteProperty;
		public readonly UbiProperty DADSUPremiereFractionProperty;
		/// <summary>
		/// These lookup indexes are built from the descriptors above plus the inherited
		/// InstanceIdProperty. Two of them back the reverse relations declared at 137 and 138.
		/// </summary>
		public readonly UbiIndex GetSalarieIndex;
		public readonly UbiIndex IdxDADSUPrecedenteIndex;
		public readonly UbiIndex IdxDADSUPremiereFractionIndex;

		#region Constructor
		/// <summary>
		/// The base receives the fixed name "DADSU" along with the caller's world, type and name.
		/// Properties are created first, then indexes, key, references, table settings, GDPR
		/// registration and the user hook.
		/// </summary>
		protected DADSUModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "DADSU")
		{
			DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain, UbiProperty.Flags.PersistentProp);
			DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain, UbiProperty.Flags.PersistentProp);
			VersionProperty = new UbiProperty(this, "Version", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.DeclarationDADSU.VersionDADSU), false), UbiProperty.Flags.PersistentProp);
			StatutProperty = new UbiProperty(this, "Statut", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.DeclarationDADSU.StatutDADSU), false), UbiProperty.Flags.PersistentProp);
			// Unlike most scalar properties, Libelle gets PrivateSet and BackwardsCompatibility
			// but not PersistentProp, and is then marked with SetIsResult. Description,
			// MatriculeSalarie, NomSalarie, PrenomSalarie and NormeLibelle follow the same pattern
			// with the same string domain.
			LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.UnicodeLexicalIgnoreCase, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.PrivateSet | UbiProperty.Flags.BackwardsCompatibility);
			LibelleProperty.SetIsResult();
			MessageProperty = new UbiProperty(this, "Message", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.DeclarationDADSU.MessageDADSU), false), UbiProperty.Flags.PersistentProp);
			TypeDeclarationProperty = new UbiProperty(this, "TypeDeclaration", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.DeclarationDADSU.TypeDeclarationDADSU), false), UbiProperty.Flags.PersistentProp);
			// IdSalarie is passed no flags and uses the nullable Guid domain, so it can be empty.
			// It still takes part in GetSalarieIndex, the secondary key and the Salarie relation,
			// and its reference target is set at 147.
			IdSalarieProperty = new UbiProperty(this, "IdSalarie", UbiGuid.NullableDomain);
			NumeroFractionProperty = new UbiProperty(this, "NumeroFraction", UbiInteger.Int32Domain, UbiProperty.Flags.PersistentProp);
			InitialiseeProperty = new UbiProperty(this, "Initialisee", UbiBoolean.DefaultDomain, UbiProperty.Flags.PersistentProp);
			PeriodiciteProperty = new UbiProperty(this, "Periodicite", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.DeclarationDADSU.PeriodiciteDADSU), false), UbiProperty.Flags.PersistentProp);
			NombreFractionsProperty = new UbiProperty(this, "NombreFractions", UbiInteger.Int32Domain, UbiProperty.Flags.PersistentProp);
			// The corrective period dates, like the AED fields and the send and creation
			// timestamps below, are created without PersistentProp. DateDebut and DateFin, by
			// contrast, carry it.
			DateDebutCorrectiveProperty = new UbiProperty(this, "DateDebutCorrective", UbiDate.DefaultDomain);
			DateFinCorrectiveProperty = new UbiProperty(this, "DateFinCorrective", UbiDate.DefaultDomain);
			NumeroOrdreProperty = new UbiProperty(this, "NumeroOrdre", UbiInteger.Int32Domain, UbiProperty.Flags.PersistentProp);
			IdDADSUPrecedenteProperty = new UbiProperty(this, "IdDADSUPrecedente", UbiGuid.NullableDomain);
			UI_NouvelleProperty = new UbiProperty(this, "UI_Nouvelle", UbiBoolean.DefaultDomain, UbiProperty.Flags.PersistentProp);
			UI_TermineeProperty = new UbiProperty(this, "UI_Terminee", UbiBoolean.DefaultDomain, UbiProperty.Flags.PersistentProp);
			IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", UbiGuid.NullableDomain);
			IdDADSUPremiereFractionProperty = new UbiProperty(this, "IdDADSUPremiereFraction", UbiGuid.NullableDomain);
			DescriptionProperty = new UbiProperty(this, "Description", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.UnicodeLexicalIgnoreCase, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.PrivateSet | UbiProperty.Flags.BackwardsCompatibility);
			DescriptionProperty.SetIsResult();
			AvecHonorairesProperty = new UbiProperty(this, "AvecHonoraires", UbiBoolean.DefaultDomain, UbiProperty.Flags.PersistentProp);
			// AvecHonoraires starts as true on a new object, unlike the other Boolean properties,
			// which keep their domain default.
			AvecHonorairesProperty.DefaultValue = true;
			VersionInterneProperty = new UbiProperty(this, "VersionInterne", UbiInteger.Int32Domain, UbiProperty.Flags.PersistentProp);
			ImportV08R10Property = new UbiProperty(this, "ImportV08R10", UbiBoolean.DefaultDomain, UbiProperty.Flags.PersistentProp);
			EnvoiNonStockeProperty = new UbiProperty(this, "EnvoiNonStocke", UbiBoolean.DefaultDomain, UbiProperty.Flags.PersistentProp);
			AEDDateFinContratProperty = new UbiProperty(this, "AEDDateFinContrat", UbiDate.DefaultDomain);
			MatriculeSalarieProperty = new UbiProperty(this, "MatriculeSalarie", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.UnicodeLexicalIgnoreCase, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.PrivateSet | UbiProperty.Flags.BackwardsCompatibility);
			MatriculeSalarieProperty.SetIsResult();
			NomSalarieProperty = new UbiProperty(this, "NomSalarie", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.UnicodeLexicalIgnoreCase, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.PrivateSet | UbiProperty.Flags.BackwardsCompatibility);
			NomSalarieProperty.SetIsResult();
			PrenomSalarieProperty = new UbiProperty(this, "PrenomSalarie", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.UnicodeLexicalIgnoreCase, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.PrivateSet | UbiProperty.Flags.BackwardsCompatibility);
			PrenomSalarieProperty.SetIsResult();
			HeureCreationProperty = new UbiProperty(this, "HeureCreation", UbiTime.DefaultDomain);
			HeureModificationProperty = new UbiProperty(this, "HeureModification", UbiTime.DefaultDomain);
			DateEnvoiProperty = new UbiProperty(this, "DateEnvoi", UbiDate.DefaultDomain);
			HeureEnvoiProperty = new UbiProperty(this, "HeureEnvoi", UbiTime.DefaultDomain);
			// NormeAnnee is the only PrivateSet result property that also carries PersistentProp.
			NormeAnneeProperty = new UbiProperty(this, "NormeAnnee", UbiInteger.Int32Domain, UbiProperty.Flags.PrivateSet | UbiProperty.Flags.PersistentProp | UbiProperty.Flags.BackwardsCompatibility);
			NormeAnneeProperty.SetIsResult();
			NormeLibelleProperty = new UbiProperty(this, "NormeLibelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.UnicodeLexicalIgnoreCase, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.PrivateSet | UbiProperty.Flags.BackwardsCompatibility);
			NormeLibelleProperty.SetIsResult();
			AEDMotifRuptureProperty = new UbiProperty(this, "AEDMotifRupture", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.UnicodeLexicalIgnoreCase, UbiString.Domain.CharConstraintEnum.None, false, true));
			AEDDateNotificationRuptureProperty = new UbiProperty(this, "AEDDateNotificationRupture", UbiDate.DefaultDomain);
			AEDPreavis1_TypeProperty = new UbiProperty(this, "AEDPreavis1_Type", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.UnicodeLexicalIgnoreCase, UbiString.Domain.CharConstraintEnum.None, false, true));
			AEDPreavis1_DebutProperty = new UbiProperty(this, "AEDPreavis1_Debut", UbiDate.DefaultDomain);
			AEDPreavis1_FinProperty = new UbiProperty(this, "AEDPreavis1_Fin", UbiDate.DefaultDomain);
			AEDDateEngagementLicenciementProperty = new UbiProperty(this, "AEDDateEngagementLicenciement", UbiDate.DefaultDomain);
			// This Boolean uses the nullable domain, so it can hold a third, unset state besides
			// true and false.
			AEDVersementIndemniteTransactionnelleProperty = new UbiProperty(this, "AEDVersementIndemniteTransactionnelle", UbiBoolean.NullableDomain);
			MotifDepotProperty = new UbiProperty(this, "MotifDepot", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.UnicodeLexicalIgnoreCase, UbiString.Domain.CharConstraintEnum.None, false, true));
			// Each relation string names an index on another interface and feeds it this object's
			// values. Here InstanceId fills the first column and each * leaves a further column
			// unconstrained. The Composition flag marks the collections declared this way:
			// rubriques, salariés, établissements, autres fractions, groupes and honoraires.
			DADSURubriquesProperty = new UbiProperty(this, "DADSURubriques", UbiCollection.DefaultDomain, "IDADSURubrique.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.Composition);
			// Salarie resolves a single object by looking up IdSalarie in ISalarie's primary key.
			// An empty IdSalarie leaves nothing to match.
			SalarieProperty = new UbiProperty(this, "Salarie", UbiBaseObject.DefaultDomain, "ISalarie.IdxPrimaryKey(IdSalarie)");
			DADSUSalariesProperty = new UbiProperty(this, "DADSUSalaries", UbiCollection.DefaultDomain, "IDADSUSalarie.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Composition);
			DADSUEtablissementsProperty = new UbiProperty(this, "DADSUEtablissements", UbiCollection.DefaultDomain, "IDADSUEtablissement.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Composition);
			// DADSUSuivante and DADSUPrecedente link declarations in both directions. Precedente
			// looks up IdDADSUPrecedente in IDADSU's primary key. Suivante searches
			// IdxDADSUPrecedente, built at 144, for a declaration whose IdDADSUPrecedente equals
			// this InstanceId.
			DADSUSuivanteProperty = new UbiProperty(this, "DADSUSuivante", new UbiDomainThunk("AlteTra.Model.DeclarationDADSU.IDADSU"), "IDADSU.IdxDADSUPrecedente(InstanceId, *)", UbiProperty.Flags.BackwardsCompatibility);
			// DADSUAutresFractions pairs with DADSUPremiereFraction at 142. It collects the
			// declarations whose IdDADSUPremiereFraction equals this object's InstanceId, through
			// the index built at 145.
			DADSUAutresFractionsProperty = new UbiProperty(this, "DADSUAutresFractions", UbiCollection.DefaultDomain, "IDADSU.IdxDADSUPremiereFraction(InstanceId,*)", UbiProperty.Flags.Composition);
			DADSUGroupesProperty = new UbiProperty(this, "DADSUGroupes", UbiCollection.DefaultDomain, "IDADSUGroupe.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.Composition);
			DADSUHonorairesDeclaresProperty = new UbiProperty(this, "DADSUHonorairesDeclares", UbiCollection.DefaultDomain, "IDADSUHonoraireDeclare.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Composition);
			DADSUPrecedenteProperty = new UbiProperty(this, "DADSUPrecedente", new UbiDomainThunk("AlteTra.Model.DeclarationDADSU.IDADSU"), "IDADSU.IdxPrimaryKey(IdDADSUPrecedente)", UbiProperty.Flags.BackwardsCompatibility);
			DADSUPremiereFractionProperty = new UbiProperty(this, "DADSUPremiereFraction", UbiBaseObject.DefaultDomain, "IDADSU.IdxPrimaryKey(IdDADSUPremiereFraction)");
			// Each index lists the referencing id first and InstanceId second. This lets the
			// relation strings at 137 and 138 fill the first column with this object's InstanceId.
			GetSalarieIndex = new UbiIndex(this, "GetSalarie", new UbiProperty[]{IdSalarieProperty, InstanceIdProperty}, true, true, "", true);
			IdxDADSUPrecedenteIndex = new UbiIndex(this, "IdxDADSUPrecedente", new UbiProperty[]{IdDADSUPrecedenteProperty, InstanceIdProperty}, true, true, "", true);
			IdxDADSUPremiereFractionIndex = new UbiIndex(this, "IdxDADSUPremiereFraction", new UbiProperty[]{IdDADSUPremiereFractionProperty, InstanceIdProperty}, true, true, "", true);
			// The secondary key spans nine properties in this order: message, end and start dates,
			// declaration type, order number, fraction number, fraction count, employee id and
			// establishment id. Both ids are nullable, so the key can include empty values.
			MakeSecondaryKey(new UbiProperty[]{MessageProperty, DateFinProperty, DateDebutProperty, TypeDeclarationProperty, NumeroOrdreProperty, NumeroFractionProperty, NombreFractionsProperty, IdSalarieProperty, IdEtablissementProperty}, true);
			// This declares IdSalarie as holding the InstanceId of an IPaieTransactable object,
			// resolved through the base WorldObject.
			IdSalarieProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(base.WorldObject, "IPaieTransactable", "InstanceId")};
			// Objects of this model are stored under the table name DADSU, and factory patching is
			// turned off for it.
			TableName = "DADSU";
			CanHaveFactoryPatcher = false;

			// AddGdprProperties is virtual and called from the constructor, and it reads several
			// descriptor fields. It must run after those fields are assigned, or the GDPR list
			// would receive null descriptors.
			AddGdprProperties();

			// The hook runs last, so code added there sees every descriptor, index, table setting
			// and GDPR entry already in place.
			ConstructorUserCode();
		}
		#endregion
		
		#region GDPR

		///<summary>
		/// Ajoute les propriétés personnelles au GDPR
		///</summary>
		protected override void AddGdprProperties()
		{
			// The base entries are added first, then this model's personal fields. The employee
			// number is tagged Level3, the last and first names Level2, and each AED
			// contract-rupture field Level1.
			base.AddGdprProperties();

			this.GdprProperties.Add(new GdprProperty(this.MatriculeSalarieProperty, GdprLevel.Level3));
			this.GdprProperties.Add(new GdprProperty(this.NomSalarieProperty, GdprLevel.Level2));
			this.GdprProperties.Add(new GdprProperty(this.PrenomSalarieProperty, GdprLevel.Level2));
			this.GdprProperties.Add(new GdprProperty(this.AEDMotifRuptureProperty, GdprLevel.Level1));
			this.GdprProperties.Add(new GdprProperty(this.AEDDateNotificationRuptureProperty, GdprLevel.Level1));
			this.GdprProperties.Add(new GdprProperty(this.AEDPreavis1_TypeProperty, GdprLevel.Level1));
			this.GdprProperties.Add(new GdprProperty(this.AEDPreavis1_DebutProperty, GdprLevel.Level1));
			this.GdprProperties.Add(new GdprProperty(this.AEDPreavis1_FinProperty, GdprLevel.Level1));
			this.GdprProperties.Add(new GdprProperty(this.AEDDateEngagementLicenciementProperty, GdprLevel.Level1));
			this.GdprProperties.Add(new GdprProperty(this.AEDVersementIndemniteTransactionnelleProperty, GdprLevel.Level1));
		}
		
		#endregion

		#region User code additions

		/// <summary>
		/// Retourne une nouvelle collection typée.
		/// </summary>
		public UbiList<IDADSU> NewCollection()
		{
			// The cast succeeds only when the base method returns a UbiList<IDADSU>, such as the
			// one the override below builds; any other collection type makes it throw
			// InvalidCastException.
			return (UbiList<IDADSU>)base.NewCollection();
		}
		/// <summary>
		/// Retourne une collection typée.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// Every argument is passed through unchanged, with this model as the list's owner, so
			// sorting, restriction and read-only behaviour are left to UbiList.
			return new UbiList<IDADSU>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		#endregion

		/// <summary>
		/// This key is the same fully qualified IDADSU name that the domain thunks at 137 and 141
		/// use, so the three strings must stay identical.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationDADSU.IDADSU";
		}

		public override ResourceManager GetResourceManager()
		{
			// Localized strings for this model come from the DeclarationDADSUBaseStrings
			// resources.
			return DeclarationDADSUBaseStrings.ResourceManager;
		}
		/// <summary>
		/// The body is empty, so the constructor currently ends with GDPR registration.
		/// </summary>
		private void ConstructorUserCode()
		{

		}
	}
}
