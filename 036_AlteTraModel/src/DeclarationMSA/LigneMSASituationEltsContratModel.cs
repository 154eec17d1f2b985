/*
 * Defines an abstract, serializable domain for ILigneMSASituationEltsContrat rows on top of
 * LigneMSASalarieModel, describing contract elements through twenty-four properties. Each current
 * value is paired with an Initial or Initiale copy built with the same domain, giving twelve
 * pairs: one date pair, three nullable Int32 pairs and eight string pairs. The constructor creates
 * all of them with this domain as owner, then sets the table name and disables factory patching.
 * Typed lists come from the NewCollection pair, and strings come from the resource manager shared
 * across DeclarationMSA.
 */
using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationMSA
{
	[Serializable] public abstract class LigneMSASituationEltsContratModel : LigneMSASalarieModel
	{
		/// <summary>
		/// The first ten fields are current values and the next ten are their Initial copies in
		/// alphabetical order. The last four fields are the PourcentageTempsPartiel and
		/// DureeContrat pairs, each listed current value first. The constructor assigns the fields
		/// in this same order, so a new pair is easiest to check when placed in both lists alike.
		/// </summary>
		public readonly UbiProperty DateEffetProperty;
		public readonly UbiProperty DeptLieuTravailProperty;
		public readonly UbiProperty CommuneLieuTravailProperty;
		public readonly UbiProperty CodeOptionTempsPleinProperty;
		public readonly UbiProperty CodeCddCdiProperty;
		public readonly UbiProperty NombreHeureConventionProperty;
		public readonly UbiProperty NiveauCoefHierarchiqueProperty;
		public readonly UbiProperty PeriodiciteDureeTravailProperty;
		/// <summary>
		/// SalarieSaisonnier and SalarieHorairesEquivalence are held as strings in the same domain
		/// as the codes, not as a boolean domain. A caller therefore compares them as text.
		/// </summary>
		public readonly UbiProperty SalarieSaisonnierProperty;
		public readonly UbiProperty SalarieHorairesEquivalenceProperty;
		public readonly UbiProperty CodeCddCdiInitialProperty;
		public readonly UbiProperty CodeOptionTempsPleinInitialProperty;
		public readonly UbiProperty CommuneLieuTravailInitialeProperty;
		public readonly UbiProperty DateEffetInitialeProperty;
		public readonly UbiProperty DeptLieuTravailInitialProperty;
		public readonly UbiProperty NiveauCoefHierarchiqueInitialProperty;
		public readonly UbiProperty NombreHeureConventionInitialProperty;
		public readonly UbiProperty PeriodiciteDureeTravailInitialeProperty;
		public readonly UbiProperty SalarieHorairesEquivalenceInitialProperty;
		public readonly UbiProperty SalarieSaisonnierInitialProperty;
		public readonly UbiProperty PourcentageTempsPartielProperty;
		public readonly UbiProperty PourcentageTempsPartielInitialProperty;
		public readonly UbiProperty DureeContratProperty;
		public readonly UbiProperty DureeContratInitialeProperty;
		protected LigneMSASituationEltsContratModel(UbiBaseWorld world, Type type, string name): base(world, type, name, "LigneMSASituationEltsContrat")
		{
			// DateEffet and DateEffetInitiale both use UbiDate.DefaultDomain. Nothing here ties
			// DateEffet to the activity or suspension dates defined by the sibling line domains.
			DateEffetProperty = new UbiProperty(this, "DateEffet", UbiDate.DefaultDomain);
			DeptLieuTravailProperty = new UbiProperty(this, "DeptLieuTravail", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			CommuneLieuTravailProperty = new UbiProperty(this, "CommuneLieuTravail", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			CodeOptionTempsPleinProperty = new UbiProperty(this, "CodeOptionTempsPlein", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			CodeCddCdiProperty = new UbiProperty(this, "CodeCddCdi", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			// NombreHeureConvention is a nullable Int32, so a row can leave it empty instead of
			// storing zero. Its Initial copy is built the same way.
			NombreHeureConventionProperty = new UbiProperty(this, "NombreHeureConvention", UbiInteger.Int32Domain.MakeNullable());
			// Although NiveauCoefHierarchique is named a coefficient, it is declared as a string
			// and not as a number.
			NiveauCoefHierarchiqueProperty = new UbiProperty(this, "NiveauCoefHierarchique", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			PeriodiciteDureeTravailProperty = new UbiProperty(this, "PeriodiciteDureeTravail", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			SalarieSaisonnierProperty = new UbiProperty(this, "SalarieSaisonnier", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			SalarieHorairesEquivalenceProperty = new UbiProperty(this, "SalarieHorairesEquivalence", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			CodeCddCdiInitialProperty = new UbiProperty(this, "CodeCddCdiInitial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			CodeOptionTempsPleinInitialProperty = new UbiProperty(this, "CodeOptionTempsPleinInitial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			CommuneLieuTravailInitialeProperty = new UbiProperty(this, "CommuneLieuTravailInitiale", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			DateEffetInitialeProperty = new UbiProperty(this, "DateEffetInitiale", UbiDate.DefaultDomain);
			DeptLieuTravailInitialProperty = new UbiProperty(this, "DeptLieuTravailInitial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			NiveauCoefHierarchiqueInitialProperty = new UbiProperty(this, "NiveauCoefHierarchiqueInitial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			NombreHeureConventionInitialProperty = new UbiProperty(this, "NombreHeureConventionInitial", UbiInteger.Int32Domain.MakeNullable());
			PeriodiciteDureeTravailInitialeProperty = new UbiProperty(this, "PeriodiciteDureeTravailInitiale", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			SalarieHorairesEquivalenceInitialProperty = new UbiProperty(this, "SalarieHorairesEquivalenceInitial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			SalarieSaisonnierInitialProperty = new UbiProperty(this, "SalarieSaisonnierInitial", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.In, UbiString.Domain.CharConstraintEnum.None, false, true));
			// PourcentageTempsPartiel and its Initial copy are nullable Int32. No bounds are
			// supplied here beyond whatever Int32Domain carries.
			PourcentageTempsPartielProperty = new UbiProperty(this, "PourcentageTempsPartiel", UbiInteger.Int32Domain.MakeNullable());
			PourcentageTempsPartielInitialProperty = new UbiProperty(this, "PourcentageTempsPartielInitial", UbiInteger.Int32Domain.MakeNullable());
			// DureeContrat and DureeContratInitiale, also nullable Int32, are the last properties
			// created before TableName is assigned.
			DureeContratProperty = new UbiProperty(this, "DureeContrat", UbiInteger.Int32Domain.MakeNullable());
			DureeContratInitialeProperty = new UbiProperty(this, "DureeContratInitiale", UbiInteger.Int32Domain.MakeNullable());
			// TableName repeats the literal handed to the base constructor, so a rename touches
			// both places.
			TableName = "LigneMSASituationEltsContrat";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}
		
		public UbiList<ILigneMSASituationEltsContrat> NewCollection()
		{
			// The cast to UbiDomain reaches the inherited parameterless NewCollection instead of
			// recursing into this one. The result must be a
			// UbiList<ILigneMSASituationEltsContrat>, or the cast throws.
			return (UbiList<ILigneMSASituationEltsContrat>)((Valdera.Kernel.Meta.UbiDomain)this).NewCollection();
		}
		
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// This method forwards every argument unchanged and adds only the element type and
			// this domain as owner of the list.
			return new UbiList<ILigneMSASituationEltsContrat>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		
		protected override string GetDefaultRegistrationKey()
		{
		 	return "AlteTra.Model.DeclarationMSA.ILigneMSASituationEltsContrat";
		}
		
		public override ResourceManager GetResourceManager()
		{
			return DeclarationMSABaseStrings.ResourceManager;
		}
		
		private void ConstructorUserCode()
		{
		}
	}
}
