/*
 * Binding wrapper for one ISalariePosteParametresHistorique record reached through Transactable.
 * Records are created with CreateObject and fetched by InstanceId through
 * PaieMainManager.SalariesManager. SalariePosteParametres presents the parent
 * ISalariePosteParametres as a link list of at most one wrapper. NewSalariePosteParametres is
 * given to that list as its factory delegate. The parent wrapper can in turn list these entries
 * and create new ones tied to its InstanceId.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Salaries;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Description r√©sum√©e de SalariePosteParametresHistoriqueBindingObject.
	/// </summary>
	[Serializable()]
	[UbiDataBindingManagerType(typeof(SalariePosteParametresHistoriqueBindingManager))]
	[UbiDataBindingFactoryName("ISalariePosteParametresHistorique")]
	public sealed class SalariePosteParametresHistoriqueBindingObject : AlteTra.Report.BindingObjects.HistoriqueBindingObject
	{
	///<summary>
	/// Default constructor
	/// </summary>
		public SalariePosteParametresHistoriqueBindingObject() : base()
		{
		}
#region SalariePosteParametresHistoriqueBindingObject members
		public AlteTra.Model.Salaries.ISalariePosteParametresHistorique SalariePosteParametresHistoriqueInstance
		{
			get
			{
				// The result is null for an unbound wrapper or a bound object of another type,
				// which SalariePosteParametres checks before following the link.
				return this.Transactable as AlteTra.Model.Salaries.ISalariePosteParametresHistorique;
			}
		}
		private SalariePosteParametresBindingObject NewSalariePosteParametres()
		{
			SalariePosteParametresBindingObject obj = new SalariePosteParametresBindingObject();
			obj.SetBusinessObject(obj.CreateObject());
			// The parent wrapper created here is bound to a new record from its own CreateObject;
			// no link back to this history entry is set.
			return obj;
		}
		public Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<SalariePosteParametresBindingObject> SalariePosteParametres
		{
			get
			{
				// The list is rebuilt on each read and holds one
				// SalariePosteParametresBindingObject when a parent is linked, none otherwise.
				UbiDataBindingLinkProperty<SalariePosteParametresBindingObject> list = new UbiDataBindingLinkProperty<SalariePosteParametresBindingObject>(new UbiDataBindingLinkProperty<SalariePosteParametresBindingObject>.NewDataBindingObject(NewSalariePosteParametres));
				AlteTra.Model.Salaries.ISalariePosteParametres tmpSalariePosteParametres = this.SalariePosteParametresHistoriqueInstance == null ? null : this.SalariePosteParametresHistoriqueInstance.SalariePosteParametres;
				if (tmpSalariePosteParametres != null)
				{
					SalariePosteParametresBindingObject obj = new SalariePosteParametresBindingObject();
					obj.SetBusinessObject(tmpSalariePosteParametres);
					list.Add(obj);
				}
				return list;
			}
		}
		#region SalariePosteParametresHistoriqueBindingObject overrides
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			// Without InstanceId the result is null. Otherwise the Guid is passed to
			// GetSalariePosteParametresHistoriqueByPK, which keeps lookup working here even though
			// the parent type throws on SelectObject.
			if (!keys.Contains("InstanceId"))
				return null;
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.SalariesManager.GetSalariePosteParametresHistoriqueByPK(instanceId);
		}
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// The result is true only for a dictionary whose InstanceId equals this object's; the
			// cast is reached only when the key exists.
			return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
		}
		#endregion
		#region SalariePosteParametresHistoriqueBindingObject overrides
		public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
		{
			return PaieMainManager.SalariesManager.CreateSalariePosteParametresHistorique();
		}
		#endregion
#endregion
	}
}
