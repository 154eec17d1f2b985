/*
 * Binding wrapper for one ISalarieHistorique record reached through Transactable. Records are
 * created with CreateObject and fetched by InstanceId through PaieMainManager.SalariesManager. The
 * Salarie property presents the linked ISalarie as a link list of at most one
 * SalarieBindingObject, and NewSalarie is given to that list as its factory delegate.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Salaries;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
    /// Description r√©sum√©e de SalarieHistoriqueBindingObject.
	/// </summary>
	[Serializable()]
	[UbiDataBindingManagerType(typeof(SalarieHistoriqueBindingManager))]
	[UbiDataBindingFactoryName("ISalarieHistorique")]
	public sealed class SalarieHistoriqueBindingObject : AlteTra.Report.BindingObjects.HistoriqueBindingObject
	{
	///<summary>
	/// Default constructor
	/// </summary>
		public SalarieHistoriqueBindingObject() : base()
		{
		}
#region SalarieHistoriqueBindingObject members
		public AlteTra.Model.Salaries.ISalarieHistorique SalarieHistoriqueInstance
		{
			get
			{
				// Returns null when nothing is bound or the bound object does not implement
				// ISalarieHistorique.
				return this.Transactable as AlteTra.Model.Salaries.ISalarieHistorique;
			}
		}

		private SalarieBindingObject NewSalarie()
		{
			SalarieBindingObject obj = new SalarieBindingObject();
			// The new wrapper is bound to a record that its own CreateObject produces, so it is
			// never returned unbound.
			obj.SetBusinessObject(obj.CreateObject());
			return obj;
		}
		public Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<SalarieBindingObject> Salarie
		{
			get
			{
				// A new list is built per read, so wrappers are not shared between reads; it stays
				// empty when there is no bound record or no linked Salarie.
				UbiDataBindingLinkProperty<SalarieBindingObject> list = new UbiDataBindingLinkProperty<SalarieBindingObject>(new UbiDataBindingLinkProperty<SalarieBindingObject>.NewDataBindingObject(NewSalarie));
				AlteTra.Model.Salaries.ISalarie tmpSalarie = this.SalarieHistoriqueInstance == null ? null : this.SalarieHistoriqueInstance.Salarie;
				if (tmpSalarie != null)
				{
					SalarieBindingObject obj = new SalarieBindingObject();
					obj.SetBusinessObject(tmpSalarie);
					list.Add(obj);
				}
				return list;
			}
		}
		#region SalarieHistoriqueBindingObject overrides
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.SalariesManager.GetSalarieHistoriqueByPK(instanceId);
		}
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// The result is true only for a dictionary holding this object's own InstanceId;
			// without the key it is false and no cast is attempted.
			return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
		}
		#endregion
		#region SalarieHistoriqueBindingObject overrides
		public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
		{
			return PaieMainManager.SalariesManager.CreateSalarieHistorique();
		}
		#endregion
#endregion
	}
}
