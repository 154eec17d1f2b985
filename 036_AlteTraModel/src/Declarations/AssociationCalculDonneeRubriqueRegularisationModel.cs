/*
 * Describes, as kernel metadata, the table that links one CalculDonneeRegularisation record to one
 * Rubrique record through two mandatory Guid columns. The constructor builds every property, the
 * ByRubrique index and a secondary key, sets the table name, and calls ConstructorUserCode last.
 * The two indirection methods expose the link from either side and must stay paired. Both
 * collection factories yield lists typed to IAssociationCalculDonneeRubriqueRegularisation.
 */
using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Declarations
{
	/// <summary>
	/// Abstract, so a subclass supplies the world, runtime type and name that the constructor
	/// forwards along with the fixed model name AssociationCalculDonneeRubriqueRegularisation.
	/// </summary>
	[Serializable]
	public abstract class AssociationCalculDonneeRubriqueRegularisationModel : PaieTransactableModel, IUbiExtendedIndirectionFactory
	{
		/// <summary>
		/// Guid keys of the two linked records. Each is the argument of the IdxPrimaryKey
		/// expression of its matching reference property, CalculDonneeRegularisation or Rubrique.
		/// </summary>
		public readonly UbiProperty IdCalculDonneeRegularisationProperty;
		public readonly UbiProperty IdRubriqueProperty;
		public readonly UbiProperty NatureProperty;
		public readonly UbiProperty UniteProperty;
		public readonly UbiProperty DesactiveProperty;
		public readonly UbiProperty ElementProperty;
		/// <summary>
		/// The constructor marks NatureParent, NatureParentDefaut, NatureParentOrigine,
		/// NatureParentSaisie, Groupe, GroupeSaisie and OrigineGroupeDonnee with SetIsResult. It
		/// does not mark NatureParentPaie or GroupePaie.
		/// </summary>
		public readonly UbiProperty NatureParentProperty;
		public readonly UbiProperty NatureParentDefautProperty;
		public readonly UbiProperty NatureParentOrigineProperty;
		public readonly UbiProperty NatureParentPaieProperty;
		public readonly UbiProperty NatureParentSaisieProperty;
		public readonly UbiProperty DateDebutRegularisationProperty;
		public readonly UbiProperty DateFinRegularisationProperty;
		public readonly UbiProperty SensProperty;
		public readonly UbiProperty GroupeProperty;
		public readonly UbiProperty GroupePaieProperty;
		public readonly UbiProperty GroupeSaisieProperty;
		public readonly UbiProperty OrigineGroupeDonneeProperty;
		/// <summary>
		/// Reference properties whose domains are UbiDomainThunk names of the target interfaces.
		/// The CalculDonneeRegularisation thunk uses the exact string that
		/// CalculDonneeRegularisationModel returns from GetDefaultRegistrationKey.
		/// </summary>
		public readonly UbiProperty RubriqueProperty;
		public readonly UbiProperty CalculDonneeRegularisationProperty;
		
		/// <summary>
		/// This index leads with IdRubrique, while the secondary key leads with
		/// IdCalculDonneeRegularisation, so they order rows from opposite ends of the link.
		/// InstanceId closes both.
		/// </summary>
		public readonly UbiIndex ByRubriqueIndex;
	
		protected AssociationCalculDonneeRubriqueRegularisationModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "AssociationCalculDonneeRubriqueRegularisation")
		{
			IdCalculDonneeRegularisationProperty = new UbiProperty(this, "IdCalculDonneeRegularisation", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			IdRubriqueProperty = new UbiProperty(this, "IdRubrique", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			NatureProperty = new UbiProperty(this, "Nature", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			UniteProperty = new UbiProperty(this, "Unite", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			DesactiveProperty = new UbiProperty(this, "Desactive", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
			ElementProperty = new UbiProperty(this, "Element", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeElementCalculDonneeEnum), false), UbiProperty.Flags.Mandatory);
			NatureParentProperty = new UbiProperty(this, "NatureParent", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			NatureParentProperty.SetIsResult();
			NatureParentDefautProperty = new UbiProperty(this, "NatureParentDefaut", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.NotTranslatable);
			NatureParentDefautProperty.SetIsResult();
			NatureParentOrigineProperty = new UbiProperty(this, "NatureParentOrigine", UbiCSharpEnum.Domain.MakeDomain(typeof(OrigineNatureParent), false), UbiProperty.Flags.Mandatory | UbiProperty.Flags.NotTranslatable);
			NatureParentOrigineProperty.SetIsResult();
			NatureParentPaieProperty = new UbiProperty(this, "NatureParentPaie", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			NatureParentSaisieProperty = new UbiProperty(this, "NatureParentSaisie", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			NatureParentSaisieProperty.SetIsResult();
			DateDebutRegularisationProperty = new UbiProperty(this, "DateDebutRegularisation", UbiDate.DefaultDomain, UbiProperty.Flags.Mandatory);
			DateFinRegularisationProperty = new UbiProperty(this, "DateFinRegularisation", UbiDate.DefaultDomain, UbiProperty.Flags.Mandatory);
			SensProperty = new UbiProperty(this, "Sens", UbiCSharpEnum.Domain.MakeDomain(typeof(AjoutEnum), false), UbiProperty.Flags.Mandatory);
			GroupeProperty = new UbiProperty(this, "Groupe", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			GroupeProperty.SetIsResult();
			GroupePaieProperty = new UbiProperty(this, "GroupePaie", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			GroupeSaisieProperty = new UbiProperty(this, "GroupeSaisie", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			GroupeSaisieProperty.SetIsResult();
			OrigineGroupeDonneeProperty = new UbiProperty(this, "OrigineGroupeDonnee", UbiCSharpEnum.Domain.MakeDomain(typeof(OrigineGroupe), false), UbiProperty.Flags.Mandatory | UbiProperty.Flags.NotTranslatable);
			OrigineGroupeDonneeProperty.SetIsResult();
			RubriqueProperty = new UbiProperty(this, "Rubrique", new UbiDomainThunk("AlteTra.Model.PlanPaie.IRubrique"), "IRubrique.IdxPrimaryKey(IdRubrique)", UbiProperty.Flags.Mandatory | UbiProperty.Flags.NotTranslatable);
			CalculDonneeRegularisationProperty = new UbiProperty(this, "CalculDonneeRegularisation", new UbiDomainThunk("AlteTra.Model.Declarations.ICalculDonneeRegularisation"), "ICalculDonneeRegularisation.IdxPrimaryKey(IdCalculDonneeRegularisation)", UbiProperty.Flags.Mandatory | UbiProperty.Flags.NotTranslatable);
			ByRubriqueIndex = new UbiIndex(this, "ByRubrique", new UbiProperty[] {IdRubriqueProperty, IdCalculDonneeRegularisationProperty, InstanceIdProperty}, true, true, "", true);
			// CalculDonneeRegularisationModel reads this five-property key as
			// IdxSecondaryKey(InstanceId,*,*,*,*). It puts the parent's InstanceId in the
			// IdCalculDonneeRegularisation slot and wildcards the other four. Reordering or
			// resizing this array would no longer line up with that expression.
			MakeSecondaryKey(new UbiProperty[] {IdCalculDonneeRegularisationProperty, IdRubriqueProperty, NatureProperty, UniteProperty, InstanceIdProperty}, true);
			TableName = "AssociationCalculDonneeRubriqueRegularisation"; // NOI18N
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}
		
	/// <summary>
	/// Pairs with GetIndirectionPKProperties. For either value of reverse, the reference returned
	/// here takes the Guid returned there in its IdxPrimaryKey expression: false gives Rubrique and
	/// IdRubrique, true gives CalculDonneeRegularisation and IdCalculDonneeRegularisation.
	/// </summary>
	public UbiProperty GetIndirectionProperty(bool reverse)
		{
			if(!reverse)
				return RubriqueProperty;
			return CalculDonneeRegularisationProperty;
		}

		public UbiProperty[] GetIndirectionPKProperties(bool reverse)
		{
			// A new one-element array is allocated on every call, so a caller that changes the
			// array does not affect the model's fields.
			return reverse ? new UbiProperty[] { IdCalculDonneeRegularisationProperty } : new UbiProperty[] { IdRubriqueProperty };
		}

		/// <summary>
		/// Hides the base parameterless NewCollection behind a typed result. The cast throws
		/// InvalidCastException unless the base call returns a UbiList of this interface, such as
		/// the one the override below builds.
		/// </summary>
		public new UbiList<IAssociationCalculDonneeRubriqueRegularisation> NewCollection() => (UbiList<IAssociationCalculDonneeRubriqueRegularisation>) base.NewCollection();

		/// <summary>
		/// Wraps the contents, sort expressions, sort bits and restricting values in a list typed
		/// to the association interface. It passes this model first and keeps the readOnly choice.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) 
			=> new UbiList<IAssociationCalculDonneeRubriqueRegularisation>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		/// <summary>
		/// Returned as a literal, so renaming the interface or its namespace needs this string
		/// changed too.
		/// </summary>
		protected override string GetDefaultRegistrationKey() => "AlteTra.Model.Declarations.IAssociationCalculDonneeRubriqueRegularisation";

		public override ResourceManager GetResourceManager() => DeclarationsBaseStrings.ResourceManager;

		#region User Code Section
		//Add your code wherever you need
		private void ConstructorUserCode()
		{
		}
		#endregion
	}
}
