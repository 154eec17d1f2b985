/*
 * Binds one salary-post CICE history record: the wrapped business object is read back as
 * ISalariePosteCICEHistorique and its linked salary-post CICE is offered as a link property.
 * Lookup, key matching and creation of records all go through the declaration CICE manager.
 * SalariePosteCICEHistoriqueBindingManager creates these objects and sets their business object
 * before handing them out.
 */
using System;
using System.Collections;
using System.Collections.Generic;


using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

using PaieModel=AlteTra.Model;
namespace AlteTra.Report.BindingObjects
{
	[Serializable]
	[UbiDataBindingManagerType(typeof(SalariePosteCICEHistoriqueBindingManager))]
	[UbiDataBindingFactoryName("ISalariePosteCICEHistorique")]
	public sealed class SalariePosteCICEHistoriqueBindingObject : HistoriqueBindingObject
	{
		#region Constructors

		public SalariePosteCICEHistoriqueBindingObject()
		{

		}

		#endregion // Constructors

		public PaieModel.DeclarationCICE.ISalariePosteCICEHistorique SalariePosteCICEHistoriqueInstance
		{
			// The "as" cast yields null when no business object is set or it has another type.
			get { return base.Transactable as PaieModel.DeclarationCICE.ISalariePosteCICEHistorique; }
		}

		/// <summary>
		/// Given to the link property as its factory; it asks a blank SalariePosteCICEBindingObject
		/// to create a new business object and then binds it to that object.
		/// </summary>
		private SalariePosteCICEBindingObject NewSalariePosteCICE()
		{
			SalariePosteCICEBindingObject bindingObject = new SalariePosteCICEBindingObject();
			bindingObject.SetBusinessObject(bindingObject.CreateObject());
			return bindingObject;
		}
		public UbiDataBindingLinkProperty<SalariePosteCICEBindingObject> SalariePosteCICE
		{
			get
			{
				// Each get builds a new link holding zero or one item: it stays empty when there
				// is no history instance or no linked SalariePosteCICE.
				var result = new UbiDataBindingLinkProperty<SalariePosteCICEBindingObject>(NewSalariePosteCICE);
				PaieModel.DeclarationCICE.ISalariePosteCICE container =  SalariePosteCICEHistoriqueInstance?.SalariePosteCICE;
				if (container != null)
				{
					SalariePosteCICEBindingObject bindingObject = new SalariePosteCICEBindingObject();
					bindingObject.SetBusinessObject(container);
					result.Add(bindingObject);
				}
				return result;
			}
		}

		#region UbiDataBindingObject Members

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationCICEManager.GetSalariePosteCICEHistoriquebyPK(instanceId);
		}

		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// True only when the key is present and equals this record's InstanceId; a non-Guid
			// value throws on the cast.
			return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId);
		}

		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationCICEManager.CreateSalariePosteCICEHistorique();
		}

		#endregion // UbiDataBindingObject Members
	}
}
