/*
 * Defines the persisted data group record and its factory: a named set of diagnostic data points
 * that charts can link to. Its Data collection holds the data points whose DataGroupId equals this
 * group's InstanceId, found through their ByDataGroup index. Its DataGroup property lists charts
 * through the chart-to-group link records. Like the other diagnostics objects, each accessor goes
 * through the factory returned by Model().
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;

namespace Valdera.Kernel.Diagnostics
{
	[Serializable]
	public sealed class SbfDiagnosticsDataGroupObject : UbiBaseObject
	{
		private SbfDiagnosticsDataGroupObject(SbfDiagnosticsDataGroupObject.Factory factory, UbiMainManager mainMng)
			: base(factory, mainMng)
		{
	}
	

#region Properties

		public Guid InstanceId
		{
			get
			{
				return GuidPropertyValue(this.Model().InstanceIdProperty);
			}
			set
			{
				SetGuidPropertyValue(this.Model().InstanceIdProperty, value);
			}
		}


		public string Name
		{
			get
			{
				return StringPropertyValue(this.Model().NameProperty);
			}
			set
			{
				SetStringPropertyValue(this.Model().NameProperty, value);
			}
		}
		
		
		public UbiCollection Data
		{
			get
			{
				// This is returned as an untyped UbiCollection, unlike the typed chart list below.
				return CollectionPropertyValue(Model().DataProperty);
			}
		}
		
		
		public UbiList<SbfDiagnosticsChartObject> DataGroup
		{
			get
			{
				// This returns charts: passing true pairs with the link factory's
				// GetIndirectionProperty, where true selects LinkToChart.
				return (UbiList<SbfDiagnosticsChartObject>)GetIndirectCollection(this.Model().LinksToSbfChartProperty, true, null, null, null);
			}
		}

#endregion


		private SbfDiagnosticsDataGroupObject.Factory Model()
		{
			return (SbfDiagnosticsDataGroupObject.Factory)GetFactory();
		}


		[Serializable]
		public sealed class Factory : UbiBaseObject.Factory, ISbfSystemFactory
		{
			internal UbiProperty InstanceIdProperty;
			internal UbiProperty NameProperty;
			internal UbiProperty DataProperty;
			internal UbiProperty LinksToSbfChartProperty;


			internal Factory(SbfDiagnosticsManager.Factory managerFactory)
				: base(managerFactory.WorldObject, typeof(SbfDiagnosticsDataGroupObject), "SbfDiagnosticsDataGroup")
			{
				this.InstanceIdProperty = new UbiProperty(this, InstanceIdPropertyName, InstanceIdPropertyName, UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory | UbiProperty.Flags.ReadOnly);
				this.NameProperty = new UbiProperty(this, "Name", UbiString.Domain.Make(200, true));
			
				// Owned list of SbfDiagnosticsData.
				this.DataProperty = new UbiProperty(this, "Data", UbiCollection.DefaultDomain, "SbfDiagnosticsData.ByDataGroup(InstanceId)");
				// Reads link records through the link type's ByDataGroup index, which has
				// DataGroupId first, so the group's InstanceId fixes the first column and any
				// chart id matches.
				this.LinksToSbfChartProperty = new UbiProperty(this, "LinksToSbfChart", UbiCollection.DefaultDomain, "SbfDiagnosticsChartToDataGroupLink.ByDataGroup(InstanceId,*)", UbiProperty.Flags.Vital);
				
				// The data records and the link records name IdxPrimaryKey in their DataGroup and
				// LinkToDataGroup cross-refs.
				MakePrimaryKey("IdxPrimaryKey", new UbiProperty[] { this.InstanceIdProperty });
            }


			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				return new SbfDiagnosticsDataGroupObject(this, mainMng);
			}


			#region Specific properties

			public UbiList<SbfDiagnosticsDataGroupObject> NewCollection()
			{
			    return (UbiList<SbfDiagnosticsDataGroupObject>)base.NewCollection();
			}


			public override UbiCollection NewCollection(
			    object[]           contents,
			    UbiExpression[]     sortExpressions,
			    int                sortBits,
			    object[]           restrictingValues,
			    bool               readOnly
			    )
			{
				return new UbiList<SbfDiagnosticsDataGroupObject>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
			}
			#endregion
		}
	}
}
