/*
 * Defines the entity record: a mandatory Name covered by the NameIdx index, plus two collection
 * properties. These properties reach the entity's affinity and tracking records through the
 * ByEntity index of each, keyed on this entity's InstanceId. The model maps to the SbfEntity table
 * and takes its resources from ApplicationBaseStrings.
 */
using System;

using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using static Valdera.Kernel.Core.UbiString;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Globalization;
using Sage.Components.Tenant.Model.Main;

namespace Sage.Components.Tenant.Model.Application
{
	[Serializable]
	public abstract class SbfEntityModel : SbfTenantTransactableModel
	{
		public readonly UbiProperty NameProperty;
		/// <summary>
		/// Both link paths pass InstanceId into a ByEntity index. In SbfAffinityModel and
		/// SbfTrackingModel the leading column of that index is the entity id, and the host-id
		/// position is given as *. As a result, each collection is drawn from the link records that
		/// name this entity.
		/// </summary>
		public readonly UbiProperty AffinityLinksProperty;
		public readonly UbiProperty TrackingLinksProperty;
		/// <summary>
		/// A single-column index over Name, named NameIdx.
		/// </summary>
		public readonly UbiIndex NameIdxIndex;
		protected SbfEntityModel(UbiBaseWorld world, System.Type type, string name) : base(world, type, name, "SbfEntity")
		{
			// Entity name
			NameProperty = new UbiProperty(this, "Name", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CmpDefault, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Mandatory);

			// Links to Hosts that this entity is affine to
			AffinityLinksProperty = new UbiProperty(this, "AffinityLinks", UbiCollection.DefaultDomain, "ISbfAffinity.ByEntity(InstanceId,*)", UbiProperty.Flags.Vital);

			// TrackingLinksProperty
			TrackingLinksProperty = new UbiProperty(this, "TrackingLinks", UbiCollection.DefaultDomain, "ISbfTracking.ByEntity(InstanceId,*)", UbiProperty.Flags.Vital);

			// Entity name key
			NameIdxIndex = new UbiIndex(this, "NameIdx", new UbiProperty[] { NameProperty }, true, true, "", true);
			TableName = "SbfEntity";
			ConstructorUserCode();
		}

		/// <summary>
		/// The cast throws InvalidCastException unless the base returns the
		/// UbiList&lt;ISbfEntity&gt; built by the override below.
		/// </summary>
		public UbiList<ISbfEntity> NewCollection()
		{
			return (UbiList<ISbfEntity>)(base.NewCollection());
		}
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ISbfEntity>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey()
		{
			return "Sage.Components.Tenant.Model.Application.ISbfEntity";
		}
		/// <summary>
		/// Shares the lazily created ResourceManager of ApplicationBaseStrings, whose entries
		/// include SbfEntity and SbfEntityName.
		/// </summary>
		public override System.Resources.ResourceManager GetResourceManager() 
		{
			return ApplicationBaseStrings.ResourceManager;
		}

		private void ConstructorUserCode()
		{
		}
	}
}
