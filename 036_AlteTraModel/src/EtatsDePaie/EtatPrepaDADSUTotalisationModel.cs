using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.DateTime;
namespace AlteTra.Model.EtatsDePaie
{
	/// <summary>
	/// Abstract part of EtatPrepaDADSUTotalisationModel class.
	/// </summary>
	public abstract class EtatPrepaDADSUTotalisationModel : AlteTra.Model.Main.PaieSerializableObject.Factory
	{
		
		#region public UbiProperty SiretDeclarantProperty
		///<summary>
		/// Accessor for SiretDeclarant property.
		///</summary>
		public readonly UbiProperty SiretDeclarantProperty;

		
		#endregion //public UbiProperty SiretDeclarantProperty
		
		#region public UbiProperty Adresse1DeclarantProperty
		///<summary>
		/// Accessor for Adresse1Declarant property.
		///</summary>
		public readonly UbiProperty Adresse1DeclarantProperty;

		
		#endregion //public UbiProperty Adresse1DeclarantProperty
		
		#region public UbiProperty Adresse2DeclarantProperty
		///<summary>
		/// Accessor for Adresse2Declarant property.
		///</summary>
		public readonly UbiProperty Adresse2DeclarantProperty;

		
		#endregion //public UbiProperty Adresse2DeclarantProperty
		
		#region public UbiProperty CodePostalDeclarantProperty
		///<summary>
		/// Accessor for CodePostalDeclarant property.
		///</summary>
		public readonly UbiProperty CodePostalDeclarantProperty;

		
		#endregion //public UbiProperty CodePostalDeclarantProperty
		
		#region public UbiProperty VilleDeclarantProperty
		///<summary>
		/// Accessor for VilleDeclarant property.
		///</summary>
		public readonly UbiProperty VilleDeclarantProperty;

		
		#endregion //public UbiProperty VilleDeclarantProperty
		
		#region public UbiProperty NbHeuresTravailleesTotalProperty
		///<summary>
		/// Accessor for NbHeuresTravailleesTotal property.
		///</summary>
		public readonly UbiProperty NbHeuresTravailleesTotalProperty;

		
		#endregion //public UbiProperty NbHeuresTravailleesTotalProperty
		
		#region public UbiProperty MontantCSGTotalProperty
		///<summary>
		/// Accessor for MontantCSGTotal property.
		///</summary>
		public readonly UbiProperty MontantCSGTotalProperty;

		
		#endregion //public UbiProperty MontantCSGTotalProperty
		
		#region public UbiProperty MontantTotaliteTotalProperty
		///<summary>
		/// Accessor for MontantTotaliteTotal property.
		///</summary>
		public readonly UbiProperty MontantTotaliteTotalProperty;

		
		#endregion //public UbiProperty MontantTotaliteTotalProperty
		
		#region public UbiProperty MontantPlafondTotalProperty
		///<summary>
		/// Accessor for MontantPlafondTotal property.
		///</summary>
		public readonly UbiProperty MontantPlafondTotalProperty;

		
		#endregion //public UbiProperty MontantPlafondTotalProperty
		
		#region public UbiProperty MontantExoCasPartTotalProperty
		///<summary>
		/// Accessor for MontantExoCasPartTotal property.
		///</summary>
		public readonly UbiProperty MontantExoCasPartTotalProperty;

		
		#endregion //public UbiProperty MontantExoCasPartTotalProperty
		
		#region public UbiProperty MontantBaseBrutFiscaleTotalProperty
		///<summary>
		/// Accessor for MontantBaseBrutFiscaleTotal property.
		///</summary>
		public readonly UbiProperty MontantBaseBrutFiscaleTotalProperty;

		
		#endregion //public UbiProperty MontantBaseBrutFiscaleTotalProperty
		
		#region public UbiProperty MontantRemunerationNetteTotalProperty
		///<summary>
		/// Accessor for MontantRemunerationNetteTotal property.
		///</summary>
		public readonly UbiProperty MontantRemunerationNetteTotalProperty;

		
		#endregion //public UbiProperty MontantRemunerationNetteTotalProperty
		
