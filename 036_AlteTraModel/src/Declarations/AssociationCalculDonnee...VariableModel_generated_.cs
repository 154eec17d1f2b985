/*
 * Describes, as metadata, a link row between one CalculDonnee and one Variable. The row holds two
 * mandatory Guid ids, a mandatory Sens enum, a Desactive flag, 40-character text fields, an
 * optional validity date range and two navigation properties. Five properties are marked with
 * SetIsResult after construction. The ByVariable index and the secondary key both combine the ids
 * with Nature and Unite, in opposite leading order. The constructor ends with ConstructorUserCode,
 * which registers NatureParentSaisie as a preference. The indirection methods and typed collection
 * helpers follow the same pattern as the Rubrique and Cumul association models.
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

namespace AlteTra.Model.Declarations
{
	[Serializable]
	public abstract class AssociationCalculDonneeVariableModel : AlteTra.Model.Main.PaieTransactableModel, IUbiExtendedIndirectionFactory
	{
		public readonly Valdera.Kernel.Meta.UbiProperty IdCalculDonneeProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty IdVariableProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty SensProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty NatureProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DesactiveProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty UniteProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty NatureParentProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty NatureParentPaieProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty NatureParentSaisieProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty NatureParentDefautProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty NatureParentOrigineProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DateDebutValiditeProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DateFinValiditeProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty VariableProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty CalculDonneeProperty;
		/// <summary>
		/// Filled in the constructor from property fields that must already hold values.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiIndex ByVariableIndex;

		/// <summary>
		/// Assigns properties before the index, key and AddPreferences call that read them;
		/// reordering would place nulls in those arrays.
		/// </summary>
		protected AssociationCalculDonneeVariableModel(
			Valdera.Kernel.Meta.UbiBaseWorld world,
			 Type type,
			 string name) : base(world, type, name, "AssociationCalculDonneeVariable")
		{
			this.IdCalculDonneeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdCalculDonnee", Valdera.Kernel.Core.UbiGuid.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			this.IdVariableProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdVariable", Valdera.Kernel.Core.UbiGuid.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			// Sens is an enum domain built from AjoutEnum, flagged Mandatory.
			this.SensProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Sens", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.AjoutEnum), false), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			// Nature and Unite are optional 40-character strings, yet both are part of the index
			// and the secondary key.
			this.NatureProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Nature", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.None, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.DesactiveProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Desactive", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			this.UniteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Unite", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.None, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			// NatureParent is marked with SetIsResult here. Unlike the Rubrique model, this one
			// has no Element, ZeroSignificatif or group properties.
			this.NatureParentProperty = (new Valdera.Kernel.Meta.UbiProperty(this, "NatureParent", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.None, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true)));
			this.NatureParentProperty.SetIsResult();
			// NatureParentPaie is the only NatureParent field in this model left unmarked by
			// SetIsResult.
			this.NatureParentPaieProperty = new Valdera.Kernel.Meta.UbiProperty(this, "NatureParentPaie", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.None, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.NatureParentSaisieProperty = (new Valdera.Kernel.Meta.UbiProperty(this, "NatureParentSaisie", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.None, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true)));
			this.NatureParentSaisieProperty.SetIsResult();
			// The sole ReadOnly property in this model, also marked with SetIsResult.
			this.NatureParentDefautProperty = (new Valdera.Kernel.Meta.UbiProperty(this, "NatureParentDefaut", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.None, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true), Valdera.Kernel.Meta.UbiProperty.Flags.ReadOnly));
			this.NatureParentDefautProperty.SetIsResult();
			// Enum domain built from OrigineNatureParent, passed the same flags value as the
			// navigation properties.
			this.NatureParentOrigineProperty = (new Valdera.Kernel.Meta.UbiProperty(this, "NatureParentOrigine", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Declarations.OrigineNatureParent), false), (Valdera.Kernel.Meta.UbiProperty.Flags)257L));
			this.NatureParentOrigineProperty.SetIsResult();
			// Both dates carry no flags, so either end of the validity range may be absent.
			this.DateDebutValiditeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateDebutValidite", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
			this.DateFinValiditeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateFinValidite", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
			// Interface name string plus an expression naming IdVariable; renaming
			// IdVariableProperty's name requires editing this string.
			this.VariableProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Variable", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.PlanPaie.IVariable"), "IVariable.IdxPrimaryKey(IdVariable)", (Valdera.Kernel.Meta.UbiProperty.Flags)257L);
			this.CalculDonneeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "CalculDonnee", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.Declarations.ICalculDonnee"), "ICalculDonnee.IdxPrimaryKey(IdCalculDonnee)", (Valdera.Kernel.Meta.UbiProperty.Flags)257L);
			// Leads with IdVariable, so rows for one Variable group together, further ordered by
			// Nature and Unite.
			this.ByVariableIndex = new Valdera.Kernel.Meta.UbiIndex(this, "ByVariable", new Valdera.Kernel.Meta.UbiProperty[]{this.IdVariableProperty, this.NatureProperty, this.UniteProperty, this.IdCalculDonneeProperty}, true, true, "", true);
			// Leads with IdCalculDonnee. Rows sharing both ids are told apart in this key only by
			// Nature and Unite.
			this.MakeSecondaryKey(new Valdera.Kernel.Meta.UbiProperty[]{this.IdCalculDonneeProperty, this.IdVariableProperty, this.NatureProperty, this.UniteProperty}, true);
			this.TableName = "AssociationCalculDonneeVariable";
			this.CanHaveFactoryPatcher = true;
			// Must stay last, since its body reads NatureParentSaisieProperty.
			this.ConstructorUserCode();
		}

		#region IUbiExtendedIndirectionFactory Implementation
		/// <summary>
		/// Gets the indirection property.
		/// </summary>
		/// <param name="reverse">if set to <c>true</c> [reverse].</param>
		public Valdera.Kernel.Meta.UbiProperty GetIndirectionProperty(bool reverse)
		{
			// With reverse false this returns the Variable side, otherwise CalculDonnee, matching
			// the id chosen by GetIndirectionPKProperties for the same flag.
			if (!reverse) { return this.VariableProperty; }
			return this.CalculDonneeProperty;
		}

		/// <summary>
		/// Gets the indirection PK properties.
		/// </summary>
		/// <param name="reverse">if set to <c>true</c> [reverse].</param>
		public Valdera.Kernel.Meta.UbiProperty[] GetIndirectionPKProperties(bool reverse)
		{
			// Returns a single id; Nature and Unite are not included.
			if (reverse) { return new UbiProperty[] { this.IdCalculDonneeProperty }; }
			return new UbiProperty[] { this.IdVariableProperty };
		}
		#endregion

		#region Helpers
		#region 1) Collection Helper


		/// <summary>
		/// New Collection () : returns a new empty collection of type IAssociationCalculDonneeVariable=AlteTra.Model.Declarations.IAssociationCalculDonneeVariable
		/// </summary>
		/// <returns>An empty list of IAssociationCalculDonneeVariable.</returns>
		public Valdera.Kernel.Collections.UbiList<IAssociationCalculDonneeVariable> NewCollection()
		{
			// The cast works only when the base call yields the UbiList from the override below,
			// and otherwise throws InvalidCastException.
			return (Valdera.Kernel.Collections.UbiList<IAssociationCalculDonneeVariable>)base.NewCollection();
		}

		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new Valdera.Kernel.Collections.UbiList<IAssociationCalculDonneeVariable>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion

		#region 2) Factory dependant helpers

		protected override string GetDefaultRegistrationKey()
		{
			// Must equal the full name of IAssociationCalculDonneeVariable for this key to match
			// the interface.
			return "AlteTra.Model.Declarations.IAssociationCalculDonneeVariable";
		}
		#endregion

		public override ResourceManager GetResourceManager()
		{
			return DeclarationsBaseStrings.ResourceManager;
		}
		#endregion

		#region UserCode

	private void ConstructorUserCode()
	{
	    // Adds NatureParentSaisie as the only preference, the same choice the Rubrique model
	    // makes.
	    AddPreferences(new[] { this.NatureParentSaisieProperty });
	}

		#endregion
	}
}
