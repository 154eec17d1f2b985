/*
 * Describes the table linking one CalculDonneeRegularisation record to one Variable record. It is
 * laid out like the Rubrique association model, without the Element, Groupe, GroupePaie,
 * GroupeSaisie and OrigineGroupeDonnee columns. The constructor creates the properties, the
 * ByVariable index and a secondary key, sets the table name, and finally calls
 * ConstructorUserCode. GetIndirectionProperty and GetIndirectionPKProperties expose the link from
 * either side. Both collection factories yield lists typed to
 * IAssociationCalculDonneeVariableRegularisation.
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
	/// Abstract: a subclass passes the world, type and name, and this constructor adds the fixed
	/// model name AssociationCalculDonneeVariableRegularisation.
	/// </summary>
	[Serializable]
	public abstract class AssociationCalculDonneeVariableRegularisationModel : PaieTransactableModel, IUbiExtendedIndirectionFactory
	{
		/// <summary>
		/// Guid keys of the two ends. IdVariable feeds the IVariable.IdxPrimaryKey expression of
		/// VariableProperty, and IdCalculDonneeRegularisation feeds the one of
		/// CalculDonneeRegularisationProperty.
		/// </summary>
		public readonly UbiProperty IdCalculDonneeRegularisationProperty;
		public readonly UbiProperty IdVariableProperty;
		public readonly UbiProperty NatureProperty;
		public readonly UbiProperty UniteProperty;
		public readonly UbiProperty DesactiveProperty;
		/// <summary>
		/// The constructor marks NatureParent, NatureParentDefaut, NatureParentOrigine and
		/// NatureParentSaisie with SetIsResult, but not NatureParentPaie.
		/// </summary>
		public readonly UbiProperty NatureParentProperty;
		public readonly UbiProperty NatureParentDefautProperty;
		public readonly UbiProperty NatureParentOrigineProperty;
		public readonly UbiProperty NatureParentPaieProperty;
		public readonly UbiProperty NatureParentSaisieProperty;
		public readonly UbiProperty DateDebutRegularisationProperty;
		public readonly UbiProperty DateFinRegularisationProperty;
		public readonly UbiProperty SensProperty;
		/// <summary>
		/// The thunk names AlteTra.Model.PlanPaie.IVariable as a string, so it is resolved by name
		/// rather than by a compile-time type.
		/// </summary>
		public readonly UbiProperty VariableProperty;
		public readonly UbiProperty CalculDonneeRegularisationProperty;
		
		/// <summary>
		/// This index starts from IdVariable, while the secondary key starts from
		/// IdCalculDonneeRegularisation. Both end with InstanceId.
		/// </summary>
		public readonly UbiIndex ByVariableIndex;
	
		protected AssociationCalculDonneeVariableRegularisationModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "AssociationCalculDonneeVariableRegularisation")
		{
			IdCalculDonneeRegularisationProperty = new UbiProperty(this, "IdCalculDonneeRegularisation", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			IdVariableProperty = new UbiProperty(this, "IdVariable", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
			NatureProperty = new UbiProperty(this, "Nature", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			UniteProperty = new UbiProperty(this, "Unite", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
			DesactiveProperty = new UbiProperty(this, "Desactive", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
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
			VariableProperty = new UbiProperty(this, "Variable", new UbiDomainThunk("AlteTra.Model.PlanPaie.IVariable"), "IVariable.IdxPrimaryKey(IdVariable)", UbiProperty.Flags.Mandatory | UbiProperty.Flags.NotTranslatable);
			CalculDonneeRegularisationProperty = new UbiProperty(this, "CalculDonneeRegularisation", new UbiDomainThunk("AlteTra.Model.Declarations.ICalculDonneeRegularisation"), "ICalculDonneeRegularisation.IdxPrimaryKey(IdCalculDonneeRegularisation)", UbiProperty.Flags.Mandatory | UbiProperty.Flags.NotTranslatable);
			ByVariableIndex = new UbiIndex(this, "ByVariable", new UbiProperty[] {IdVariableProperty, IdCalculDonneeRegularisationProperty, InstanceIdProperty}, true, true, "", true);
			// CalculDonneeRegularisationModel queries this key as
			// IdxSecondaryKey(InstanceId,*,*,*,*). Its InstanceId fills the first slot,
			// IdCalculDonneeRegularisation, and the other four are wildcards. The property count
			// and order here must match that pattern.
			MakeSecondaryKey(new UbiProperty[] {IdCalculDonneeRegularisationProperty, IdVariableProperty, NatureProperty, UniteProperty, InstanceIdProperty}, true);
			TableName = "AssociationCalculDonneeVariableRegularisation"; // NOI18N
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}
		
	/// <summary>
	/// For a given reverse value, the reference returned here is the one whose primary-key
	/// expression uses the Guid that GetIndirectionPKProperties returns: false gives Variable and
	/// IdVariable, true gives CalculDonneeRegularisation and IdCalculDonneeRegularisation.
	/// </summary>
	public UbiProperty GetIndirectionProperty(bool reverse)
		{
			if(!reverse)
				return VariableProperty;
			return CalculDonneeRegularisationProperty;
		}

		public UbiProperty[] GetIndirectionPKProperties(bool reverse)
		{
			return reverse ? new UbiProperty[] { IdCalculDonneeRegularisationProperty } : new UbiProperty[] { IdVariableProperty };
		}

		/// <summary>
		/// The cast succeeds only if the base call returns a UbiList of
		/// IAssociationCalculDonneeVariableRegularisation, as the override below creates. Any other
		/// list type throws InvalidCastException.
		/// </summary>
		public new UbiList<IAssociationCalculDonneeVariableRegularisation> NewCollection() => (UbiList<IAssociationCalculDonneeVariableRegularisation>) base.NewCollection();

		/// <summary>
		/// Builds the typed list with this model first, followed by the caller's contents, sort
		/// settings, restricting values and readOnly flag.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) 
			=> new UbiList<IAssociationCalculDonneeVariableRegularisation>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		protected override string GetDefaultRegistrationKey() => "AlteTra.Model.Declarations.IAssociationCalculDonneeVariableRegularisation";

		public override ResourceManager GetResourceManager() => DeclarationsBaseStrings.ResourceManager;

		#region User Code Section
		//Add your code wherever you need
		private void ConstructorUserCode()
		{
		}
		#endregion
	}
}
