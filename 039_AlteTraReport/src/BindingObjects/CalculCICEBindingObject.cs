/*
 * Binds CICE calculation records. CalculCICEBindingObject adds the ICalculCICE-typed view, the key
 * lookup and the creation calls on top of CalculDonneeBindingObject. CalculCICEBindingManager
 * wraps transactables in it and fetches them by "InstanceId" through the CICE declaration manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using AlteTra.Model.DeclarationCICE;

namespace AlteTra.Report.BindingObjects
{
	[Serializable]
	[UbiDataBindingManagerType(typeof(CalculCICEBindingManager))]
	[UbiDataBindingFactoryName("ICalculCICE")]
	public sealed class CalculCICEBindingObject : CalculDonneeBindingObject
	{
		#region constructor
			
		public CalculCICEBindingObject() : base()
		{
		}
		
		#endregion
		
		#region Instance
		public AlteTra.Model.DeclarationCICE.ICalculCICE CalculCICEInstance
		{
			get
			{
				// This is null when nothing is bound or the transactable is not an ICalculCICE.
				return Transactable as AlteTra.Model.DeclarationCICE.ICalculCICE;
			}
		}
		
		#endregion
		
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// Without an "InstanceId" key no lookup runs and null is returned; the key's value
			// must be a boxed Guid.
			if (!(keys.Contains("InstanceId")))
			{
				return null;
			}
			else
			{
				Guid oId = (System.Guid)(keys["InstanceId"]);
				return PaieMainManager.DeclarationCICEManager.GetCalculCICEByPK(oId);
			}
		}

		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// This is true only for an "InstanceId" equal to this object's InstanceId; a missing
			// key gives false before the cast.
			return values.Contains("InstanceId") && ((Guid) values["InstanceId"]) == InstanceId;
		}
		
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationCICEManager.CreateCalculCICE();
		}
	}

	/// <summary>
	/// Derives from CalculDonneeBindingManager, so the base SelectObjects list is typed as
	/// CalculDonneeBindingObject rather than UbiDataBindingObject.
	/// </summary>
	public class CalculCICEBindingManager : CalculDonneeBindingManager
	{
		
		public CalculCICEBindingManager() : base()
		{
		}
		
		public override Valdera.Kernel.DataBinding.UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
		{
			Valdera.Kernel.DataBinding.UbiDataBindingObject bindingObject = new CalculCICEBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
		
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(CalculCICEBindingObject);
			}
		}
		
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (!(keys.Contains("InstanceId")))
			{
				return null;
			}
			else
			{
				Guid oId = (System.Guid)(keys["InstanceId"]);
				return PaieMainManager.DeclarationCICEManager.GetCalculCICEByPK(oId);
			}
		}
		
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<CalculCICEBindingObject> SelectObjects()
		{
			// Each CalculDonneeBindingObject is cast down, so an item of another subtype throws
			// InvalidCastException.
			return base.SelectObjects().ConvertAll(new Converter<CalculDonneeBindingObject, CalculCICEBindingObject>(item => (CalculCICEBindingObject) item));
		}
		
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new CalculCICEBindingObject Select(System.Collections.IDictionary keys)
		{
			return (CalculCICEBindingObject)base.Select(keys);
		}
	}
}
