using System;

using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using static Valdera.Kernel.Core.UbiString;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Globalization;
using Valdera.Kernel.DateTime;
using Sage.Components.Tenant.Model.Main;

namespace Sage.Components.Tenant.Model.Application
{
	/// <summary>
	/// Metadata for the SbfHost table: one record per running service host, keyed by a unique Name
	/// through NameIdx.
	/// </summary>
	[Serializable]
	public abstract class SbfHostModel : SbfTenantTransactableModel
	{
		public readonly UbiProperty NameProperty;
		public readonly UbiProperty BaseUrlProperty;
		public readonly UbiProperty BaseFolderProperty;
		public readonly UbiProperty IsEnabledProperty;
		public readonly UbiProperty IsUpProperty;
		public readonly UbiProperty IPProperty;
		public readonly UbiProperty DnsNameProperty;
		public readonly UbiProperty StartTimeProperty;
		public readonly UbiProperty StopTimeProperty;
		public readonly UbiProperty LastHeartBeatProperty;
		public readonly UbiProperty ServerIdProperty;
		public readonly UbiProperty ProxyPortProperty;
		public readonly UbiProperty AffinityLinksProperty;
		public readonly UbiProperty TrackingLinksProperty;
		public readonly UbiProperty LastAppfabricHeartBeatProperty;
		public readonly UbiIndex NameIdxIndex;
		/// <summary>
		/// Properties must be created before the index that lists them, and ConstructorUserCode
		/// runs last so it can adjust properties that already exist.
		/// </summary>
		protected SbfHostModel(UbiBaseWorld world, System.Type type, string name) : base(world, type, name, "SbfHost")
		{
			// Host name
			NameProperty = new UbiProperty(this, "Name", UbiString.Domain.Make(128, UbiString.Domain.CmpEnum.CmpDefault, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Mandatory);

			// Public Http interface base address (external apps access)
			BaseUrlProperty = new UbiProperty(this, "BaseUrl", UbiString.Domain.Make(128, UbiString.Domain.CmpEnum.CmpDefault, UbiString.Domain.CharConstraintEnum.None, false, true));

			// Folder for resources local to this Host instance
			BaseFolderProperty = new UbiProperty(this, "BaseFolder", UbiString.Domain.Make(128, UbiString.Domain.CmpEnum.CmpDefault, UbiString.Domain.CharConstraintEnum.None, false, true));

			// Is this service host enabled? (can it be used as a target for new sessions?)
			IsEnabledProperty = new UbiProperty(this, "IsEnabled", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);

			// Is Host up? (exists and heart beat up-to-date)
			IsUpProperty = new UbiProperty(this, "IsUp", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);

			// IP of this host
			IPProperty = new UbiProperty(this, "IP", UbiString.Domain.Make(64, UbiString.Domain.CmpEnum.CmpDefault, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Mandatory);

			// DNS name of this host
			DnsNameProperty = new UbiProperty(this, "DnsName", UbiString.Domain.Make(128, UbiString.Domain.CmpEnum.CmpDefault, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Mandatory);

			// Host's start time
			StartTimeProperty = new UbiProperty(this, "StartTime", UbiTimestamp.DefaultDomain);

			// Host's stop time (can'ot happen, when ended, the record will be removed...)
			StopTimeProperty = new UbiProperty(this, "StopTime", UbiTimestamp.DefaultDomain);

			// Last HeartBeat from this host
			LastHeartBeatProperty = new UbiProperty(this, "LastHeartBeat", UbiTimestamp.DefaultDomain);

			// Hosts' event id (increments with every fresh start)
			ServerIdProperty = new UbiProperty(this, "ServerId", UbiInteger.Int64Domain, UbiProperty.Flags.Mandatory);

			// Port number (to be used by Relay's Transfer agent, that stands in place of this Host during migration)
			ProxyPortProperty = new UbiProperty(this, "ProxyPort", "ProxyPort", UbiInteger.Int32Domain.BoundedBy(0, int.MaxValue), UbiProperty.Flags.Mandatory);

			// Links to Entities affined to this host
			AffinityLinksProperty = new UbiProperty(this, "AffinityLinks", UbiCollection.DefaultDomain, "ISbfAffinity.ByHost(InstanceId,*)", UbiProperty.Flags.Vital);

			// TrackingLinksProperty
			TrackingLinksProperty = new UbiProperty(this, "TrackingLinks", UbiCollection.DefaultDomain, "ISbfTracking.ByHost(InstanceId,*)", UbiProperty.Flags.Vital);

			// Appfabric heartbeat timestamp
			LastAppfabricHeartBeatProperty = new UbiProperty(this, "LastAppfabricHeartBeat", UbiTimestamp.DefaultDomain);

			// Host identification (by name)
			NameIdxIndex = new UbiIndex(this, "NameIdx", new UbiProperty[] { NameProperty }, true, true, "", true);
			// Set after all properties and indexes are declared, so the table mapping covers the
			// full definition.
			TableName = "SbfHost";
			// Runs last so per-property tweaks are applied to fully built properties.
			ConstructorUserCode();
		}

		/// <summary>
		/// Typed wrapper over the base factory; the cast holds because the override below always
		/// builds a UbiList of ISbfHost.
		/// </summary>
		public UbiList<ISbfHost> NewCollection()
		{
			return (UbiList<ISbfHost>)(base.NewCollection());
		}
		/// <summary>
		/// Every collection this model creates is typed to ISbfHost, which is what lets the typed
		/// NewCollection cast succeed.
		/// </summary>
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ISbfHost>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		/// <summary>
		/// Must match the interface name used in link expressions such as
		/// "ISbfHost.IdxPrimaryKey(...)" and in the domain thunks of the link models.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "Sage.Components.Tenant.Model.Application.ISbfHost";
		}
		/// <summary>
		/// Captions for this model resolve through the shared ApplicationBaseStrings resources.
		/// </summary>
		public override System.Resources.ResourceManager GetResourceManager() 
		{
			return ApplicationBaseStrings.ResourceManager;
		}

		/// <summary>
		/// Hook for adjustments that the declarative property list cannot express.
		/// </summary>
		private void ConstructorUserCode()
		{
			// prevent foreign keys validation from checking collisions, because they degenerate performance here.
			StartTimeProperty.SkipCheckCollisions = true; 
			// Both timestamps skip collision checks; removing these lines brings the checks back
			// for every host update.
			StopTimeProperty.SkipCheckCollisions = true;
		}
	}
}
