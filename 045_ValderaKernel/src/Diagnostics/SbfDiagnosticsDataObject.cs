/*
 * Defines one diagnostic data point, a value with a timestamp, label and tooltip that belongs to a
 * data group, and the factory that declares its stored properties. The record points at its group
 * through DataGroupId, which the DataGroup cross-ref resolves to the group object. The group's
 * Data collection finds its points back through the ByDataGroup index on that id. An Index
 * property is tied to a sequence in the factory but has no accessor in this class.
 */
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;

namespace Valdera.Kernel.Diagnostics
{
	[Serializable]
	public sealed class SbfDiagnosticsDataObject : UbiBaseObject
	{
		private SbfDiagnosticsDataObject(SbfDiagnosticsDataObject.Factory factory, UbiMainManager mainMng)
			: base(factory, mainMng)
		{
	}
	

#region Properties

		public double Value
		{
			get
			{
				return DoublePropertyValue(this.Model().ValueProperty);
			}
			set
			{
				SetDoublePropertyValue(this.Model().ValueProperty, value);
			}
		}


		public UbiTimestamp TimeStamp
		{
			get
			{
				return TimestampPropertyValue(this.Model().TimeStampProperty);
			}
			set
			{
				SetTimestampPropertyValue(this.Model().TimeStampProperty, value);
			}
		}
		
		
		public string Label
		{
			get
			{
				return StringPropertyValue(this.Model().LabelProperty);
			}
			set
			{
				SetStringPropertyValue(this.Model().LabelProperty, value);
			}
		}
		
		
		public string Tooltip
		{
			get
			{
				return StringPropertyValue(this.Model().TooltipProperty);
			}
			set
			{
				SetStringPropertyValue(this.Model().TooltipProperty, value);
			}
		}
		
		
		/// <summary>
		/// The getter reads through NullableGuidPropertyValue, so it can yield null. The setter
		/// passes the nullable value straight to SetGuidPropertyValue.
		/// </summary>
		public Guid? DataGroupId
		{
			get
			{
				return NullableGuidPropertyValue(this.Model().DataGroupIdProperty);
			}
			set
			{
				SetGuidPropertyValue(this.Model().DataGroupIdProperty, value);
			}
		}


		/// <summary>
		/// This is the object form of DataGroupId, looked up through the group type's
		/// IdxPrimaryKey. The setter goes through SetPropertyValue on the same cross-ref property.
		/// </summary>
		public SbfDiagnosticsDataGroupObject DataGroup
		{
			get
			{
				return (SbfDiagnosticsDataGroupObject)GetPropertyValue(this.Model().DataGroupProperty);
			}
			set
			{
				SetPropertyValue(this.Model().DataGroupProperty, value);
			}
		}

#endregion


		private SbfDiagnosticsDataObject.Factory Model()
		{
			return (SbfDiagnosticsDataObject.Factory)GetFactory();
		}


		[Serializable]
		public sealed class Factory : UbiBaseObject.Factory, ISbfSystemFactory
		{
			internal UbiProperty InstanceIdProperty;
			internal UbiProperty DataGroupIdProperty;
			internal UbiProperty IndexProperty;
			internal UbiProperty TimeStampProperty;
			internal UbiProperty LabelProperty;
			internal UbiProperty TooltipProperty;
			internal UbiProperty ValueProperty;
			internal UbiProperty DataGroupProperty;
			internal UbiIndex IndexByDataGroup;


			internal Factory(SbfDiagnosticsManager.Factory managerFactory)
				: base(managerFactory.WorldObject, typeof(SbfDiagnosticsDataObject), "SbfDiagnosticsData")
			{
				this.InstanceIdProperty = new UbiProperty(this, InstanceIdPropertyName, InstanceIdPropertyName, UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory | UbiProperty.Flags.ReadOnly);
				this.DataGroupIdProperty = new UbiProperty(this, "DataGroupId", "DataGroupId", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory | UbiProperty.Flags.ReadOnly);
				// Int64, Mandatory and EditMandatory. This is the property that the sequence named
				// Ecriture is attached to at the end of the constructor.
				this.IndexProperty = new UbiProperty(this, "Index", UbiInteger.Int64Domain, UbiProperty.Flags.Mandatory | UbiProperty.Flags.EditMandatory);
				this.LabelProperty = new UbiProperty(this, "Label", UbiString.Domain.Make(30, true));
				this.TooltipProperty = new UbiProperty(this, "Tooltip", UbiString.Domain.Make(100, true));
				this.TimeStampProperty = new UbiProperty(this, "TimeStamp", UbiTimestamp.DefaultDomain);
				this.ValueProperty = new UbiProperty(this, "Value", UbiDouble.DefaultDomain);
				
				// DataGroupId : Cross-ref
				this.DataGroupProperty = new UbiProperty(this, "DataGroup", new UbiDomainThunk("Valdera.Kernel.Diagnostics.SbfDiagnosticsDataGroupObject"), "SbfDiagnosticsDataGroup.IdxPrimaryKey(DataGroupId)", UbiProperty.Flags.ReadOnly);
				
				MakePrimaryKey("IdxPrimaryKey", new UbiProperty[] { this.InstanceIdProperty });
				// The name ByDataGroup and the single DataGroupId column match the group's Data
				// expression SbfDiagnosticsData.ByDataGroup(InstanceId).
				this.IndexByDataGroup = new UbiIndex(this, "ByDataGroup", new UbiProperty[] { this.DataGroupIdProperty }, false);
				this.AddSequence("Ecriture", this.IndexProperty);
            }


			/// <summary>
			/// This is the only way to reach the private constructor from outside this class.
			/// </summary>
			public override UbiBaseObject NewInstance(UbiMainManager mainMng)
			{
				return new SbfDiagnosticsDataObject(this, mainMng);
			}
		}
	}
}
