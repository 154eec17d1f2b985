/*
 * Sealed binding object for a SalariePosteHistorique business object, registered with its manager
 * and the ISalariePosteHistorique factory name. It exposes the typed instance and a SalariePoste
 * link holding the linked business object, if there is one. Records are looked up by InstanceId,
 * compared by InstanceId and created through PaieMainManager.SalariesManager.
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
[UbiDataBindingManagerType(typeof(SalariePosteHistoriqueBindingManager))]
[UbiDataBindingFactoryName("ISalariePosteHistorique")]
public sealed class SalariePosteHistoriqueBindingObject : HistoriqueBindingObject
{
	#region Constructors
	public SalariePosteHistoriqueBindingObject() {}

	#endregion

	#region Methods
	#region Data Properties

	public ISalariePosteHistorique SalariePosteHistoriqueInstance {
		get { return Transactable as ISalariePosteHistorique; }
	}
	#endregion

	#region Link Properties
	/// <summary>
	/// Factory handed to the link property for adding an item: the new binding object creates and
	/// binds its own business object.
	/// </summary>
	private SalariePosteBindingObject NewSalariePoste()
	{
		SalariePosteBindingObject newBO = new SalariePosteBindingObject();
		newBO.SetBusinessObject(newBO.CreateObject());
		return newBO;
	}

	public UbiDataBindingLinkProperty<SalariePosteBindingObject> SalariePoste {
		get
		{
			// Rebuilt on each read with zero or one item: the linked SalariePoste, when both this
			// instance and its link are set.
			UbiDataBindingLinkProperty<SalariePosteBindingObject> prop = new UbiDataBindingLinkProperty<SalariePosteBindingObject>(NewSalariePoste);
			ISalariePoste businessObject = this.SalariePosteHistoriqueInstance == null ? null: this.SalariePosteHistoriqueInstance.SalariePoste;
			if ( businessObject != null )
			{
				SalariePosteBindingObject bindObj = new SalariePosteBindingObject();
				bindObj.SetBusinessObject(businessObject);
				prop.Add(bindObj);
			}

			return prop;
		}
	}

	#endregion

	#region Dynamic Methods
	public override UbiTransactable SelectObject(IDictionary keys) {
		// A missing "InstanceId" key returns null instead of querying the SalariesManager.
		if (!keys.Contains("InstanceId")) 
		{
			return null;
		}

		Guid instanceId = (Guid)keys["InstanceId"];

		return PaieMainManager.SalariesManager.GetSalariePosteHistoriqueByPK(instanceId);
	}

	public override bool IsPrimaryKeyInValues(IDictionary values) {
		return (values.Contains("InstanceId")) && ((Guid)values["InstanceId"] == InstanceId);
	}

	public override UbiTransactable CreateObject() {
			// Asks the SalariesManager for a new record instead of constructing one.
			return PaieMainManager.SalariesManager.CreateSalariePosteHistorique();
	}	
	#endregion
	#endregion
}
