/*
 * Exposes salary-post CICE history records to data binding by wrapping each business object in a
 * SalariePosteCICEHistoriqueBindingObject. Single records are looked up through the declaration
 * CICE manager by their "InstanceId" key. The typed Select and SelectObjects methods reuse the
 * base HistoriqueBindingManager selection and cast its results to that binding type.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	public class SalariePosteCICEHistoriqueBindingManager : HistoriqueBindingManager
	{
		#region Consutructors
		public SalariePosteCICEHistoriqueBindingManager()
		{
		}
		#endregion

		#region UbiDataBindingManager Members

		/// <summary>
		/// Attaches the given business object to a fresh binding object before returning it, so
		/// callers get a wrapper that is ready to read.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject dataBindingObject = new SalariePosteCICEHistoriqueBindingObject();
			dataBindingObject.SetBusinessObject(transactable);
			return dataBindingObject;
		}

		public override Type DataBindingObjectType
		{
			get { return typeof(SalariePosteCICEHistoriqueBindingObject); }
		}

		/// <summary>
		/// Returns null when the key is absent; a value that is present but not a Guid throws on
		/// the cast.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationCICEManager.GetSalariePosteCICEHistoriquebyPK(instanceId);
		}
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new System.Collections.Generic.List<SalariePosteCICEHistoriqueBindingObject> SelectObjects()
		{
            // Each base result is cast, so an item of another binding type throws
            // InvalidCastException.
            return base.SelectObjects().ConvertAll<SalariePosteCICEHistoriqueBindingObject>(item => (SalariePosteCICEHistoriqueBindingObject)item);
		}

		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new SalariePosteCICEHistoriqueBindingObject Select(IDictionary keys)
		{
			// The same cast applies to the single result.
			return (SalariePosteCICEHistoriqueBindingObject)base.Select(keys);
		}
		#endregion
	}
}
