/*
 * Describes the tenant application's manager model. On construction it marks itself as a manager
 * and declares four collection properties, one each for hosts, entities, affinities and trackings,
 * each bound to that record type's primary-key index with a wildcard. It then hands control to the
 * subclass through InitSubFactories. The five sub-model properties have protected setters, and
 * nothing in this class assigns them, so they stay null until a subclass sets them.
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
	public abstract class ApplicationManagerModel : SbfTenantTransactableModel
	{
		public readonly UbiProperty ColSbfHostProperty;
		public readonly UbiProperty ColSbfEntityProperty;
		public readonly UbiProperty ColSbfAffinityProperty;
		public readonly UbiProperty ColSbfTrackingProperty;
		protected ApplicationManagerModel(UbiBaseWorld world, System.Type type, string name, string externalName) : base(world, type, name, externalName)
		{
			SetIsManager();

			// All ISbfHost instances
			ColSbfHostProperty = new UbiProperty(this, "sbfHosts", UbiCollection.DefaultDomain, "ISbfHost.IdxPrimaryKey(*)");

			// All ISbfEntity instances
			ColSbfEntityProperty = new UbiProperty(this, "sbfEntitys", UbiCollection.DefaultDomain, "ISbfEntity.IdxPrimaryKey(*)");

			// All ISbfAffinity instances
			ColSbfAffinityProperty = new UbiProperty(this, "sbfAffinitys", UbiCollection.DefaultDomain, "ISbfAffinity.IdxPrimaryKey(*)");

			// ColSbfTrackingProperty
			ColSbfTrackingProperty = new UbiProperty(this, "sbfTrackings", UbiCollection.DefaultDomain, "ISbfTracking.IdxPrimaryKey(*)");
			// This is a virtual call from a base constructor, so the subclass override runs before
			// the subclass's own constructor body. The override must not depend on fields that
			// body sets.
			InitSubFactories();
		}
		public SbfHostModel SbfHostModel { get; protected set; }
		public SbfEntityModel SbfEntityModel { get; protected set; }
		public SbfAffinityModel SbfAffinityModel { get; protected set; }
		public SbfTrackingModel SbfTrackingModel { get; protected set; }
		public CacheObjectViewModel CacheObjectViewModel { get; protected set; }
		protected abstract void InitSubFactories();
	}
}
