/*
 * Holds declarant identification strings and a set of decimal totals, using the same pattern as
 * the other report objects: a nested Factory creates instances for the framework, and its static
 * FACTORY instance is given to the PaieSerializableObject base by every public constructor. String
 * properties keep whatever they are assigned, including null, while each decimal setter converts
 * the value through the matching property domain on FACTORY, with the inherited MainManager,
 * before storing it. The object computes nothing itself; its totals hold whatever callers assign
 * and read back as zero until set.
 */
namespace AlteTra.Velnefen.EtatsDePaie
{
	using System;
	using Valdera.Kernel.Meta;
	using AlteTra.Model.Main;
	
	/// This type supports the payroll model infrastructure and is not intended to be used directly from application code.
	/// <summary>
	/// EtatPrepaDADSUTotalisation.
	/// </summary>
	[Serializable]
	public class EtatPrepaDADSUTotalisation : PaieSerializableObject, AlteTra.Model.EtatsDePaie.IEtatPrepaDADSUTotalisation
	{
		/// <summary>
		/// The declarant identity fields are plain strings with no domain conversion on assignment,
		/// so this class applies no formatting or length rule to them.
		/// </summary>
		private string _siretDeclarant;
		
		private string _adresse1Declarant;
		
		private string _adresse2Declarant;
		
		private string _codePostalDeclarant;
		
		private string _villeDeclarant;
		
		/// <summary>
		/// The decimal totals below start at zero and change only through their setters, each of
		/// which routes the value through a FACTORY property domain.
		/// </summary>
		private decimal _nbHeuresTravailleesTotal;
		
		private decimal _montantCSGTotal;
		
		private decimal _montantTotaliteTotal;
		
		private decimal _montantPlafondTotal;
		
		private decimal _montantExoCasPartTotal;
		
		private decimal _montantBaseBrutFiscaleTotal;
		
		private decimal _montantRemunerationNetteTotal;
		
		private decimal _montantAvantagesEnNatureTotal;
		
		private decimal _montantFraisProfessionnelsTotal;
		
		private decimal _montantExo1Total;
		
		private decimal _montantExo2Total;
		
		private decimal _montantTauxAT1Total;
		
		private decimal _montantTauxAT2Total;
		
		private decimal _montantTotalImposableTotal;
		
		private decimal _montantTauxMajore1Total;
		
		private decimal _montantTauxMajore2Total;
		
		/// <summary>
		/// This field is declared after the totals but is handled like the other declarant strings,
		/// stored without conversion.
		/// </summary>
		private string _nomEtablissementDeclarant;
		
		/// This type supports the payroll model infrastructure and is not intended to be used directly from application code.
		/// <summary>
		/// EtatPrepaDADSUTotalisation.Factory.
		/// </summary>
		public sealed class Factory : AlteTra.Model.EtatsDePaie.EtatPrepaDADSUTotalisationModel
		{
			
			/// <summary>
			/// The string passed to the model base names the interface this object implements, and
			/// the Type links that model to this concrete class.
			/// </summary>
			private Factory(bool generatedConstructor) : 
					base("IEtatPrepaDADSUTotalisation", typeof(EtatPrepaDADSUTotalisation))
			{
			}
			
			public Factory() : 
					this(true)
			{
			}
			
			/// <summary>
			/// With only a parent, the factory passes a null manager; the overload below passes its
			/// manager through unchanged.
			/// </summary>
			public override UbiSerializableObject CreateObject(object parent)
			{
				return new EtatPrepaDADSUTotalisation(parent, null);
			}
			
			public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
			{
				return new EtatPrepaDADSUTotalisation(parent, mainManager);
			}
		}
		
		/// This type supports the payroll model infrastructure and is not intended to be used directly from application code.
		/// <summary>
		/// EtatPrepaDADSUTotalisation.FACTORY.
		/// </summary>
		public static readonly EtatPrepaDADSUTotalisation.Factory FACTORY = new EtatPrepaDADSUTotalisation.Factory();
		
