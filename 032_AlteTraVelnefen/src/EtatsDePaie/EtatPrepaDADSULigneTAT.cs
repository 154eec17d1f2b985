namespace AlteTra.Velnefen.EtatsDePaie
{
	using System;
	using Valdera.Kernel.Meta;
	using AlteTra.Model.Main;
	
	/// This type supports the payroll model infrastructure and is not intended to be used directly from application code.
	/// <summary>
	/// EtatPrepaDADSULigneTAT.
	/// </summary>
	[Serializable]
	public class EtatPrepaDADSULigneTAT : PaieSerializableObject, AlteTra.Model.EtatsDePaie.IEtatPrepaDADSULigneTAT
	{
		private string _noRisque;
		
		private System.Nullable<decimal> _tauxAccidentTravail;
		
		private decimal _salaireEnTotalite;
		
		/// This type supports the payroll model infrastructure and is not intended to be used directly from application code.
		/// <summary>
		/// EtatPrepaDADSULigneTAT.Factory.
		/// </summary>
		public sealed class Factory : AlteTra.Model.EtatsDePaie.EtatPrepaDADSULigneTATModel
		{
			
			private Factory(bool generatedConstructor) : 
					base("IEtatPrepaDADSULigneTAT", typeof(EtatPrepaDADSULigneTAT))
			{
			}
			
			public Factory() : 
					this(true)
			{
			}
			
			public override UbiSerializableObject CreateObject(object parent)
			{
				// Builds the line without a UbiMainManager. Domain conversions in the setters then
				// receive a null MainManager.
				return new EtatPrepaDADSULigneTAT(parent, null);
			}
			
			public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
			{
				return new EtatPrepaDADSULigneTAT(parent, mainManager);
			}
		}
		
		/// This type supports the payroll model infrastructure and is not intended to be used directly from application code.
		/// <summary>
		/// EtatPrepaDADSULigneTAT.FACTORY.
		/// </summary>
		public static readonly EtatPrepaDADSULigneTAT.Factory FACTORY = new EtatPrepaDADSULigneTAT.Factory();
		
		public EtatPrepaDADSULigneTAT(object parent, UbiMainManager mainManager) : 
				this(parent, mainManager, true)
		{
		}
		
		public EtatPrepaDADSULigneTAT(object parent) : 
				this(parent, null)
		{
		}
		
		/// <summary>
		/// Binds to the static FACTORY, which is already initialised when any instance exists
		/// because it is a static readonly field of this class.
		/// </summary>
		private EtatPrepaDADSULigneTAT(object parent, UbiMainManager mainManager, bool generatedConstructor) : 
				base(FACTORY, parent, mainManager)
		{
		}
		
		protected EtatPrepaDADSULigneTAT(AlteTra.Model.EtatsDePaie.EtatPrepaDADSULigneTATModel factory, object parent, UbiMainManager mainManager) : 
				base(factory, parent, mainManager)
		{
		}
		
		/// <summary>
		/// The risk number is kept as an unvalidated string, and null is allowed.
		/// </summary>
		public string NoRisque
		{
			get
			{
				return _noRisque;
			}
			set
			{
				_noRisque = value;
			}
		}
		
		public System.Nullable<decimal> TauxAccidentTravail
		{
			get
			{
				return _tauxAccidentTravail;
			}
			set
			{
				// The converted value is unboxed as a nullable decimal, so a null domain result
				// clears the property. A non-null domain result must unbox as
				// decimal for the cast to succeed.
				_tauxAccidentTravail = ((System.Nullable<decimal>)(FACTORY.TauxAccidentTravailProperty.Domain.ConvertValue(MainManager, value)));
			}
		}
		
		public decimal SalaireEnTotalite
		{
			get
			{
				return _salaireEnTotalite;
			}
			set
			{
				// The full salary amount is normalised by its own property domain before storage.
				_salaireEnTotalite = ((decimal)(FACTORY.SalaireEnTotaliteProperty.Domain.ConvertValue(MainManager, value)));
			}
		}
	}
}
