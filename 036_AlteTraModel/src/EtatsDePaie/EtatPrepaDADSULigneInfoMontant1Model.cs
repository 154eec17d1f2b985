using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.DateTime;
namespace AlteTra.Model.EtatsDePaie
{
	/// <summary>
	/// Abstract part of EtatPrepaDADSULigneInfoMontant1Model class.
	/// </summary>
	public abstract class EtatPrepaDADSULigneInfoMontant1Model : AlteTra.Model.Main.PaieSerializableObject.Factory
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
		
		#region public UbiProperty MontantCSGProperty
		///<summary>
		/// Accessor for MontantCSG property.
		///</summary>
		public readonly UbiProperty MontantCSGProperty;

		
		#endregion //public UbiProperty MontantCSGProperty
		
		#region public UbiProperty MontantTotaliteProperty
		///<summary>
		/// Accessor for MontantTotalite property.
		///</summary>
		public readonly UbiProperty MontantTotaliteProperty;

		
		#endregion //public UbiProperty MontantTotaliteProperty
		
		#region public UbiProperty MontantPlafondProperty
		///<summary>
		/// Accessor for MontantPlafond property.
		///</summary>
		public readonly UbiProperty MontantPlafondProperty;

		
		#endregion //public UbiProperty MontantPlafondProperty
		
		#region public UbiProperty MontantExoCasParticulierProperty
		///<summary>
		/// Accessor for MontantExoCasParticulier property.
		///</summary>
		public readonly UbiProperty MontantExoCasParticulierProperty;

		
		#endregion //public UbiProperty MontantExoCasParticulierProperty
		
		#region public UbiProperty MontantBaseBrutFiscalProperty
		///<summary>
		/// Accessor for MontantBaseBrutFiscal property.
		///</summary>
		public readonly UbiProperty MontantBaseBrutFiscalProperty;

		
		#endregion //public UbiProperty MontantBaseBrutFiscalProperty
		
		
		#region public UbiProperty MontantRemunerationNetteProperty
		///<summary>
		/// Accessor for MontantRemunerationNette property.
		///</summary>
		public readonly UbiProperty MontantRemunerationNetteProperty;

		
		#endregion //public UbiProperty MontantRemunerationNetteProperty
		
		#region public UbiProperty MontantAvantagesEnNatureProperty
		///<summary>
		/// Accessor for MontantAvantagesEnNature property.
		///</summary>
		public readonly UbiProperty MontantAvantagesEnNatureProperty;

		
		#endregion //public UbiProperty MontantAvantagesEnNatureProperty
		
		#region public UbiProperty MontantFraisProfessionnelsProperty
		///<summary>
		/// Accessor for MontantFraisProfessionnels property.
		///</summary>
		public readonly UbiProperty MontantFraisProfessionnelsProperty;

		
		#endregion //public UbiProperty MontantFraisProfessionnelsProperty
		
		/// <summary>
		/// Constructor for abstract Model.
		/// </summary>
		protected EtatPrepaDADSULigneInfoMontant1Model(string name, Type type)
			: base(name, type)
		{
			// Both name fields are limited to 100 characters and compared without regard to case,
			// so sorting or matching on them treats upper and lower case as equal. Unlike the
			// amounts below, they carry no NotNull flag.
			this.NomSalarieProperty = new UbiProperty(this, "NomSalarie", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.NoCase, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.PrenomSalarieProperty = new UbiProperty(this, "PrenomSalarie", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.NoCase, UbiString.Domain.CharConstraintEnum.None, false, true));
			// Every amount uses the same 20-digit, 5-decimal domain tagged "DecimalMontant" and is
			// flagged NotNull, so a line needs a value for each amount even when it is zero. With
			// 5 of the 20 digits after the point, at most 15 remain for the integer part.
			this.MontantCSGProperty = new UbiProperty(this, "MontantCSG", UbiDecimal.Domain.Make(20, 5, false,"DecimalMontant"),UbiProperty.Flags.NotNull);
			this.MontantTotaliteProperty = new UbiProperty(this, "MontantTotalite", UbiDecimal.Domain.Make(20, 5, false,"DecimalMontant"),UbiProperty.Flags.NotNull);
			this.MontantPlafondProperty = new UbiProperty(this, "MontantPlafond", UbiDecimal.Domain.Make(20, 5, false,"DecimalMontant"),UbiProperty.Flags.NotNull);
			this.MontantExoCasParticulierProperty = new UbiProperty(this, "MontantExoCasParticulier", UbiDecimal.Domain.Make(20, 5, false,"DecimalMontant"),UbiProperty.Flags.NotNull);
			this.MontantBaseBrutFiscalProperty = new UbiProperty(this, "MontantBaseBrutFiscal", UbiDecimal.Domain.Make(20, 5, false,"DecimalMontant"),UbiProperty.Flags.NotNull);
			// The net pay, benefits in kind and professional expenses amounts keep the same domain
			// and flag as the amounts above. A new amount should follow the same pattern so the
			// line stays consistent with the matching totals.
			this.MontantRemunerationNetteProperty = new UbiProperty(this, "MontantRemunerationNette", UbiDecimal.Domain.Make(20, 5, false,"DecimalMontant"),UbiProperty.Flags.NotNull);
			this.MontantAvantagesEnNatureProperty = new UbiProperty(this, "MontantAvantagesEnNature", UbiDecimal.Domain.Make(20, 5, false,"DecimalMontant"),UbiProperty.Flags.NotNull);
			this.MontantFraisProfessionnelsProperty = new UbiProperty(this, "MontantFraisProfessionnels", UbiDecimal.Domain.Make(20, 5, false,"DecimalMontant"),UbiProperty.Flags.NotNull);
			// This runs after every property is created, so any customisation placed here can
			// already use all of the property accessors.
			ConstructorUserCode();
		}
		
		/// <summary>
		/// Create a collection of IEtatPrepaDADSULigneInfoMontant1 objects.
		/// </summary>
		public UbiList<IEtatPrepaDADSULigneInfoMontant1> NewCollection()
		{
			// This casts the base result to the typed list, which only works because the overload
			// below always builds a UbiList of this interface.
			return (UbiList<IEtatPrepaDADSULigneInfoMontant1>) base.NewCollection();
		}

		/// <summary>
		/// Create a collection of IEtatPrepaDADSULigneInfoMontant1 compatible objects.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// The base collection factory calls this override, so this is where the element type
			// of every collection built from this model is fixed.
			return new UbiList<IEtatPrepaDADSULigneInfoMontant1>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		/// <summary>
		/// Get the default registration key.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// This key names the interface, not this abstract class, so lookups resolve to
			// whatever concrete model is registered under that interface. Changing the string
			// breaks those lookups.
			return "AlteTra.Model.EtatsDePaie.IEtatPrepaDADSULigneInfoMontant1";
		}

		/// <summary>
		/// Create a simple non persistent object.
		/// </summary>
		/// <param name="parent">the parent object of the new object</param>
		/// <returns>the newly created simple object</returns>
		public override UbiSerializableObject CreateObject(object parent)
		{
			// This overload delegates with a null manager, so it always ends in the throwing
			// overload below.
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
		/// Customize constructor of EtatPrepaDADSULigneInfoMontant1Model in user domain layers.
		/// </summary>
		private void ConstructorUserCode()
		{
		}
		
	}
	
}
