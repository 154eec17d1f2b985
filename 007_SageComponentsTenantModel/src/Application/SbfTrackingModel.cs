/*
 * Defines the tracking link between an entity and a host, with the same shape as the affinity
 * model. Each record holds mandatory entity and host Guids, exposes read-only links resolved
 * through each side's primary-key index, and has indexes in both column orders. Through
 * IUbiExtendedIndirectionFactory the model treats host as the forward side and entity as the
 * reverse side. Entity and host models reach these records through their TrackingLinks paths on
 * ByEntity and ByHost.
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
	public abstract class SbfTrackingModel : SbfTenantTransactableModel, IUbiExtendedIndirectionFactory
	{
		/// <summary>
		/// The two Guid ids drive both the link lookups and the two indexes. ByHost orders them
		/// host then entity, and ByEntity orders them entity then host.
		/// </summary>
		public readonly UbiProperty EntityInstanceIdProperty;
		public readonly UbiProperty HostInstanceIdProperty;
		public readonly UbiProperty LinkToHostProperty;
		public readonly UbiProperty LinkToEntityProperty;
		public readonly UbiIndex ByHostIndex;
		public readonly UbiIndex ByEntityIndex;
		protected SbfTrackingModel(UbiBaseWorld world, System.Type type, string name) : base(world, type, name, "SbfTracking")
		{
			// ISbfEntity instance Id
			EntityInstanceIdProperty = new UbiProperty(this, "EntityInstanceId", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);

			// ISbfHost instance Id
			HostInstanceIdProperty = new UbiProperty(this, "HostInstanceId", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);

			// Link to ISbfHost via PK
			LinkToHostProperty = new UbiProperty(this, "LinkToHost", new Valdera.Kernel.Meta.UbiDomainThunk("Sage.Components.Tenant.Model.Application.ISbfHost"), "ISbfHost.IdxPrimaryKey(HostInstanceId)", UbiProperty.Flags.Mandatory | UbiProperty.Flags.Mandatory | UbiProperty.Flags.ReadOnly);

			// Link to ISbfEntity via PK
			LinkToEntityProperty = new UbiProperty(this, "LinkToEntity", new Valdera.Kernel.Meta.UbiDomainThunk("Sage.Components.Tenant.Model.Application.ISbfEntity"), "ISbfEntity.IdxPrimaryKey(EntityInstanceId)", UbiProperty.Flags.Mandatory | UbiProperty.Flags.Mandatory | UbiProperty.Flags.ReadOnly);

			// Key from host to entity
			ByHostIndex = new UbiIndex(this, "ByHost", new UbiProperty[] { HostInstanceIdProperty, EntityInstanceIdProperty }, true, true, "", true);

			// Key from entity to host
			ByEntityIndex = new UbiIndex(this, "ByEntity", new UbiProperty[] { EntityInstanceIdProperty, HostInstanceIdProperty }, true, true, "", true);
			// The table name matches the external name passed to the base constructor.
			TableName = "SbfTracking";
			ConstructorUserCode();
		}

		/// <summary>
		/// With reverse false this returns LinkToHost, which looks up ISbfHost by HostInstanceId.
		/// With reverse true it returns LinkToEntity, which looks up ISbfEntity by
		/// EntityInstanceId. These pairings match the ids that GetIndirectionPKProperties returns
		/// for the same flag.
		/// </summary>
		public UbiProperty GetIndirectionProperty(bool reverse)
		{
			if (!reverse)
			{
				return LinkToHostProperty;
			}
			else
			{
				return LinkToEntityProperty;
			}
		}
		/// <summary>
		/// Each call builds a new one-element array, so a caller can keep or change it without
		/// affecting the model's fields.
		/// </summary>
		public UbiProperty[] GetIndirectionPKProperties(bool reverse)
		{
			if (reverse)
			{
				return new UbiProperty[] { EntityInstanceIdProperty };
			}
			else
			{
				return new UbiProperty[] { HostInstanceIdProperty };
			}
		}
		/// <summary>
		/// The cast throws InvalidCastException unless the base returns the
		/// UbiList&lt;ISbfTracking&gt; built by the override below.
		/// </summary>
		public UbiList<ISbfTracking> NewCollection()
		{
			return (UbiList<ISbfTracking>)(base.NewCollection());
		}
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ISbfTracking>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey()
		{
			return "Sage.Components.Tenant.Model.Application.ISbfTracking";
		}
		/// <summary>
		/// Returns the shared, lazily created ResourceManager of ApplicationBaseStrings.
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
