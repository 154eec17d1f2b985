using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.DateTime;
namespace AlteTra.Model.EtatsDePaie
{
	/// <summary>
	/// Abstract part of EtatPrepaDADSULigneInfoMontant2Model class.
	/// </summary>
	public abstract class EtatPrepaDADSULigneInfoMontant2Model : AlteTra.Model.Main.PaieSerializableObject.Factory
	{
		
		#region public UbiProperty NomSalarieProperty
		///<summary>
		/// Accessor for NomSalarie property.
		///</summary>
		public readonly UbiProperty NomSalarieProperty;

		
		#endregion //public UbiProperty NomSalarieProperty
		
		#region public UbiProperty PrenomSalarieProperty
		///<summary>
		/// Accessor for PrenomSalarie property.
		///</summary>
		public readonly UbiProperty PrenomSalarieProperty;

		
		#endregion //public UbiProperty PrenomSalarieProperty
		
		#region public UbiProperty MontantExo1Property
		///<summary>
		/// Accessor for MontantExo1 property.
		///</summary>
		public readonly UbiProperty MontantExo1Property;

		
		#endregion //public UbiProperty MontantExo1Property
		
		#region public UbiProperty MontantExo2Property
		///<summary>
		/// Accessor for MontantExo2 property.
		///</summary>
		public readonly UbiProperty MontantExo2Property;

		
		#endregion //public UbiProperty MontantExo2Property
		
		#region public UbiProperty MontantTotalImposableProperty
		///<summary>
		/// Accessor for MontantTotalImposable property.
		///</summary>
		public readonly UbiProperty MontantTotalImposableProperty;

		
		#endregion //public UbiProperty MontantTotalImposableProperty
		
		#region public UbiProperty MontantTATMajore1Property
		///<summary>
		/// Accessor for MontantTATMajore1 property.
		///</summary>
		public readonly UbiProperty MontantTATMajore1Property;

		
		#endregion //public UbiProperty MontantTATMajore1Property
		
		#region public UbiProperty MontantTATMajore2Property
		///<summary>
		/// Accessor for MontantTATMajore2 property.
		///</summary>
		public readonly UbiProperty MontantTATMajore2Property;

		
		#endregion //public UbiProperty MontantTATMajore2Property
		
		#region public UbiProperty MontantTauxATProperty
		///<summary>
		/// Accessor for MontantTauxAT property.
		///</summary>
		public readonly UbiProperty MontantTauxATProperty;

		
		#endregion //public UbiProperty MontantTauxATProperty
		
		/// <summary>
		/// Constructor for abstract Model.
		/// </summary>
		protected EtatPrepaDADSULigneInfoMontant2Model(string name, Type type)
			: base(name, type)
		{
			// The employee names again allow up to 100 characters and compare without regard to
			// case. As on the first line record, they are the only optional fields.
			this.NomSalarieProperty = new UbiProperty(this, "NomSalarie", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.NoCase, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.PrenomSalarieProperty = new UbiProperty(this, "PrenomSalarie", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.NoCase, UbiString.Domain.CharConstraintEnum.None, false, true));
			// The exemption, taxable total and accident-rate amounts all share the 20-digit,
			// 5-decimal "DecimalMontant" domain and must not be null. The totalisation record
			// holds NotNull totals under matching names.
			this.MontantExo1Property = new UbiProperty(this, "MontantExo1", UbiDecimal.Domain.Make(20, 5, false,"DecimalMontant"),UbiProperty.Flags.NotNull);
			this.MontantExo2Property = new UbiProperty(this, "MontantExo2", UbiDecimal.Domain.Make(20, 5, false,"DecimalMontant"),UbiProperty.Flags.NotNull);
			this.MontantTotalImposableProperty = new UbiProperty(this, "MontantTotalImposable", UbiDecimal.Domain.Make(20, 5, false,"DecimalMontant"),UbiProperty.Flags.NotNull);
			this.MontantTATMajore1Property = new UbiProperty(this, "MontantTATMajore1", UbiDecimal.Domain.Make(20, 5, false,"DecimalMontant"),UbiProperty.Flags.NotNull);
			this.MontantTATMajore2Property = new UbiProperty(this, "MontantTATMajore2", UbiDecimal.Domain.Make(20, 5, false,"DecimalMontant"),UbiProperty.Flags.NotNull);
			this.MontantTauxATProperty = new UbiProperty(this, "MontantTauxAT", UbiDecimal.Domain.Make(20, 5, false,"DecimalMontant"),UbiProperty.Flags.NotNull);
			// This is called last, so customisations see a fully built set of properties.
			ConstructorUserCode();
		}
		
		/// <summary>
		/// Create a collection of IEtatPrepaDADSULigneInfoMontant2 objects.
		/// </summary>
		public UbiList<IEtatPrepaDADSULigneInfoMontant2> NewCollection()
		{
			// The cast holds because the overload below always returns this typed list.
			return (UbiList<IEtatPrepaDADSULigneInfoMontant2>) base.NewCollection();
		}

		/// <summary>
		/// Create a collection of IEtatPrepaDADSULigneInfoMontant2 compatible objects.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// The base factory calls this override when it builds collections, which fixes their
			// element type.
			return new UbiList<IEtatPrepaDADSULigneInfoMontant2>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		/// <summary>
		/// Get the default registration key.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// Registration goes by the interface name, so renaming this string breaks resolution
			// of the concrete model.
			return "AlteTra.Model.EtatsDePaie.IEtatPrepaDADSULigneInfoMontant2";
		}

		/// <summary>
		/// Create a simple non persistent object.
		/// </summary>
		/// <param name="parent">the parent object of the new object</param>
		/// <returns>the newly created simple object</returns>
		public override UbiSerializableObject CreateObject(object parent)
		{
			// A null manager is passed, which leads straight to the throwing overload.
			return CreateObject(parent, null);
		}

		/// <summary>
		/// Create a simple non persistent object.
		/// </summary>
		/// <param name="parent">the parent object of the new object</param>
		/// <param name="mainManager">the persistence manager to use (optional)</param>
		/// <returns>the newly created simple object</returns>
		public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
		{
			// Do not allow creation of SerializableModel - try model overloading instead
			throw new UbiException("Invalid call on model layer");
		}
		
		/// <summary>
		/// Customize constructor of EtatPrepaDADSULigneInfoMontant2Model in user domain layers.
		/// </summary>
		private void ConstructorUserCode()
		{
		}
		
	}
	
}
