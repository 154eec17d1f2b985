/*
 * Defines the record that joins one diagnostics chart to one data group by storing both InstanceId
 * values, and its factory. The factory resolves each id to its object through the other type's
 * IdxPrimaryKey. It keeps two indexes over the id pair in opposite orders: the secondary key on
 * ChartId then DataGroupId serves the chart side, and ByDataGroup on DataGroupId then ChartId
 * serves the data group side. GetIndirectionProperty tells which cross-ref to follow from a link.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;

namespace Valdera.Kernel.Diagnostics
{
	[Serializable]
	public sealed class SbfDiagnosticsChartToDataGroupLinkObject : UbiBaseObject
	{
		/// <summary>
		/// The constructor is private, so code outside this class gets instances only through
		/// Factory.NewInstance.
		/// </summary>
		private SbfDiagnosticsChartToDataGroupLinkObject(SbfDiagnosticsChartToDataGroupLinkObject.Factory factory, UbiMainManager mainMng)
			: base(factory, mainMng)
		{
	}
	

#region Properties

		public Guid ChartId
		{
			get
			{
				return GuidPropertyValue(this.Model().ChartIdProperty);
			}
			set
			{
				SetGuidPropertyValue(this.Model().ChartIdProperty, value);
			}
		}


		public Guid DataGroupId
		{
			get
			{
				return GuidPropertyValue(this.Model().DataGroupIdProperty);
			}
			set
			{
				SetGuidPropertyValue(this.Model().DataGroupIdProperty, value);
			}
		}
		
		
		public SbfDiagnosticsChartObject LinkToChart
		{
			get
			{
				return (SbfDiagnosticsChartObject)GetPropertyValue(this.Model().LinkToChartProperty);
			}
		}
		
		
		public SbfDiagnosticsDataGroupObject LinkToDataGroup
		{
			get
			{
				return (SbfDiagnosticsDataGroupObject)GetPropertyValue(this.Model().LinkToDataGroupProperty);
			}
		}

#endregion


		private SbfDiagnosticsChartToDataGroupLinkObject.Factory Model()
		{
			return (SbfDiagnosticsChartToDataGroupLinkObject.Factory)GetFactory();
		}


		[Serializable]
		public sealed class Factory : UbiBaseObject.Factory, IUbiExtendedIndirectionFactory
		{
			internal UbiProperty InstanceIdProperty;
			internal UbiProperty ChartIdProperty;
			internal UbiProperty DataGroupIdProperty;
			internal UbiProperty LinkToChartProperty;
			internal UbiProperty LinkToDataGroupProperty;
			internal UbiIndex ByDataGroupIndex;


			internal Factory(SbfDiagnosticsManager.Factory managerFactory)
				: base(managerFactory.WorldObject, typeof(SbfDiagnosticsChartToDataGroupLinkObject), "SbfDiagnosticsChartToDataGroupLink")
			{
				this.InstanceIdProperty = new UbiProperty(this, InstanceIdPropertyName, InstanceIdPropertyName, UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory | UbiProperty.Flags.ReadOnly);
				// Both ids are Mandatory but, unlike InstanceId, not ReadOnly, so the chart's
				// AddDataGroup can set them after the link is created.
				this.ChartIdProperty = new UbiProperty(this, "ChartId", "ChartId", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
				this.DataGroupIdProperty = new UbiProperty(this, "DataGroupId", "DataGroupId", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
				// ChartId : Cross-ref
				this.LinkToChartProperty = new UbiProperty(this, "LinkToChart", new UbiDomainThunk("Valdera.Kernel.Diagnostics.SbfDiagnosticsChartObject"), "SbfDiagnosticsChart.IdxPrimaryKey(ChartId)", UbiProperty.Flags.Mandatory | UbiProperty.Flags.ReadOnly);
			
				// DataGroupId : Cross-ref
				this.LinkToDataGroupProperty = new UbiProperty(this, "LinkToDataGroup", new UbiDomainThunk("Valdera.Kernel.Diagnostics.SbfDiagnosticsDataGroupObject"), "SbfDiagnosticsDataGroup.IdxPrimaryKey(DataGroupId)", UbiProperty.Flags.Mandatory | UbiProperty.Flags.ReadOnly);

				// The data group's LinksToSbfChart expression ByDataGroup(InstanceId,*) reads this
				// index, with the group's id in the first column.
				this.ByDataGroupIndex = new UbiIndex(this, "ByDataGroup", new UbiProperty[] { this.DataGroupIdProperty, this.ChartIdProperty }, true, true, "", true);
				MakeSecondaryKey(new UbiProperty[] { this.ChartIdProperty, this.DataGroupIdProperty }, true);
				
				MakePrimaryKey("IdxPrimaryKey", new UbiProperty[] { this.InstanceIdProperty });
			}


			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				return new SbfDiagnosticsChartToDataGroupLinkObject(this, mainMng);
			}


			public UbiProperty[] GetIndirectionPKProperties(bool reverse)
			{
				// Both directions throw NotSupportedException, so links are followed only through
				// the cross-ref properties from GetIndirectionProperty.
				throw new NotSupportedException();
			}


			public UbiProperty GetIndirectionProperty(bool reverse)
			{
                // reverse true yields LinkToChart, which a data group uses to list its charts.
                // false yields LinkToDataGroup, which a chart uses to list its groups.
                return reverse? this.LinkToChartProperty: this.LinkToDataGroupProperty;
            }
		}
	}
}