		#region public UbiProperty MontantAvantagesEnNatureTotalProperty
		///<summary>
		/// Accessor for MontantAvantagesEnNatureTotal property.
		///</summary>
		public readonly UbiProperty MontantAvantagesEnNatureTotalProperty;

		
		#endregion //public UbiProperty MontantAvantagesEnNatureTotalProperty
		
		#region public UbiProperty MontantFraisProfessionnelsTotalProperty
		///<summary>
		/// Accessor for MontantFraisProfessionnelsTotal property.
		///</summary>
		public readonly UbiProperty MontantFraisProfessionnelsTotalProperty;

		
		#endregion //public UbiProperty MontantFraisProfessionnelsTotalProperty
		
		#region public UbiProperty MontantExo1TotalProperty
		///<summary>
		/// Accessor for MontantExo1Total property.
		///</summary>
		public readonly UbiProperty MontantExo1TotalProperty;

		
		#endregion //public UbiProperty MontantExo1TotalProperty
		
		#region public UbiProperty MontantExo2TotalProperty
		///<summary>
		/// Accessor for MontantExo2Total property.
		///</summary>
		public readonly UbiProperty MontantExo2TotalProperty;

		
		#endregion //public UbiProperty MontantExo2TotalProperty
		
		#region public UbiProperty MontantTauxAT1TotalProperty
		///<summary>
		/// Accessor for MontantTauxAT1Total property.
		///</summary>
		public readonly UbiProperty MontantTauxAT1TotalProperty;

		
		#endregion //public UbiProperty MontantTauxAT1TotalProperty
		
		#region public UbiProperty MontantTauxAT2TotalProperty
		///<summary>
		/// Accessor for MontantTauxAT2Total property.
		///</summary>
		public readonly UbiProperty MontantTauxAT2TotalProperty;

		
		#endregion //public UbiProperty MontantTauxAT2TotalProperty
		
		#region public UbiProperty MontantTotalImposableTotalProperty
		///<summary>
		/// Accessor for MontantTotalImposableTotal property.
		///</summary>
		public readonly UbiProperty MontantTotalImposableTotalProperty;

		
		#endregion //public UbiProperty MontantTotalImposableTotalProperty
		
		#region public UbiProperty MontantTauxMajore1TotalProperty
		///<summary>
		/// Accessor for MontantTauxMajore1Total property.
		///</summary>
		public readonly UbiProperty MontantTauxMajore1TotalProperty;

		
		#endregion //public UbiProperty MontantTauxMajore1TotalProperty
		
		#region public UbiProperty MontantTauxMajore2TotalProperty
		///<summary>
		/// Accessor for MontantTauxMajore2Total property.
		///</summary>
		public readonly UbiProperty MontantTauxMajore2TotalProperty;

		
		#endregion //public UbiProperty MontantTauxMajore2TotalProperty
		
		#region public UbiProperty NomEtablissementDeclarantProperty
		///<summary>
		/// Accessor for NomEtablissementDeclarant property.
		///</summary>
		public readonly UbiProperty NomEtablissementDeclarantProperty;

		
		#endregion //public UbiProperty NomEtablissementDeclarantProperty
		
