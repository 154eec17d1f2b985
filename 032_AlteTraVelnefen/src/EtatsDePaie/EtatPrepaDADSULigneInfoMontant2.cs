/*
 * Serializable payroll model object holding two name strings and several decimal amounts, created
 * directly or through the nested Factory, whose static FACTORY instance each public constructor
 * passes to the PaieSerializableObject base. The string properties store exactly what they are
 * given. Each decimal setter first passes the value through the matching property domain on
 * FACTORY, using the inherited MainManager, and stores the converted result. Getters return the
 * stored field unchanged, so names read as null and amounts as zero until set.
 */
namespace AlteTra.Velnefen.EtatsDePaie
{
	using System;
	using Valdera.Kernel.Meta;
	using AlteTra.Model.Main;
	
	/// This type supports the payroll model infrastructure and is not intended to be used directly from application code.
	/// <summary>
	/// EtatPrepaDADSULigneInfoMontant2.
	/// </summary>
	[Serializable]
	public class EtatPrepaDADSULigneInfoMontant2 : PaieSerializableObject, AlteTra.Model.EtatsDePaie.IEtatPrepaDADSULigneInfoMontant2
	{
		private string _nomSalarie;
		
		private string _prenomSalarie;
		
		private decimal _montantExo1;
		
		private decimal _montantExo2;
		
		private decimal _montantTotalImposable;
		
		private decimal _montantTATMajore1;
		
		private decimal _montantTATMajore2;
		
		private decimal _montantTauxAT;
		
		/// This type supports the payroll model infrastructure and is not intended to be used directly from application code.
		/// <summary>
		/// EtatPrepaDADSULigneInfoMontant2.Factory.
		/// </summary>
		public sealed class Factory : AlteTra.Model.EtatsDePaie.EtatPrepaDADSULigneInfoMontant2Model
		{
			
			/// <summary>
			/// The model base receives the interface name and the concrete type, which ties this
			/// factory's metadata to EtatPrepaDADSULigneInfoMontant2; the public parameterless
			/// constructor only chains here.
			/// </summary>
			private Factory(bool generatedConstructor) : 
					base("IEtatPrepaDADSULigneInfoMontant2", typeof(EtatPrepaDADSULigneInfoMontant2))
			{
			}
			
			public Factory() : 
					this(true)
			{
			}
			
			/// <summary>
			/// Builds an instance with no main manager; the overload below forwards its manager,
			/// and both paths end in the public two-argument constructor.
			/// </summary>
			public override UbiSerializableObject CreateObject(object parent)
			{
				return new EtatPrepaDADSULigneInfoMontant2(parent, null);
			}
			
			public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
			{
				return new EtatPrepaDADSULigneInfoMontant2(parent, mainManager);
			}
		}
		
		/// This type supports the payroll model infrastructure and is not intended to be used directly from application code.
		/// <summary>
		/// EtatPrepaDADSULigneInfoMontant2.FACTORY.
		/// </summary>
		public static readonly EtatPrepaDADSULigneInfoMontant2.Factory FACTORY = new EtatPrepaDADSULigneInfoMontant2.Factory();
		
		public EtatPrepaDADSULigneInfoMontant2(object parent, UbiMainManager mainManager) : 
				this(parent, mainManager, true)
		{
		}
		
		public EtatPrepaDADSULigneInfoMontant2(object parent) : 
				this(parent, null)
		{
		}
		
		/// <summary>
		/// Every public constructor ends here, and this is what hands the shared static FACTORY to
		/// the base; a subclass that needs another model must use the protected constructor.
		/// </summary>
		private EtatPrepaDADSULigneInfoMontant2(object parent, UbiMainManager mainManager, bool generatedConstructor) : 
				base(FACTORY, parent, mainManager)
		{
		}
		
		/// <summary>
		/// Even for objects built here with another model, the decimal setters still read their
		/// property domains from the static FACTORY, not from this argument.
		/// </summary>
		protected EtatPrepaDADSULigneInfoMontant2(AlteTra.Model.EtatsDePaie.EtatPrepaDADSULigneInfoMontant2Model factory, object parent, UbiMainManager mainManager) : 
				base(factory, parent, mainManager)
		{
		}
		
		public string NomSalarie
		{
			get
			{
				return _nomSalarie;
			}
			set
			{
				_nomSalarie = value;
			}
		}
		
		public string PrenomSalarie
		{
			get
			{
				return _prenomSalarie;
			}
			set
			{
				_prenomSalarie = value;
			}
		}
		
		public decimal MontantExo1
		{
			get
			{
				return _montantExo1;
			}
			set
			{
				// ConvertValue returns an object that is unboxed to decimal, so a null result or a
				// value boxed as any other type throws before the field is assigned; every decimal
				// setter below behaves the same way.
				_montantExo1 = ((decimal)(FACTORY.MontantExo1Property.Domain.ConvertValue(MainManager, value)));
			}
		}
		
		public decimal MontantExo2
		{
			get
			{
				return _montantExo2;
			}
			set
			{
				_montantExo2 = ((decimal)(FACTORY.MontantExo2Property.Domain.ConvertValue(MainManager, value)));
			}
		}
		
		public decimal MontantTotalImposable
		{
			get
			{
				return _montantTotalImposable;
			}
			set
			{
				_montantTotalImposable = ((decimal)(FACTORY.MontantTotalImposableProperty.Domain.ConvertValue(MainManager, value)));
			}
		}
		
		public decimal MontantTATMajore1
		{
			get
			{
				return _montantTATMajore1;
			}
			set
			{
				_montantTATMajore1 = ((decimal)(FACTORY.MontantTATMajore1Property.Domain.ConvertValue(MainManager, value)));
			}
		}
		
		public decimal MontantTATMajore2
		{
			get
			{
				return _montantTATMajore2;
			}
			set
			{
				_montantTATMajore2 = ((decimal)(FACTORY.MontantTATMajore2Property.Domain.ConvertValue(MainManager, value)));
			}
		}
		
		public decimal MontantTauxAT
		{
			get
			{
				return _montantTauxAT;
			}
			set
			{
				_montantTauxAT = ((decimal)(FACTORY.MontantTauxATProperty.Domain.ConvertValue(MainManager, value)));
			}
		}
	}
}
