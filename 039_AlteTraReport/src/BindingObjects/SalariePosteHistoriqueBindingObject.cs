/*
 * Binding wrapper for one ISalariePosteHistorique record reached through Transactable.
 * CreateObject and SelectObject create or fetch records through PaieMainManager.SalariesManager,
 * keyed by InstanceId. SalariePoste presents the linked ISalariePoste as a link list of at most
 * one SalariePosteBindingObject. NewSalariePoste is passed to that list as its delegate for new
 * wrappers.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Salaries;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
    /// Description r√©sum√©e de SalariePosteHistoriqueBindingObject.
	/// </summary>
	[Serializable()]
	[UbiDataBindingManagerType(typeof(SalariePosteHistoriqueBindingManager))]
	[UbiDataBindingFactoryName("ISalariePosteHistorique")]
	public sealed class SalariePosteHistoriqueBindingObject : AlteTra.Report.BindingObjects.HistoriqueBindingObject
	{
	///<summary>
	/// Default constructor
	/// </summary>
		public SalariePosteHistoriqueBindingObject() : base()
		{
		}
#region SalariePosteHistoriqueBindingObject members
		public AlteTra.Model.Salaries.ISalariePosteHistorique SalariePosteHistoriqueInstance
		{
			get
			{
				// The as-cast yields null for an unbound wrapper or a foreign object, and the
				// SalariePoste getter guards against that.
				return this.Transactable as AlteTra.Model.Salaries.ISalariePosteHistorique;
			}
		}

		private SalariePosteBindingObject NewSalariePoste()
		{
			SalariePosteBindingObject obj = new SalariePosteBindingObject();
			// CreateObject is an instance method of the new wrapper, hence creation of the wrapper
			// before binding it to the record it makes.
			obj.SetBusinessObject(obj.CreateObject());
			return obj;
		}
		public Valdera.Kernel.DataBinding.UbiDataBindingLinkProperty<SalariePosteBindingObject> SalariePoste
		{
			get
			{
				// The list is rebuilt on every read and holds one wrapper when a SalariePoste is
				// linked, none otherwise.
				UbiDataBindingLinkProperty<SalariePosteBindingObject> list = new UbiDataBindingLinkProperty<SalariePosteBindingObject>(new UbiDataBindingLinkProperty<SalariePosteBindingObject>.NewDataBindingObject(NewSalariePoste));
				AlteTra.Model.Salaries.ISalariePoste tmpSalariePoste = this.SalariePosteHistoriqueInstance == null ? null : this.SalariePosteHistoriqueInstance.SalariePoste;
				if (tmpSalariePoste != null)
				{
					SalariePosteBindingObject obj = new SalariePosteBindingObject();
					obj.SetBusinessObject(tmpSalariePoste);
					list.Add(obj);
				}
				return list;
			}
		}
		#region SalariePosteHistoriqueBindingObject overrides
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;
			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.SalariesManager.GetSalariePosteHistoriqueByPK(instanceId);
		}
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			// The && short-circuit keeps the cast from running when InstanceId is absent; with it
			// present, the result is true only for a Guid equal to this.InstanceId.
			return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
		}
		#endregion
		#region SalariePosteHistoriqueBindingObject overrides
		public override Valdera.Kernel.Meta.UbiTransactable CreateObject()
		{
			return PaieMainManager.SalariesManager.CreateSalariePosteHistorique();
		}
		#endregion
#endregion
	}
}
