/*
 * Sealed binding object for one parameter history entry of a SalariePosteParametres record,
 * registered with its manager and the ISalariePosteParametresHistorique factory name. It exposes
 * the typed instance and a link back to the owning parameters record. Entries are looked up by
 * InstanceId, compared by InstanceId and created through PaieMainManager.SalariesManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;

[Serializable]
[UbiDataBindingManagerType(typeof(SalariePosteParametresHistoriqueBindingManager))]
[UbiDataBindingFactoryName("ISalariePosteParametresHistorique")]
public sealed class SalariePosteParametresHistoriqueBindingObject : HistoriqueBindingObject
{
	#region Constructors
	public SalariePosteParametresHistoriqueBindingObject() {}

	#endregion

	#region Methods
	#region Data Properties

	public ISalariePosteParametresHistorique SalariePosteParametresHistoriqueInstance {
		get { return Transactable as ISalariePosteParametresHistorique; }
	}
	#endregion

	#region Link Properties
	/// <summary>
	/// Factory given to the link property: the new parameters binding object creates and binds its
	/// own business object.
	/// </summary>
	private SalariePosteParametresBindingObject NewSalariePosteParametres()
	{
		SalariePosteParametresBindingObject newBO = new SalariePosteParametresBindingObject();
		newBO.SetBusinessObject(newBO.CreateObject());
		return newBO;
	}

	public UbiDataBindingLinkProperty<SalariePosteParametresBindingObject> SalariePosteParametres {
		get
		{
			// Rebuilt on each read with zero or one item: the owning parameters record, when both
			// this entry and its link are set.
			UbiDataBindingLinkProperty<SalariePosteParametresBindingObject> prop = new UbiDataBindingLinkProperty<SalariePosteParametresBindingObject>(NewSalariePosteParametres);
			ISalariePosteParametres businessObject = this.SalariePosteParametresHistoriqueInstance == null ? null: this.SalariePosteParametresHistoriqueInstance.SalariePosteParametres;
			if ( businessObject != null )
			{
				SalariePosteParametresBindingObject bindObj = new SalariePosteParametresBindingObject();
				bindObj.SetBusinessObject(businessObject);
				prop.Add(bindObj);
			}

			return prop;
		}
	}

	#endregion

	#region Dynamic Methods
	public override UbiTransactable SelectObject(IDictionary keys) {
		// A missing "InstanceId" key returns null; a present value must be a Guid, or the unboxing
		// cast throws.
		if (!keys.Contains("InstanceId")) 
		{
			return null;
		}

		Guid instanceId = (Guid)keys["InstanceId"];

		return PaieMainManager.SalariesManager.GetSalariePosteParametresHistoriqueByPK(instanceId);
	}

	public override bool IsPrimaryKeyInValues(IDictionary values) {
		return (values.Contains("InstanceId")) && ((Guid)values["InstanceId"] == InstanceId);
	}

	public override UbiTransactable CreateObject() {
			// Asks the SalariesManager for a new entry instead of constructing one.
			return PaieMainManager.SalariesManager.CreateSalariePosteParametresHistorique();
	}	
	#endregion
	#endregion
}