		/// <summary>
		/// Chains to the private constructor so that the static FACTORY, created when the type was
		/// initialized, reaches the base together with the parent and the manager.
		/// </summary>
		public EtatPrepaDADSUTotalisation(object parent, UbiMainManager mainManager) : 
				this(parent, mainManager, true)
		{
		}
		
		/// <summary>
		/// Equivalent to the two-argument constructor with a null manager.
		/// </summary>
		public EtatPrepaDADSUTotalisation(object parent) : 
				this(parent, null)
		{
		}
		
		private EtatPrepaDADSUTotalisation(object parent, UbiMainManager mainManager, bool generatedConstructor) : 
				base(FACTORY, parent, mainManager)
		{
		}
		
		/// <summary>
		/// Lets a subclass supply its own model object, but the property setters still look up
		/// their domains on the static FACTORY.
		/// </summary>
		protected EtatPrepaDADSUTotalisation(AlteTra.Model.EtatsDePaie.EtatPrepaDADSUTotalisationModel factory, object parent, UbiMainManager mainManager) : 
				base(factory, parent, mainManager)
		{
		}
		
		public string SiretDeclarant
		{
			get
			{
				return _siretDeclarant;
			}
			set
			{
				_siretDeclarant = value;
			}
		}
		
		public string Adresse1Declarant
		{
			get
			{
				return _adresse1Declarant;
			}
			set
			{
				_adresse1Declarant = value;
			}
		}
		
		public string Adresse2Declarant
		{
			get
			{
				return _adresse2Declarant;
			}
			set
			{
				_adresse2Declarant = value;
			}
		}
		
		public string CodePostalDeclarant
		{
			get
			{
				return _codePostalDeclarant;
			}
			set
			{
				_codePostalDeclarant = value;
			}
		}
		
		public string VilleDeclarant
		{
			get
			{
				return _villeDeclarant;
			}
			set
			{
				_villeDeclarant = value;
			}
		}
		
		public decimal NbHeuresTravailleesTotal
		{
			get
			{
				return _nbHeuresTravailleesTotal;
			}
			set
			{
				// This shows the shared setter pattern. Assigning 151.67 sends the boxed value to
				// ConvertValue, and the decimal that comes back is stored, so the getter returns
				// the converted value rather than necessarily the one assigned. A null or
				// non-decimal result makes the unboxing cast throw and leaves the field as it was.
				_nbHeuresTravailleesTotal = ((decimal)(FACTORY.NbHeuresTravailleesTotalProperty.Domain.ConvertValue(MainManager, value)));
			}
		}
		
		public decimal MontantCSGTotal
		{
			get
			{
				return _montantCSGTotal;
			}
			set
			{
				_montantCSGTotal = ((decimal)(FACTORY.MontantCSGTotalProperty.Domain.ConvertValue(MainManager, value)));
			}
		}
		
		public decimal MontantTotaliteTotal
		{
			get
			{
				return _montantTotaliteTotal;
			}
			set
			{
				_montantTotaliteTotal = ((decimal)(FACTORY.MontantTotaliteTotalProperty.Domain.ConvertValue(MainManager, value)));
			}
		}
		
		public decimal MontantPlafondTotal
		{
			get
			{
				return _montantPlafondTotal;
			}
			set
			{
				_montantPlafondTotal = ((decimal)(FACTORY.MontantPlafondTotalProperty.Domain.ConvertValue(MainManager, value)));
			}
		}
		
		public decimal MontantExoCasPartTotal
		{
			get
			{
				return _montantExoCasPartTotal;
			}
			set
			{
				_montantExoCasPartTotal = ((decimal)(FACTORY.MontantExoCasPartTotalProperty.Domain.ConvertValue(MainManager, value)));
			}
		}
		
