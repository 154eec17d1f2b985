/*
 * Describes, as metadata, a link row between one CalculDonnee and one Rubrique. Beyond the two
 * mandatory Guid ids it carries Sens and Element enums, several 40-character text fields, two
 * flags, an optional validity date range and two navigation properties. Seven of the properties
 * are marked with SetIsResult right after they are built. Nature and Unite join the id pair in
 * both the ByRubrique index and the secondary key, so those four values together place a row. The
 * constructor builds fields first, then the index and key that read them, then the table name. It
 * ends with ConstructorUserCode, which registers NatureParentSaisie as a preference. The
 * indirection methods and collection helpers work as in the other association models.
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
	public abstract class AssociationCalculDonneeRubriqueModel : AlteTra.Model.Main.PaieTransactableModel, IUbiExtendedIndirectionFactory
	{
		public readonly Valdera.Kernel.Meta.UbiProperty IdCalculDonneeProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty IdRubriqueProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty SensProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty ElementProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty NatureProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DesactiveProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty UniteProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty NatureParentPaieProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty NatureParentSaisieProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty NatureParentProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty NatureParentDefautProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty NatureParentOrigineProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DateDebutValiditeProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DateFinValiditeProperty;
		/// <summary>
		/// Mandatory boolean, like Desactive.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty ZeroSignificatifProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty GroupePaieProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty GroupeSaisieProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty OrigineGroupeDonneeProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty GroupeProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty RubriqueProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty CalculDonneeProperty;
		/// <summary>
		/// Four-column index whose key arrays are filled from fields assigned earlier in the
		/// constructor.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiIndex ByRubriqueIndex;

		/// <summary>
		/// Fields are assigned in an order where each property exists before anything reads it.
		/// Moving the index, key or AddPreferences call above the assignments they use would hand
		/// them null entries.
		/// </summary>
		protected AssociationCalculDonneeRubriqueModel(
			Valdera.Kernel.Meta.UbiBaseWorld world,
			 Type type,
			 string name) : base(world, type, name, "AssociationCalculDonneeRubrique")
		{
			this.IdCalculDonneeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdCalculDonnee", Valdera.Kernel.Core.UbiGuid.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			this.IdRubriqueProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdRubrique", Valdera.Kernel.Core.UbiGuid.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			// Sens and Element are enum domains built from C# enum types and flagged Mandatory, so
			// a row needs both values.
			this.SensProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Sens", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.AjoutEnum), false), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			this.ElementProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Element", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Declarations.TypeElementCalculDonneeEnum), false), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			// Nature, like the other text fields here, uses a 40-character string domain. It
			// carries no Mandatory flag even though it takes part in the index and the secondary
			// key.
			this.NatureProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Nature", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.None, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.DesactiveProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Desactive", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			this.UniteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Unite", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.None, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.NatureParentPaieProperty = new Valdera.Kernel.Meta.UbiProperty(this, "NatureParentPaie", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.None, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			// Built inside parentheses and then marked with SetIsResult. The same two steps apply
			// to NatureParent, NatureParentDefaut, NatureParentOrigine, GroupeSaisie,
			// OrigineGroupeDonnee and Groupe, while NatureParentPaie and GroupePaie stay unmarked.
			this.NatureParentSaisieProperty = (new Valdera.Kernel.Meta.UbiProperty(this, "NatureParentSaisie", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.None, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true)));
			this.NatureParentSaisieProperty.SetIsResult();
			this.NatureParentProperty = (new Valdera.Kernel.Meta.UbiProperty(this, "NatureParent", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.None, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true)));
			this.NatureParentProperty.SetIsResult();
			// The only property in this model given the ReadOnly flag, and it is also marked with
			// SetIsResult.
			this.NatureParentDefautProperty = (new Valdera.Kernel.Meta.UbiProperty(this, "NatureParentDefaut", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.None, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true), Valdera.Kernel.Meta.UbiProperty.Flags.ReadOnly));
			this.NatureParentDefautProperty.SetIsResult();
			// Enum domain built from OrigineNatureParent, passed the same flags value as the
			// navigation properties.
			this.NatureParentOrigineProperty = (new Valdera.Kernel.Meta.UbiProperty(this, "NatureParentOrigine", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Declarations.OrigineNatureParent), false), (Valdera.Kernel.Meta.UbiProperty.Flags)257L));
			this.NatureParentOrigineProperty.SetIsResult();
			// Both validity dates are created without flags, unlike most properties in this model,
			// so either may be left empty.
			this.DateDebutValiditeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateDebutValidite", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
			this.DateFinValiditeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateFinValidite", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
			this.ZeroSignificatifProperty = new Valdera.Kernel.Meta.UbiProperty(this, "ZeroSignificatif", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			this.GroupePaieProperty = new Valdera.Kernel.Meta.UbiProperty(this, "GroupePaie", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.None, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.GroupeSaisieProperty = (new Valdera.Kernel.Meta.UbiProperty(this, "GroupeSaisie", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.None, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true)));
			this.GroupeSaisieProperty.SetIsResult();
			this.OrigineGroupeDonneeProperty = (new Valdera.Kernel.Meta.UbiProperty(this, "OrigineGroupeDonnee", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Declarations.OrigineGroupe), false), (Valdera.Kernel.Meta.UbiProperty.Flags)257L));
			this.OrigineGroupeDonneeProperty.SetIsResult();
			this.GroupeProperty = (new Valdera.Kernel.Meta.UbiProperty(this, "Groupe", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.None, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true)));
			this.GroupeProperty.SetIsResult();
			// Names the target by interface string and looks it up by IdRubrique. Renaming
			// IdRubriqueProperty's name means editing this expression too.
			this.RubriqueProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Rubrique", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.PlanPaie.IRubrique"), "IRubrique.IdxPrimaryKey(IdRubrique)", (Valdera.Kernel.Meta.UbiProperty.Flags)257L);
			this.CalculDonneeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "CalculDonnee", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.Declarations.ICalculDonnee"), "ICalculDonnee.IdxPrimaryKey(IdCalculDonnee)", (Valdera.Kernel.Meta.UbiProperty.Flags)257L);
			// Leads with IdRubrique, then Nature and Unite, then IdCalculDonnee. Entries for one
			// Rubrique therefore group together, further split by Nature and Unite.
			this.ByRubriqueIndex = new Valdera.Kernel.Meta.UbiIndex(this, "ByRubrique", new Valdera.Kernel.Meta.UbiProperty[]{this.IdRubriqueProperty, this.NatureProperty, this.UniteProperty, this.IdCalculDonneeProperty}, true, true, "", true);
			// Leads with IdCalculDonnee, the reverse entry point to the index above. Two rows for
			// the same Rubrique and CalculDonnee differ in this key only through Nature and Unite.
			this.MakeSecondaryKey(new Valdera.Kernel.Meta.UbiProperty[]{this.IdCalculDonneeProperty, this.IdRubriqueProperty, this.NatureProperty, this.UniteProperty}, true);
			this.TableName = "AssociationCalculDonneeRubrique";
			this.CanHaveFactoryPatcher = true;
			// Called last because its body passes NatureParentSaisieProperty, which must already
			// be assigned.
			this.ConstructorUserCode();
		}

		#region IUbiExtendedIndirectionFactory Implementation
		/// <summary>
		/// Gets the indirection property.
		/// </summary>
		/// <param name="reverse">if set to <c>true</c> [reverse].</param>
		public Valdera.Kernel.Meta.UbiProperty GetIndirectionProperty(bool reverse)
		{
			// With reverse false this gives the Rubrique side, otherwise CalculDonnee. The answer
			// stays aligned with GetIndirectionPKProperties for the same flag.
			if (!reverse) { return this.RubriqueProperty; }
			return this.CalculDonneeProperty;
		}

		/// <summary>
		/// Gets the indirection PK properties.
		/// </summary>
		/// <param name="reverse">if set to <c>true</c> [reverse].</param>
		public Valdera.Kernel.Meta.UbiProperty[] GetIndirectionPKProperties(bool reverse)
		{
			// Returns only the matching id, not Nature or Unite, even though those belong to the
			// secondary key.
			if (reverse) { return new UbiProperty[] { this.IdCalculDonneeProperty }; }
			return new UbiProperty[] { this.IdRubriqueProperty };
		}
		#endregion

		#region Helpers
		#region 1) Collection Helper


		/// <summary>
		/// New Collection () : returns a new empty collection of type IAssociationCalculDonneeRubrique=AlteTra.Model.Declarations.IAssociationCalculDonneeRubrique
		/// </summary>
		/// <returns>An empty list of IAssociationCalculDonneeRubrique.</returns>
		public Valdera.Kernel.Collections.UbiList<IAssociationCalculDonneeRubrique> NewCollection()
		{
			// The cast holds only when the base call yields the UbiList from the override below;
			// otherwise it throws InvalidCastException.
			return (Valdera.Kernel.Collections.UbiList<IAssociationCalculDonneeRubrique>)base.NewCollection();
		}

		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// Every argument is forwarded unchanged, with this model as the list's owner.
			return new Valdera.Kernel.Collections.UbiList<IAssociationCalculDonneeRubrique>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion

		#region 2) Factory dependant helpers

		protected override string GetDefaultRegistrationKey()
		{
			// Must equal the full name of IAssociationCalculDonneeRubrique, or registration under
			// this key will not line up with the interface.
			return "AlteTra.Model.Declarations.IAssociationCalculDonneeRubrique";
		}
		#endregion

		public override ResourceManager GetResourceManager()
		{
			// Shares DeclarationsBaseStrings with the other models in this namespace.
			return DeclarationsBaseStrings.ResourceManager;
		}
		#endregion

		#region UserCode

	private void ConstructorUserCode()
	{
	    // Passes a one-element array, so NatureParentSaisie is the only preference this model adds
	    // here.
	    AddPreferences(new[] { this.NatureParentSaisieProperty });
	}

		#endregion
	}
}
