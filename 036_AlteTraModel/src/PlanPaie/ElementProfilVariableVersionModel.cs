/*
 * Describes the ElementProfilVariableVersion table: a dated version of an IElementProfilVariable
 * that also holds a value, bounded by DateDebut and DateFin and optionally by a starting and an
 * ending IMiseAJourPlanPaie. The value is split across three properties: ValeurDomaine describes
 * the domain, ValeurStockee holds the raw stored form, and Valeur is the variant built from both.
 * The constructor declares them in that order, then the secondary key, then wires the three ids to
 * IPaieTransactable.InstanceId, sets the table name and runs the empty user hook. The
 * NewCollection pair produces lists typed as IElementProfilVariableVersion.
 */
using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Reflection;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
	[Serializable]
	public abstract class ElementProfilVariableVersionModel : PaieTransactableModel
	{
		#region Properties, Methods and Initialization
		public readonly UbiProperty IdElementProfilVariableProperty;
		public readonly UbiProperty IdMiseAJourPlanPaieDebutProperty;
		public readonly UbiProperty IdMiseAJourPlanPaieFinProperty;
		public readonly UbiProperty ValeurDomaineProperty;
		public readonly UbiProperty ValeurStockeeProperty;
		public readonly UbiProperty ValeurProperty;
		public readonly UbiProperty DateDebutProperty;
		public readonly UbiProperty DateFinProperty;
		public readonly UbiProperty MiseAJourPlanPaieDebutProperty;
		public readonly UbiProperty MiseAJourPlanPaieFinProperty;
		public readonly UbiProperty ElementProfilVariableProperty;

		protected ElementProfilVariableVersionModel(UbiBaseWorld world, Type type, string name) : 
			base(world, type, name, "ElementProfilVariableVersion")
		{
			// The only id in the primary key; both update ids use NullableDomain, so either bound
			// may be absent.
			IdElementProfilVariableProperty = new UbiProperty(this, "IdElementProfilVariable", UbiGuid.DefaultDomain, UbiProperty.Flags.IsPrimaryKey);
			IdMiseAJourPlanPaieDebutProperty = new UbiProperty(this, "IdMiseAJourPlanPaieDebut", UbiGuid.NullableDomain);
			IdMiseAJourPlanPaieFinProperty = new UbiProperty(this, "IdMiseAJourPlanPaieFin", UbiGuid.NullableDomain);
			// The domain descriptor is flagged as reference and updatable, and SetIsResult is
			// applied to it right after creation.
			ValeurDomaineProperty = new UbiProperty(this, "ValeurDomaine", UbiVariant.DomainDescriptorDomain, UbiProperty.Flags.IsReference | UbiProperty.Flags.IsUpdatable);
				ValeurDomaineProperty.SetIsResult();
			// Raw storage for the value, with its domain made by RawValueDomain.Make(8000).
			ValeurStockeeProperty = new UbiProperty(this, "ValeurStockee", UbiVariant.RawValueDomain.Make(8000));
			// Must come after ValeurStockee and ValeurDomaine: Domain.Make receives those two
			// fields, which would still be null if this line ran first.
			ValeurProperty = new UbiProperty(this, "Valeur", UbiVariant.Domain.Make(this, ValeurStockeeProperty, ValeurDomaineProperty), UbiProperty.Flags.IsUpdatable);
			DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain);
			DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain);
			MiseAJourPlanPaieDebutProperty = new UbiProperty(this, "MiseAJourPlanPaieDebut", new UbiDomainThunk("AlteTra.Model.PlanPaie.IMiseAJourPlanPaie"), "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaieDebut)", UbiProperty.Flags.IsReference);
			MiseAJourPlanPaieFinProperty = new UbiProperty(this, "MiseAJourPlanPaieFin", new UbiDomainThunk("AlteTra.Model.PlanPaie.IMiseAJourPlanPaie"), "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaieFin)", UbiProperty.Flags.IsReference);
			// Uses UbiBaseObject.DefaultDomain and no IsReference flag, unlike the update
			// references, and belongs to the primary key.
			ElementProfilVariableProperty = new UbiProperty(this, "ElementProfilVariable", UbiBaseObject.DefaultDomain, "IElementProfilVariable.IdxPrimaryKey(IdElementProfilVariable)", UbiProperty.Flags.IsPrimaryKey);

			// Versions of one element are keyed by the element, the starting update and DateDebut.
			MakeSecondaryKey(new[]{IdElementProfilVariableProperty, IdMiseAJourPlanPaieDebutProperty, DateDebutProperty}, true);

			// Each id points at InstanceId of IPaieTransactable; this must follow the property
			// declarations, since it assigns to them.
			IdElementProfilVariableProperty.PropertyReferences = new UbiPropertyThunk[] {new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
			IdMiseAJourPlanPaieDebutProperty.PropertyReferences = new UbiPropertyThunk[] {new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
			IdMiseAJourPlanPaieFinProperty.PropertyReferences = new UbiPropertyThunk[] {new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };

			TableName = "ElementProfilVariableVersion";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}

		/// <summary>
		/// Casts the base result to the typed list built by the override below.
		/// </summary>
		public UbiList<IElementProfilVariableVersion> NewCollection()
		{
			return (UbiList<IElementProfilVariableVersion>) base.NewCollection();
		}

		public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IElementProfilVariableVersion>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.PlanPaie.IElementProfilVariableVersion";
		}

		public override ResourceManager GetResourceManager()
		{
			return PlanPaieBaseStrings.ResourceManager;
		}
		#endregion

		#region Interface Implementations

		#endregion
		#region Custom Methods
		#endregion

		#region User Code Start (DO NOT DELETE)
		
		private void ConstructorUserCode()
		{

		}

		#endregion User Code End
	}
}