		public decimal MontantBaseBrutFiscaleTotal
		{
			get
			{
				return _montantBaseBrutFiscaleTotal;
			}
			set
			{
				_montantBaseBrutFiscaleTotal = ((decimal)(FACTORY.MontantBaseBrutFiscaleTotalProperty.Domain.ConvertValue(MainManager, value)));
			}
		}
		
		public decimal MontantRemunerationNetteTotal
		{
			get
			{
				return _montantRemunerationNetteTotal;
			}
			set
			{
				_montantRemunerationNetteTotal = ((decimal)(FACTORY.MontantRemunerationNetteTotalProperty.Domain.ConvertValue(MainManager, value)));
			}
		}
		
		public decimal MontantAvantagesEnNatureTotal
		{
			get
			{
				return _montantAvantagesEnNatureTotal;
			}
			set
			{
				_montantAvantagesEnNatureTotal = ((decimal)(FACTORY.MontantAvantagesEnNatureTotalProperty.Domain.ConvertValue(MainManager, value)));
			}
		}
		
		public decimal MontantFraisProfessionnelsTotal
		{
			get
			{
				return _montantFraisProfessionnelsTotal;
			}
			set
			{
				_montantFraisProfessionnelsTotal = ((decimal)(FACTORY.MontantFraisProfessionnelsTotalProperty.Domain.ConvertValue(MainManager, value)));
			}
		}
		
		public decimal MontantExo1Total
		{
			get
			{
				return _montantExo1Total;
			}
			set
			{
				_montantExo1Total = ((decimal)(FACTORY.MontantExo1TotalProperty.Domain.ConvertValue(MainManager, value)));
			}
		}
		
		public decimal MontantExo2Total
		{
			get
			{
				return _montantExo2Total;
			}
			set
			{
				_montantExo2Total = ((decimal)(FACTORY.MontantExo2TotalProperty.Domain.ConvertValue(MainManager, value)));
			}
		}
		
		public decimal MontantTauxAT1Total
		{
			get
			{
				return _montantTauxAT1Total;
			}
			set
			{
				// Each total has its own property on FACTORY, so a change to one property's domain
				// affects only that total's setter.
				_montantTauxAT1Total = ((decimal)(FACTORY.MontantTauxAT1TotalProperty.Domain.ConvertValue(MainManager, value)));
			}
		}
		
		public decimal MontantTauxAT2Total
		{
			get
			{
				return _montantTauxAT2Total;
			}
			set
			{
				_montantTauxAT2Total = ((decimal)(FACTORY.MontantTauxAT2TotalProperty.Domain.ConvertValue(MainManager, value)));
			}
		}
		
		public decimal MontantTotalImposableTotal
		{
			get
			{
				return _montantTotalImposableTotal;
			}
			set
			{
				_montantTotalImposableTotal = ((decimal)(FACTORY.MontantTotalImposableTotalProperty.Domain.ConvertValue(MainManager, value)));
			}
		}
		
		public decimal MontantTauxMajore1Total
		{
			get
			{
				return _montantTauxMajore1Total;
			}
			set
			{
				_montantTauxMajore1Total = ((decimal)(FACTORY.MontantTauxMajore1TotalProperty.Domain.ConvertValue(MainManager, value)));
			}
		}
		
		public decimal MontantTauxMajore2Total
		{
			get
			{
				return _montantTauxMajore2Total;
			}
			set
			{
				// As with the other totals, the field is assigned only after the conversion
				// succeeds, so a failing conversion keeps the previous value.
				_montantTauxMajore2Total = ((decimal)(FACTORY.MontantTauxMajore2TotalProperty.Domain.ConvertValue(MainManager, value)));
			}
		}
		
		public string NomEtablissementDeclarant
		{
			get
			{
				return _nomEtablissementDeclarant;
			}
			// The value is stored as given, with none of the domain conversion that the decimal
			// totals go through.
			set
			{
				_nomEtablissementDeclarant = value;
			}
		}
	}
}
