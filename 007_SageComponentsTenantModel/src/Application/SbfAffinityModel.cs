/*
 * Defines the affinity link between an entity and a host. Each record stores the two instance
 * Guids and exposes them as read-only link properties, which are resolved through each side's
 * primary-key index. Records are indexed both host-first and entity-first so that either side can
 * be enumerated. Through IUbiExtendedIndirectionFactory the model tells callers which link and key
 * to follow in each direction, with host as the forward side. SbfEntityModel and SbfHostModel
 * reach these records through their AffinityLinks paths on ByEntity and ByHost.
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
	public abstract class SbfAffinityModel : SbfTenantTransactableModel, IUbiExtendedIndirectionFactory
	{
		/// <summary>
		/// The two Guid ids name the ends of the link. LinkToHost and LinkToEntity are looked up
		/// from them, and ByHost and ByEntity index them in opposite column orders.
		/// </summary>
		public readonly UbiProperty SourceEntityInstanceIdProperty;
		public readonly UbiProperty TargetHostInstanceIdProperty;
		public readonly UbiProperty LinkToHostProperty;
		public readonly UbiProperty LinkToEntityProperty;
		public readonly UbiIndex ByHostIndex;
		public readonly UbiIndex ByEntityIndex;
		protected SbfAffinityModel(UbiBaseWorld world, System.Type type, string name) : base(world, type, name, "SbfAffinity")
		{
			// ISbfEntity instance Id
			SourceEntityInstanceIdProperty = new UbiProperty(this, "SourceEntityInstanceId", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);

			// ISbfHost instance Id
			TargetHostInstanceIdProperty = new UbiProperty(this, "TargetHostInstanceId", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);

			// Link to ISbfHost via PK
			LinkToHostProperty = new UbiProperty(this, "LinkToHost", new Valdera.Kernel.Meta.UbiDomainThunk("Sage.Components.Tenant.Model.Application.ISbfHost"), "ISbfHost.IdxPrimaryKey(TargetHostInstanceId)", UbiProperty.Flags.Mandatory | UbiProperty.Flags.Mandatory | UbiProperty.Flags.ReadOnly);

			// Link to ISbfEntity via PK
			LinkToEntityProperty = new UbiProperty(this, "LinkToEntity", new Valdera.Kernel.Meta.UbiDomainThunk("Sage.Components.Tenant.Model.Application.ISbfEntity"), "ISbfEntity.IdxPrimaryKey(SourceEntityInstanceId)", UbiProperty.Flags.Mandatory | UbiProperty.Flags.Mandatory | UbiProperty.Flags.ReadOnly);

			// Key from host to entity
			ByHostIndex = new UbiIndex(this, "ByHost", new UbiProperty[] { TargetHostInstanceIdProperty, SourceEntityInstanceIdProperty }, true, true, "", true);

			// Key from entity to host
			ByEntityIndex = new UbiIndex(this, "ByEntity", new UbiProperty[] { SourceEntityInstanceIdProperty, TargetHostInstanceIdProperty }, true, true, "", true);
			// The table name matches the external name passed to the base constructor.
			TableName = "SbfAffinity";
			ConstructorUserCode();
		}

		/// <summary>
		/// With reverse false this returns LinkToHost; with reverse true it returns LinkToEntity.
		/// Each link matches the id that GetIndirectionPKProperties returns for the same flag.
		/// LinkToHost looks up ISbfHost by TargetHostInstanceId, and LinkToEntity looks up
		/// ISbfEntity by SourceEntityInstanceId.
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
		/// Each call builds a fresh one-element array, so a caller can keep or change it without
		/// affecting the model's fields.
		/// </summary>
		public UbiProperty[] GetIndirectionPKProperties(bool reverse)
		{
			if (reverse)
			{
				return new UbiProperty[] { SourceEntityInstanceIdProperty };
			}
			else
			{
				return new UbiProperty[] { TargetHostInstanceIdProperty };
			}
		}
		/// <summary>
		/// The cast throws InvalidCastException unless the base returns the
		/// UbiList&lt;ISbfAffinity&gt; built by the override below.
		/// </summary>
		public UbiList<ISbfAffinity> NewCollection()
		{
			return (UbiList<ISbfAffinity>)(base.NewCollection());
		}
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<ISbfAffinity>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey()
		{
			return "Sage.Components.Tenant.Model.Application.ISbfAffinity";
		}
		/// <summary>
		/// Returns the single lazily created ResourceManager shared with the other Sbf models.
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
