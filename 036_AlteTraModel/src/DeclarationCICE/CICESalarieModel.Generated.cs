/*
 * Describes the columns of the CICESalarie table to the Valdera kernel as an abstract meta-model:
 * the constructor builds one UbiProperty per column with its value domain and flags, then declares
 * a secondary key, a reference from IdCICE, the table mapping and the GDPR levels of personal
 * fields. The order inside the constructor matters, because MakeSecondaryKey, the
 * PropertyReferences assignment and AddGdprProperties read property fields that must already be
 * assigned; as readonly fields they can only be set there. Two child collections (bulletins and
 * periods) are declared as compositions, and a CICE convenience property reaches the parent record
 * through IdCICE. The overrides at the end let the kernel build typed ICICESalarie lists and find
 * the registration key and localized strings.
 */
using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Security.Model;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationCICE
{
	/// <summary>
	/// Represents a meta-model for the 'CICESalarie' table.
	/// </summary>
	[Serializable()]
	abstract public class CICESalarieModel : PaieTransactableModel
	{
		#region Properties

		/// <summary>
		/// Required, non-nullable Guid of the parent CICE record; it is the first column of the
		/// secondary key and the lookup value of the CICE convenience property, so it must be set
		/// before either is used.
		/// </summary>
		public readonly UbiProperty IdCICEProperty;
		/// <summary>
		/// Uses the nullable Guid domain and no flags, so unlike IdCICE and IdCICEEtablissement
		/// this id may be left empty.
		/// </summary>
		public readonly UbiProperty IdSalarieProperty;
		/// <summary>
		/// Required string of at most 40 characters, built with the shorter Make overload that
		/// omits the two trailing booleans passed for the other string columns.
		/// </summary>
		public readonly UbiProperty CodeProperty;
		
		//________________________________________
		// CICESalarie.Nom (Nom)
		//________________________________________
		#region Nom
		public readonly UbiProperty NomProperty;
		#endregion Nom

		//________________________________________
		// CICESalarie.Prenom (Prénom)
		//________________________________________
		#region Prenom
		public readonly UbiProperty PrenomProperty;
		#endregion Prenom

		/// <summary>
		/// Required, non-nullable Guid, declared like IdCICE but without a secondary key or
		/// property reference of its own.
		/// </summary>
		public readonly UbiProperty IdCICEEtablissementProperty;
		/// <summary>
		/// Required enum column whose domain is made from DeclareEnum of the DeclarationDADSU
		/// namespace, so its allowed values are that enum's members.
		/// </summary>
		public readonly UbiProperty DeclareProperty;
		/// <summary>
		/// Required boolean; MotifExclusionCICE, declared next, is optional text of up to 100
		/// characters and nothing here ties the two together.
		/// </summary>
		public readonly UbiProperty ExclusionCICEProperty;
		public readonly UbiProperty MotifExclusionCICEProperty;
		/// <summary>
		/// Required booleans for the start and end payroll offsets, independent of each other in
		/// this model.
		/// </summary>
		public readonly UbiProperty DecalagePaieDebutProperty;
		public readonly UbiProperty DecalagePaieFinProperty;
		/// <summary>
		/// Optional date with no flags; LibelleDernierMoisPaie is the result property that carries
		/// its label.
		/// </summary>
		public readonly UbiProperty DernierMoisPaieProperty;
		
		//________________________________________
		// CICESalarie.NatureContratTravail (Nature du contrat de travail)
		//________________________________________
		#region NatureContratTravail
		public readonly UbiProperty NatureContratTravailProperty;
		#endregion NatureContratTravail

		//________________________________________
		// CICESalarie.IntituleContratTravail (Intitulé du contrat de travail)
		//________________________________________
		#region IntituleContratTravail
		public readonly UbiProperty IntituleContratTravailProperty;
		#endregion IntituleContratTravail

		
		//________________________________________
		// CICESalarie.LibelleDernierMoisPaie (Libellé (Dernier mois de paie))
		//________________________________________
		public readonly UbiProperty LibelleDernierMoisPaieProperty;
		/// <summary>
		/// Required boolean, declared with the same flags as the other mandatory yes/no columns.
		/// </summary>
		public readonly UbiProperty CotisationsBTPProperty;
		/// <summary>
		/// Optional date with the same name and domain as the property on CICEModel, each declared
		/// separately on its own table.
		/// </summary>
		public readonly UbiProperty MoisReferenceProjectionProperty;
		
		//________________________________________
		// CICESalarie.LibelleMoisReferenceProjection (Libellé (Mois de référence pour le CICE))
		//________________________________________
		public readonly UbiProperty LibelleMoisReferenceProjectionProperty;
		
		//________________________________________
		// CICESalarie.CICESalarieBulletins (Bulletins)
		//________________________________________
		public readonly UbiProperty CICESalarieBulletinsProperty;
		
		//________________________________________
		// CICESalarie.CICESalariePeriodes (Périodes)
		//________________________________________
		public readonly UbiProperty CICESalariePeriodesProperty;

		//________________________________________
		// CICESalarie.CICE (CICE)
		//________________________________________
		public readonly UbiProperty CICEProperty;

		#endregion Properties
		#region Constructors
		
		/// <summary>
		/// Construct a new model instance within the world as a subtype of type with the specified name.
		/// </summary>
		protected CICESalarieModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "CICESalarie")
		{			
			#region Properties Definition Initialisation
			
			//___________
			// CICESalarie.IdCICE  (Id CICE)
			//___________
			IdCICEProperty = new UbiProperty(this, "IdCICE", UbiGuid.DefaultDomain, UbiProperty.Flags.EditRequired);
			
			//___________
			// CICESalarie.IdSalarie  (Id salarié de l'instance)
			//___________
			IdSalarieProperty = new UbiProperty(this, "IdSalarie", UbiGuid.NullableDomain, UbiProperty.Flags.NoFlags);
			
			//___________
			// CICESalarie.Code  (Matricule)
			//___________
			CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseAccentSensitive, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.EditRequired);
			
			//___________
			// CICESalarie.Nom  (Nom)
			//___________
			NomProperty = new UbiProperty(this, "Nom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseAccentSensitive, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.NoFlags);
			
			//___________
			// CICESalarie.Prenom  (Prénom)
			//___________
			PrenomProperty = new UbiProperty(this, "Prenom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseAccentSensitive, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.NoFlags);
			
			//___________
			// CICESalarie.IdCICEEtablissement  (Id CICE Etablissement)
			//___________
			IdCICEEtablissementProperty = new UbiProperty(this, "IdCICEEtablissement", UbiGuid.DefaultDomain, UbiProperty.Flags.EditRequired);
			
			//___________
			// CICESalarie.Declare  (Déclaré)
			//___________
			DeclareProperty = new UbiProperty(this, "Declare", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.DeclarationDADSU.DeclareEnum), false), UbiProperty.Flags.EditRequired);
			
			//___________
			// CICESalarie.ExclusionCICE  (Exclu du CICE)
			//___________
			ExclusionCICEProperty = new UbiProperty(this, "ExclusionCICE", UbiBoolean.DefaultDomain, UbiProperty.Flags.EditRequired);
			
			//___________
			// CICESalarie.MotifExclusionCICE  (Motif d'exclusion du CICE)
			//___________
			MotifExclusionCICEProperty = new UbiProperty(this, "MotifExclusionCICE", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseAccentSensitive, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.NoFlags);
			
			//___________
			// CICESalarie.DecalagePaieDebut  (Décalage de la paie en début)
			//___________
			DecalagePaieDebutProperty = new UbiProperty(this, "DecalagePaieDebut", UbiBoolean.DefaultDomain, UbiProperty.Flags.EditRequired);
			
			//___________
			// CICESalarie.DecalagePaieFin  (Décalage de la paie en fin)
			//___________
			DecalagePaieFinProperty = new UbiProperty(this, "DecalagePaieFin", UbiBoolean.DefaultDomain, UbiProperty.Flags.EditRequired);
			
			//___________
			// CICESalarie.DernierMoisPaie  (Dernier mois de paie)
			//___________
			DernierMoisPaieProperty = new UbiProperty(this, "DernierMoisPaie", UbiDate.DefaultDomain, UbiProperty.Flags.NoFlags);
			
			//___________
			// CICESalarie.NatureContratTravail  (Nature du contrat de travail)
			//___________
			NatureContratTravailProperty = new UbiProperty(this, "NatureContratTravail", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseAccentSensitive, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.NoFlags);
			
			//___________
			// CICESalarie.IntituleContratTravail  (Intitulé du contrat de travail)
			//___________
			IntituleContratTravailProperty = new UbiProperty(this, "IntituleContratTravail", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseAccentSensitive, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.NoFlags);
			
			//___________
			// CICESalarie.LibelleDernierMoisPaie  (Libellé (Dernier mois de paie))
			//___________
			LibelleDernierMoisPaieProperty = new UbiProperty(this, "LibelleDernierMoisPaie", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseAccentSensitive, UbiString.Domain.CharConstraintEnum.None, false, true), (UbiProperty.Flags)258);
			// Marks the label as a result property immediately after it is created, the same
			// pairing used for the label properties of CICEModel; the cast flag value 258 is
			// passed as it stands.
			LibelleDernierMoisPaieProperty.SetIsResult();
			
			//___________
			// CICESalarie.CotisationsBTP  (Salarié concerné par les cotisations BTP)
			//___________
			CotisationsBTPProperty = new UbiProperty(this, "CotisationsBTP", UbiBoolean.DefaultDomain, UbiProperty.Flags.EditRequired);
			
			//___________
			// CICESalarie.MoisReferenceProjection  (Mois de référence pour le CICE)
			//___________
			MoisReferenceProjectionProperty = new UbiProperty(this, "MoisReferenceProjection", UbiDate.DefaultDomain, UbiProperty.Flags.NoFlags);
			
			//___________
			// CICESalarie.LibelleMoisReferenceProjection  (Libellé (Mois de référence pour le CICE))
			//___________
			LibelleMoisReferenceProjectionProperty = new UbiProperty(this, "LibelleMoisReferenceProjection", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseAccentSensitive, UbiString.Domain.CharConstraintEnum.None, false, true), (UbiProperty.Flags)258);
			// Same result marking as for LibelleDernierMoisPaie, applied to the reference-month
			// label before the collections are declared.
			LibelleMoisReferenceProjectionProperty.SetIsResult();
			
			//___________
			// CICESalarie.CICESalarieBulletins  (Bulletins)
			//___________
			CICESalarieBulletinsProperty = new UbiProperty(this, "CICESalarieBulletins", UbiCollection.DefaultDomain, "ICICESalarieBulletin.IdxSecondaryKey(InstanceId,*,*,*,*,*)", UbiProperty.Flags.Composition);
			
			//___________
			// CICESalarie.CICESalariePeriodes  (Périodes)
			//___________
			CICESalariePeriodesProperty = new UbiProperty(this, "CICESalariePeriodes", UbiCollection.DefaultDomain, "ICICESalariePeriode.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.Composition);
			
			//   Convenience Properties 
			//   CICESalarie.CICE (CICE)
			CICEProperty = new UbiProperty(this, "CICE", UbiBaseObject.DefaultDomain, "ICICE.IdxPrimaryKey(IdCICE)", UbiProperty.Flags.EditRequired);
			
			
			#endregion Properties Definition Initialisation

			//_________
			// CICESalarie.["CICEPrimaryKey"]
			//_________
			MakeSecondaryKey(new UbiProperty[] { IdCICEProperty, InstanceIdProperty }, true);
			
			//_________
			// Properties References
			//_________
			IdCICEProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
		
			//_________
			// Mapping Initialization
			//_________
			TableName = "CICESalarie";
			// Set after TableName, together with it, as part of the mapping step that follows the
			// key and reference setup.
			CanHaveFactoryPatcher = false;
			
			//_________
			// GDPR Initialization
			AddGdprProperties();
			
			//_________
			// Constructor user code
			//_________
			ConstructorUserCode();
		}
		/// <summary>
		/// Records the GDPR level of personal columns; it is called from the constructor only after
		/// every property field is assigned, since it reads NomProperty and the others, and calling
		/// it earlier would pass unassigned fields to GdprProperty. Nom and Prenom are Level1,
		/// while the two contract columns and LibelleDernierMoisPaie are Level2.
		/// </summary>
		protected override void AddGdprProperties()
		{
			// Runs first so that entries added by the base model come before those of this table
			// in GdprProperties.
			base.AddGdprProperties();

			//_________
			// CICESalarie.Nom
			//_________
			GdprProperties.Add(new GdprProperty(NomProperty, GdprLevel.Level1));

			//_________
			// CICESalarie.Prenom
			//_________
			GdprProperties.Add(new GdprProperty(PrenomProperty, GdprLevel.Level1));

			//_________
			// CICESalarie.NatureContratTravail
			//_________
			GdprProperties.Add(new GdprProperty(NatureContratTravailProperty, GdprLevel.Level2));

			//_________
			// CICESalarie.IntituleContratTravail
			//_________
			GdprProperties.Add(new GdprProperty(IntituleContratTravailProperty, GdprLevel.Level2));

			//_________
			// CICESalarie.LibelleDernierMoisPaie
			//_________
			GdprProperties.Add(new GdprProperty(LibelleDernierMoisPaieProperty, GdprLevel.Level2));

		}
		#endregion Constructors
		#region Custom Code
		
		#region Virtual Methods
		
		/// <summary>
		/// Hides the base parameterless method to return a typed list; the cast succeeds only if
		/// the base hands back a UbiList&lt;ICICESalarie&gt;, such as one built by the override
		/// below, and throws InvalidCastException otherwise.
		/// </summary>
		new public UbiList<ICICESalarie> NewCollection() { return (UbiList<ICICESalarie>)base.NewCollection(); }
		
		/// <summary>
		/// Returns a new collection of ICICESalarie objects.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// Passes every argument through unchanged, with this model as the list's owner, so
			// sorting, restriction and read-only handling are left to UbiList.
			return new UbiList<ICICESalarie>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		/// <summary>
		/// Returns the fully qualified ICICESalarie interface name as the key under which this
		/// model is registered by default.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationCICE.ICICESalarie";
		}
		
		/// <summary>
		/// Shares the DeclarationCICEBaseStrings resources with CICEModel, so both models read
		/// their localized texts from one resource set.
		/// </summary>
		public override ResourceManager GetResourceManager()
		{
			return DeclarationCICEBaseStrings.ResourceManager;
		}
		#endregion Virtual Methods
		
		/// <summary>
		/// Empty hook run as the last step of the constructor, so any code placed here sees all
		/// properties, the secondary key, the mapping and the GDPR entries already set.
		/// </summary>
		private void ConstructorUserCode()
		{
		}

		#endregion Custom Code
	}
}