		/// <summary>
		/// Constructor for abstract Model.
		/// </summary>
		protected EtatPrepaDADSUTotalisationModel(string name, Type type)
			: base(name, type)
		{
			// The declarant identifier is limited to 14 characters, while the other text fields
			// allow 100. A longer value does not fit the domain.
			this.SiretDeclarantProperty = new UbiProperty(this, "SiretDeclarant", UbiString.Domain.Make(14, UbiString.Domain.CmpEnum.NoCase, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.Adresse1DeclarantProperty = new UbiProperty(this, "Adresse1Declarant", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.NoCase, UbiString.Domain.CharConstraintEnum.None, false, true));
			this.Adresse2DeclarantProperty = new UbiProperty(this, "Adresse2Declarant", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.NoCase, UbiString.Domain.CharConstraintEnum.None, false, true));
			// The postal code is the only declarant text field flagged NotNull. It also uses the
			// shorter Make overload, without the two trailing flags the other text fields pass,
			// and it is limited to 10 characters.
			this.CodePostalDeclarantProperty = new UbiProperty(this, "CodePostalDeclarant", UbiString.Domain.Make(10, UbiString.Domain.CmpEnum.NoCase, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.NotNull);
			this.VilleDeclarantProperty = new UbiProperty(this, "VilleDeclarant", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.NoCase, UbiString.Domain.CharConstraintEnum.None, false, true));
			// The hours total has two decimals and passes null instead of a domain tag, so it is
			// not formatted like the "DecimalMontant" amounts, for example 1607.00 hours.
			this.NbHeuresTravailleesTotalProperty = new UbiProperty(this, "NbHeuresTravailleesTotal", UbiDecimal.Domain.Make(10, 2, false, null), UbiProperty.Flags.NotNull);
			// Each total below mirrors a per-line amount and is NotNull, so a declaration with no
			// lines should still store zeros, not leave these fields empty.
			this.MontantCSGTotalProperty = new UbiProperty(this, "MontantCSGTotal", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
			this.MontantTotaliteTotalProperty = new UbiProperty(this, "MontantTotaliteTotal", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
			this.MontantPlafondTotalProperty = new UbiProperty(this, "MontantPlafondTotal", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
			this.MontantExoCasPartTotalProperty = new UbiProperty(this, "MontantExoCasPartTotal", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
			this.MontantBaseBrutFiscaleTotalProperty = new UbiProperty(this, "MontantBaseBrutFiscaleTotal", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
			this.MontantRemunerationNetteTotalProperty = new UbiProperty(this, "MontantRemunerationNetteTotal", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
			this.MontantAvantagesEnNatureTotalProperty = new UbiProperty(this, "MontantAvantagesEnNatureTotal", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
			this.MontantFraisProfessionnelsTotalProperty = new UbiProperty(this, "MontantFraisProfessionnelsTotal", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
			this.MontantExo1TotalProperty = new UbiProperty(this, "MontantExo1Total", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
			this.MontantExo2TotalProperty = new UbiProperty(this, "MontantExo2Total", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
			// The AT1 and AT2 totals line up with the two TATMajore amounts, and TauxMajore1 and
			// TauxMajore2 form a separate pair. Keep each pair in step when renaming fields.
			this.MontantTauxAT1TotalProperty = new UbiProperty(this, "MontantTauxAT1Total", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
			this.MontantTauxAT2TotalProperty = new UbiProperty(this, "MontantTauxAT2Total", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
			this.MontantTotalImposableTotalProperty = new UbiProperty(this, "MontantTotalImposableTotal", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
			this.MontantTauxMajore1TotalProperty = new UbiProperty(this, "MontantTauxMajore1Total", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
			this.MontantTauxMajore2TotalProperty = new UbiProperty(this, "MontantTauxMajore2Total", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), UbiProperty.Flags.NotNull);
			// The establishment name is declared after the totals but is declarant text like the
			// address fields above, limited to 100 characters and optional.
			this.NomEtablissementDeclarantProperty = new UbiProperty(this, "NomEtablissementDeclarant", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.NoCase, UbiString.Domain.CharConstraintEnum.None, false, true));
			// This runs after all the declarant and total properties exist.
			ConstructorUserCode();
		}
		
		/// <summary>
		/// Create a collection of IEtatPrepaDADSUTotalisation objects.
		/// </summary>
		public UbiList<IEtatPrepaDADSUTotalisation> NewCollection()
		{
			// The cast holds only because the overload below always builds this typed list.
			return (UbiList<IEtatPrepaDADSUTotalisation>) base.NewCollection();
		}

		/// <summary>
		/// Create a collection of IEtatPrepaDADSUTotalisation compatible objects.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// The base factory calls this override, so it fixes the element type of every
			// collection built from this model.
			return new UbiList<IEtatPrepaDADSUTotalisation>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		/// <summary>
		/// Get the default registration key.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// Renaming this key breaks the lookup of the concrete model registered under the
			// interface.
			return "AlteTra.Model.EtatsDePaie.IEtatPrepaDADSUTotalisation";
		}

		/// <summary>
		/// Create a simple non persistent object.
		/// </summary>
		/// <param name="parent">the parent object of the new object</param>
		/// <returns>the newly created simple object</returns>
		public override UbiSerializableObject CreateObject(object parent)
		{
			// A null manager is passed, which reaches the throwing overload.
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
		/// Customize constructor of EtatPrepaDADSUTotalisationModel in user domain layers.
		/// </summary>
		private void ConstructorUserCode()
		{
		}
		
	}
	
}
