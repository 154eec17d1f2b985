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
	/// Represents a meta-model for the 'CICE' table.
	/// </summary>
	[Serializable()]
	abstract public class CICEModel : PaieTransactableModel
	{
		#region Properties

		/// <summary>
		/// Exercice is required and, together with Titre, forms a unique secondary key, so two
		/// declarations for the same year need different titles.
		/// </summary>
		public readonly UbiProperty ExerciceProperty;
		public readonly UbiProperty TitreProperty;
		public readonly UbiProperty DernierMoisRealiseProperty;
		public readonly UbiProperty MoisReferenceProjectionProperty;
		/// <summary>
		/// The consultation date and time are kept as two separate properties, one with a date
		/// domain and one with a time domain.
		/// </summary>
		public readonly UbiProperty DateDerniereConsultationProperty;
		public readonly UbiProperty HeureDerniereConsultationProperty;
		
		//________________________________________
		// CICE.LibelleDernierMoisRealise (Libellé (Dernier mois réalisé pour le CICE))
		//________________________________________
		public readonly UbiProperty LibelleDernierMoisRealiseProperty;
		
		//________________________________________
		// CICE.LibelleMoisReferenceProjection (Libellé (Mois de référence pour le CICE))
		//________________________________________
		public readonly UbiProperty LibelleMoisReferenceProjectionProperty;
		
		//________________________________________
		// CICE.Initialisee (Initialisé)
		//________________________________________
		public readonly UbiProperty InitialiseeProperty;
		
		//________________________________________
		// CICE.CICESalaries (CICE Salariés)
		//________________________________________
		public readonly UbiProperty CICESalariesProperty;
		
		//________________________________________
		// CICE.CICEEtablissements (CICE Etablissements)
		//________________________________________
		public readonly UbiProperty CICEEtablissementsProperty;

		#endregion Properties
		#region Constructors
		
		/// <summary>
		/// Construct a new model instance within the world as a subtype of type with the specified name.
		/// </summary>
		protected CICEModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "CICE")
		{			
			#region Properties Definition Initialisation
			
			//___________
			// CICE.Exercice  (Exercice)
			//___________
			ExerciceProperty = new UbiProperty(this, "Exercice", UbiInteger.Int32Domain, UbiProperty.Flags.EditRequired);
			
			//___________
			// CICE.Titre  (Titre)
			//___________
			TitreProperty = new UbiProperty(this, "Titre", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseAccentSensitive, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.NoFlags);
			
			//___________
			// CICE.DernierMoisRealise  (Dernier mois réalisé pour le CICE)
			//___________
			DernierMoisRealiseProperty = new UbiProperty(this, "DernierMoisRealise", UbiDate.DefaultDomain, UbiProperty.Flags.NoFlags);
			
			//___________
			// CICE.MoisReferenceProjection  (Mois de référence pour le CICE)
			//___________
			MoisReferenceProjectionProperty = new UbiProperty(this, "MoisReferenceProjection", UbiDate.DefaultDomain, UbiProperty.Flags.NoFlags);
			
			//___________
			// CICE.DateDerniereConsultation  (Date de dernière consultation de la page)
			//___________
			DateDerniereConsultationProperty = new UbiProperty(this, "DateDerniereConsultation", UbiDate.DefaultDomain, UbiProperty.Flags.NoFlags);
			
			//___________
			// CICE.HeureDerniereConsultation  (Heure de dernière consultation de la page)
			//___________
			HeureDerniereConsultationProperty = new UbiProperty(this, "HeureDerniereConsultation", UbiTime.DefaultDomain, UbiProperty.Flags.NoFlags);
			
			//___________
			// CICE.LibelleDernierMoisRealise  (Libellé (Dernier mois réalisé pour le CICE))
			//___________
			LibelleDernierMoisRealiseProperty = new UbiProperty(this, "LibelleDernierMoisRealise", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseAccentSensitive, UbiString.Domain.CharConstraintEnum.None, false, true), (UbiProperty.Flags)258);
			// The 258 flag value is used as it stands; SetIsResult marks this label as a computed
			// result, so it is derived rather than entered and is not one of the edit-required
			// fields.
			LibelleDernierMoisRealiseProperty.SetIsResult();
			
			//___________
			// CICE.LibelleMoisReferenceProjection  (Libellé (Mois de référence pour le CICE))
			//___________
			LibelleMoisReferenceProjectionProperty = new UbiProperty(this, "LibelleMoisReferenceProjection", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseAccentSensitive, UbiString.Domain.CharConstraintEnum.None, false, true), (UbiProperty.Flags)258);
			// Same pattern as the other label: flags 258 plus SetIsResult, so the text follows
			// MoisReferenceProjection rather than being stored from user input.
			LibelleMoisReferenceProjectionProperty.SetIsResult();
			
			//___________
			// CICE.Initialisee  (Initialisé)
			//___________
			InitialiseeProperty = new UbiProperty(this, "Initialisee", UbiBoolean.DefaultDomain, UbiProperty.Flags.EditRequired);
			
			//___________
			// CICE.CICESalaries  (CICE Salariés)
			//___________
			CICESalariesProperty = new UbiProperty(this, "CICESalaries", UbiCollection.DefaultDomain, "ICICESalarie.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Composition);
			
			//___________
			// CICE.CICEEtablissements  (CICE Etablissements)
			//___________
			CICEEtablissementsProperty = new UbiProperty(this, "CICEEtablissements", UbiCollection.DefaultDomain, "ICICEEtablissement.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Composition);
			
			#endregion Properties Definition Initialisation

			//_________
			// CICE.["ExerciceTitreKey"]
			//_________
			MakeSecondaryKey(new UbiProperty[] { ExerciceProperty, TitreProperty }, true);
			
			//_________
			// Mapping Initialization
			//_________
			TableName = "CICE";
			// Factory patching is turned off for this model, so its definition is fixed here and
			// in ConstructorUserCode rather than altered by a patcher.
			CanHaveFactoryPatcher = false;
			
			//_________
			// Constructor user code
			//_________
			ConstructorUserCode();
		}
		#endregion Constructors
		#region Custom Code
		
		#region Virtual Methods
		
		/// <summary>
		/// Hides the base method only to return the typed list; the cast holds because the override
		/// below always builds a UbiList of ICICE.
		/// </summary>
		new public UbiList<ICICE> NewCollection() { return (UbiList<ICICE>)base.NewCollection(); }
		
		/// <summary>
		/// Returns a new collection of ICICE objects.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// Every collection of this model is a UbiList of ICICE, which the typed NewCollection
			// above relies on when it casts.
			return new UbiList<ICICE>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		/// <summary>
		/// The registration key names the ICICE interface, so it must change if that interface is
		/// renamed or moved to another namespace.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.DeclarationCICE.ICICE";
		}
		
		/// <summary>
		/// Labels and messages for this model come from the DeclarationCICE string resources,
		/// shared with CICESalarieModel.
		/// </summary>
		public override ResourceManager GetResourceManager()
		{
			return DeclarationCICEBaseStrings.ResourceManager;
		}
		#endregion Virtual Methods
		
		/// <summary>
		/// Called last in the constructor, after every property, the Exercice and Titre secondary
		/// key and the table mapping exist, so code added here can rely on all of them.
		/// </summary>
		private void ConstructorUserCode()
		{
		}

		#endregion Custom Code
	}
}
