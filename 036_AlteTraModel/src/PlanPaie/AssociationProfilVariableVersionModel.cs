/*
 * Describes the AssociationProfilVariableVersion table: a dated version of an
 * IAssociationProfilVariable, bounded by DateDebut and DateFin and optionally by a starting and an
 * ending IMiseAJourPlanPaie. The constructor declares every property, then the secondary key, and
 * only then wires the three id properties to IPaieTransactable.InstanceId, because
 * PropertyReferences can only be set on properties that already exist. It finishes by setting the
 * table name, switching off the factory patcher and running the empty user hook. The NewCollection
 * pair produces lists typed as IAssociationProfilVariableVersion.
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
	public abstract class AssociationProfilVariableVersionModel : PaieTransactableModel
	{
		#region Properties, Methods and Initialization
		public readonly UbiProperty IdAssociationProfilVariableProperty;
		public readonly UbiProperty IdMiseAJourPlanPaieDebutProperty;
		public readonly UbiProperty IdMiseAJourPlanPaieFinProperty;
		public readonly UbiProperty DateDebutProperty;
		public readonly UbiProperty DateFinProperty;
		public readonly UbiProperty MiseAJourPlanPaieDebutProperty;
		public readonly UbiProperty MiseAJourPlanPaieFinProperty;
		public readonly UbiProperty AssociationProfilVariableProperty;

		protected AssociationProfilVariableVersionModel(UbiBaseWorld world, Type type, string name) : 
			base(world, type, name, "AssociationProfilVariableVersion")
		{
			// The only id in the primary key; the two update ids below use NullableDomain, so a
			// version can lack a starting or ending update.
			IdAssociationProfilVariableProperty = new UbiProperty(this, "IdAssociationProfilVariable", UbiGuid.DefaultDomain, UbiProperty.Flags.IsPrimaryKey);
			IdMiseAJourPlanPaieDebutProperty = new UbiProperty(this, "IdMiseAJourPlanPaieDebut", UbiGuid.NullableDomain);
			IdMiseAJourPlanPaieFinProperty = new UbiProperty(this, "IdMiseAJourPlanPaieFin", UbiGuid.NullableDomain);
			DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain);
			DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain);
			// Resolved from IdMiseAJourPlanPaieDebut through IMiseAJourPlanPaie.IdxPrimaryKey; the
			// Fin reference on the next line does the same with IdMiseAJourPlanPaieFin.
			MiseAJourPlanPaieDebutProperty = new UbiProperty(this, "MiseAJourPlanPaieDebut", new UbiDomainThunk("AlteTra.Model.PlanPaie.IMiseAJourPlanPaie"), "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaieDebut)", UbiProperty.Flags.IsReference);
			MiseAJourPlanPaieFinProperty = new UbiProperty(this, "MiseAJourPlanPaieFin", new UbiDomainThunk("AlteTra.Model.PlanPaie.IMiseAJourPlanPaie"), "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaieFin)", UbiProperty.Flags.IsReference);
			// Unlike the update references, this one uses UbiBaseObject.DefaultDomain, has no
			// IsReference flag and is part of the primary key.
			AssociationProfilVariableProperty = new UbiProperty(this, "AssociationProfilVariable", UbiBaseObject.DefaultDomain, "IAssociationProfilVariable.IdxPrimaryKey(IdAssociationProfilVariable)", UbiProperty.Flags.IsPrimaryKey);

			// The secondary key combines the parent association, the starting update and
			// DateDebut, so versions of one association are told apart by where and when they
			// start.
			MakeSecondaryKey(new[]{IdAssociationProfilVariableProperty, IdMiseAJourPlanPaieDebutProperty, DateDebutProperty}, true);

			// Each id points at InstanceId of IPaieTransactable, named by string through a
			// UbiPropertyThunk on WorldObject.
			IdAssociationProfilVariableProperty.PropertyReferences = new UbiPropertyThunk[] {new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
			IdMiseAJourPlanPaieDebutProperty.PropertyReferences = new UbiPropertyThunk[] {new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
			IdMiseAJourPlanPaieFinProperty.PropertyReferences = new UbiPropertyThunk[] {new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };


			TableName = "AssociationProfilVariableVersion";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}

		/// <summary>
		/// Casts the base result to the typed list built by the override below.
		/// </summary>
		public UbiList<IAssociationProfilVariableVersion> NewCollection()
		{
			return (UbiList<IAssociationProfilVariableVersion>) base.NewCollection();
		}

		public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IAssociationProfilVariableVersion>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		/// <summary>
		/// Key under which this model is registered, spelled as the interface's full name.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.PlanPaie.IAssociationProfilVariableVersion";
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
