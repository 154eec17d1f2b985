using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.DateTime;
namespace AlteTra.Model.EtatsDePaie
{
	/// <summary>
	/// Abstract part of EtatPrepaDADSULigneTATModel class.
	/// </summary>
	public abstract class EtatPrepaDADSULigneTATModel : AlteTra.Model.Main.PaieSerializableObject.Factory
	{
		
		#region public UbiProperty NoRisqueProperty
		///<summary>
		/// Accessor for NoRisque property.
		///</summary>
		public readonly UbiProperty NoRisqueProperty;

		
		#endregion //public UbiProperty NoRisqueProperty
		
		#region public UbiProperty TauxAccidentTravailProperty
		///<summary>
		/// Accessor for TauxAccidentTravail property.
		///</summary>
		public readonly UbiProperty TauxAccidentTravailProperty;

		
		#endregion //public UbiProperty TauxAccidentTravailProperty
		
		#region public UbiProperty SalaireEnTotaliteProperty
		///<summary>
		/// Accessor for SalaireEnTotalite property.
		///</summary>
		public readonly UbiProperty SalaireEnTotaliteProperty;

		
		#endregion //public UbiProperty SalaireEnTotaliteProperty
		
		/// <summary>
		/// Constructor for abstract Model.
		/// </summary>
		protected EtatPrepaDADSULigneTATModel(string name, Type type)
			: base(name, type)
		{
			// The risk number is free text of up to 100 characters, compared without regard to
			// case, and may be null.
			this.NoRisqueProperty = new UbiProperty(this, "NoRisque", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.NoCase, UbiString.Domain.CharConstraintEnum.None, false, true));
			// This is the only rate in these records. It uses a narrower 10-digit, 5-decimal
			// domain tagged "DecimalTaux", passes true where the amounts pass false, and has no
			// NotNull flag, so a line may have no rate.
			this.TauxAccidentTravailProperty = new UbiProperty(this, "TauxAccidentTravail", UbiDecimal.Domain.Make(10, 5, true, "DecimalTaux"));
			// The full salary is required and uses the standard amount domain, unlike the optional
			// rate above.
			this.SalaireEnTotaliteProperty = new UbiProperty(this, "SalaireEnTotalite", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
			// This runs after the three properties exist.
			ConstructorUserCode();
		}
		
		/// <summary>
		/// Create a collection of IEtatPrepaDADSULigneTAT objects.
		/// </summary>
		public UbiList<IEtatPrepaDADSULigneTAT> NewCollection()
		{
			// The cast depends on the overload below always returning this typed list.
			return (UbiList<IEtatPrepaDADSULigneTAT>) base.NewCollection();
		}

		/// <summary>
		/// Create a collection of IEtatPrepaDADSULigneTAT compatible objects.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// This override decides the element type of every collection the base class builds for
			// this model.
			return new UbiList<IEtatPrepaDADSULigneTAT>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		/// <summary>
		/// Get the default registration key.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// The interface name used as the key must match the one the concrete model registers
			// under.
			return "AlteTra.Model.EtatsDePaie.IEtatPrepaDADSULigneTAT";
		}

		/// <summary>
		/// Create a simple non persistent object.
		/// </summary>
		/// <param name="parent">the parent object of the new object</param>
		/// <returns>the newly created simple object</returns>
		public override UbiSerializableObject CreateObject(object parent)
		{
			// This forwards with a null manager to the overload that always throws.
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
		/// Customize constructor of EtatPrepaDADSULigneTATModel in user domain layers.
		/// </summary>
		private void ConstructorUserCode()
		{
		}
		
	}
	
}
