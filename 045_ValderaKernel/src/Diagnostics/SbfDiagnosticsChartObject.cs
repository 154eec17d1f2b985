/*
 * Defines the persisted chart record of the diagnostics model and its factory, which declares the
 * properties that instances read and write through. Each accessor fetches the factory with Model()
 * and gets or sets the value of the matching UbiProperty. A chart reaches its data groups through
 * separate link records: AddDataGroup creates one, and DataGroup reads the groups back through
 * those links.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;

namespace Valdera.Kernel.Diagnostics
{
	[Serializable]
	public sealed class SbfDiagnosticsChartObject : UbiBaseObject
	{
		private SbfDiagnosticsChartObject(SbfDiagnosticsChartObject.Factory factory, UbiMainManager mainMng)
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
		
		
		public UbiList<SbfDiagnosticsDataGroupObject> DataGroup
		{
			get
			{
				// Passing false pairs with the link factory's GetIndirectionProperty, where false
				// selects LinkToDataGroup, so the walk goes from each link to its data group.
				return (UbiList<SbfDiagnosticsDataGroupObject>)GetIndirectCollection(this.Model().LinksToSbfDataGroupProperty, false, null, null, null);
			}
		}

#endregion
		public SbfDiagnosticsChartToDataGroupLinkObject AddDataGroup(SbfDiagnosticsDataGroupObject dataGroup)
		{
			// Only the two InstanceId values are copied into the new link. The link's LinkToChart
			// and LinkToDataGroup resolve them back through each type's IdxPrimaryKey.
			var result = ((SbfBaseMainManager)MainManager).Cache.DiagnosticManager.CreateDiagnosticChartToDataGroupLink();
			result.ChartId = InstanceId;
			result.DataGroupId = dataGroup.InstanceId;
			return result;
		}
		private SbfDiagnosticsChartObject.Factory Model()
		{
			return (SbfDiagnosticsChartObject.Factory)GetFactory();
		}


		[Serializable]
		public sealed class Factory : UbiBaseObject.Factory, ISbfSystemFactory
		{
			internal UbiProperty InstanceIdProperty;
			internal UbiProperty NameProperty;
			internal UbiProperty LinksToSbfDataGroupProperty;


			internal Factory(SbfDiagnosticsManager.Factory managerFactory)
				: base(managerFactory.WorldObject, typeof(SbfDiagnosticsChartObject), "SbfDiagnosticsChart")
			{
				this.InstanceIdProperty = new UbiProperty(this, InstanceIdPropertyName, InstanceIdPropertyName, UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory | UbiProperty.Flags.ReadOnly);
				this.NameProperty = new UbiProperty(this, "Name", UbiString.Domain.Make(200, true));
			
				// Embedded list.
				this.LinksToSbfDataGroupProperty = new UbiProperty(this, "LinksToSbfDataGroup", UbiCollection.DefaultDomain, "SbfDiagnosticsChartToDataGroupLink.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Vital);
				
				// The link type's SbfDiagnosticsChart.IdxPrimaryKey(ChartId) cross-ref names this
				// index. The LinksToSbfDataGroup expression above matches links whose secondary
				// key, ChartId then DataGroupId, starts with this chart's InstanceId.
				MakePrimaryKey("IdxPrimaryKey", new UbiProperty[] { this.InstanceIdProperty });
            }


			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				return new SbfDiagnosticsChartObject(this, mainMng);
			}


			#region Specific properties

			public UbiList<SbfDiagnosticsChartObject> NewCollection()
			{
			    return (UbiList<SbfDiagnosticsChartObject>)base.NewCollection();
			}


			public override UbiCollection NewCollection(
			    object[]           contents,
			    UbiExpression[]     sortExpressions,
			    int                sortBits,
			    object[]           restrictingValues,
			    bool               readOnly
			    )
			{
				return new UbiList<SbfDiagnosticsChartObject>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
			}
			#endregion
		}
	}
}
