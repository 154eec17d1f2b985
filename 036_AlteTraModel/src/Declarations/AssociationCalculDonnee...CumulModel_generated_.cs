/*
 * Describes, as metadata, a link row that joins one CalculDonnee to one Cumul. The row holds two
 * mandatory Guid ids, a mandatory Sens enum, and two navigation properties whose expressions name
 * the target's IdxPrimaryKey with the matching id. It also carries an index and a secondary key
 * over the id pair. The constructor creates the id properties before the index and key, because
 * those arrays read the fields; it then sets the table name and runs ConstructorUserCode last. The
 * indirection methods let callers walk the link from either side, and the collection helpers
 * return typed lists of IAssociationCalculDonneeCumul.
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
	public abstract class AssociationCalculDonneeCumulModel : AlteTra.Model.Main.PaieTransactableModel, IUbiExtendedIndirectionFactory
	{
		public readonly Valdera.Kernel.Meta.UbiProperty IdCalculDonneeProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty IdCumulProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty SensProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty CumulProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty CalculDonneeProperty;
		public readonly Valdera.Kernel.Meta.UbiIndex ByCumulIndex;

		/// <summary>
		/// Passes the fixed entity name to the base constructor together with world, type and name,
		/// then fills every readonly field. The fields must be set here because they cannot be
		/// assigned later.
		/// </summary>
		protected AssociationCalculDonneeCumulModel(
			Valdera.Kernel.Meta.UbiBaseWorld world,
			 Type type,
			 string name) : base(world, type, name, "AssociationCalculDonneeCumul")
		{
			// Each property registers against this model through its first argument, and both ids
			// use the Guid domain with the Mandatory flag.
			this.IdCalculDonneeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdCalculDonnee", Valdera.Kernel.Core.UbiGuid.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			this.IdCumulProperty = new Valdera.Kernel.Meta.UbiProperty(this, "IdCumul", Valdera.Kernel.Core.UbiGuid.DefaultDomain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			this.SensProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Sens", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.AjoutEnum), false), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			// The target type is named by a string through UbiDomainThunk. The expression names
			// IdCumul, so renaming the id property means editing this string as well.
			this.CumulProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Cumul", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.PlanPaie.ICumul"), "ICumul.IdxPrimaryKey(IdCumul)", (Valdera.Kernel.Meta.UbiProperty.Flags)257L);
			this.CalculDonneeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "CalculDonnee", new Valdera.Kernel.Meta.UbiDomainThunk("AlteTra.Model.Declarations.ICalculDonnee"), "ICalculDonnee.IdxPrimaryKey(IdCalculDonnee)", (Valdera.Kernel.Meta.UbiProperty.Flags)257L);
			// Orders IdCumul before IdCalculDonnee, so rows for one Cumul sort together. The
			// secondary key below uses the opposite order.
			this.ByCumulIndex = new Valdera.Kernel.Meta.UbiIndex(this, "ByCumul", new Valdera.Kernel.Meta.UbiProperty[]{this.IdCumulProperty, this.IdCalculDonneeProperty}, true, true, "", true);
			this.MakeSecondaryKey(new Valdera.Kernel.Meta.UbiProperty[]{this.IdCalculDonneeProperty, this.IdCumulProperty}, true);
			this.TableName = "AssociationCalculDonneeCumul";
			this.CanHaveFactoryPatcher = true;
			// Runs last so that code placed in it sees every property, the index and the key
			// already built.
			this.ConstructorUserCode();
		}

		#region IUbiExtendedIndirectionFactory Implementation
		/// <summary>
		/// Gets the indirection property.
		/// </summary>
		/// <param name="reverse">if set to <c>true</c> [reverse].</param>
		public Valdera.Kernel.Meta.UbiProperty GetIndirectionProperty(bool reverse)
		{
			// With reverse false this returns the Cumul side, and with true the CalculDonnee side.
			// GetIndirectionPKProperties pairs each answer with its matching id, so the two
			// methods must change together.
			if (!reverse) { return this.CumulProperty; }
			return this.CalculDonneeProperty;
		}

		/// <summary>
		/// Gets the indirection PK properties.
		/// </summary>
		/// <param name="reverse">if set to <c>true</c> [reverse].</param>
		public Valdera.Kernel.Meta.UbiProperty[] GetIndirectionPKProperties(bool reverse)
		{
			if (reverse) { return new UbiProperty[] { this.IdCalculDonneeProperty }; }
			return new UbiProperty[] { this.IdCumulProperty };
		}
		#endregion

		#region Helpers
		#region 1) Collection Helper


		/// <summary>
		/// New Collection () : returns a new empty collection of type IAssociationCalculDonneeCumul=AlteTra.Model.Declarations.IAssociationCalculDonneeCumul
		/// </summary>
		/// <returns>An empty list of IAssociationCalculDonneeCumul.</returns>
		public Valdera.Kernel.Collections.UbiList<IAssociationCalculDonneeCumul> NewCollection()
		{
			// The cast succeeds only if the base call yields the UbiList built by the override
			// below; any other collection type makes it throw InvalidCastException.
			return (Valdera.Kernel.Collections.UbiList<IAssociationCalculDonneeCumul>)base.NewCollection();
		}

		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			// Binds the list to this model and passes contents, sort expressions, sortBits,
			// restricting values and readOnly through unchanged.
			return new Valdera.Kernel.Collections.UbiList<IAssociationCalculDonneeCumul>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		#endregion

		#region 2) Factory dependant helpers

		protected override string GetDefaultRegistrationKey()
		{
			// The string must equal the full name of IAssociationCalculDonneeCumul, or
			// registration by this key will not match the interface.
			return "AlteTra.Model.Declarations.IAssociationCalculDonneeCumul";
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
	}

		#endregion
	}
}
