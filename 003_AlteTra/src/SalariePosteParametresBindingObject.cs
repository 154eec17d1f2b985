/*
 * Sealed binding object for a SalariePosteParametres business object. Besides the typed instance
 * and its IdSalariePoste, it exposes two links. One is the collection of parameter history
 * entries, where each new entry is tied back to this record's InstanceId. The other is the single
 * SalariePoste the record belongs to. New records come from PaieMainManager.SalariesManager, and
 * keys are compared by InstanceId, but records cannot be looked up by key.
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
[UbiDataBindingManagerType(typeof(SalariePosteParametresBindingManager))]
[UbiDataBindingFactoryName("ISalariePosteParametres")]
public sealed class SalariePosteParametresBindingObject : ParametresBindingObject
{
	#region Constructors
	public SalariePosteParametresBindingObject() {}

	#endregion

	#region Methods
	#region Data Properties

	public ISalariePosteParametres SalariePosteParametresInstance {
		get { return Transactable as ISalariePosteParametres; }
	}
	public System.Guid IdSalariePoste {
		// Reads Guid.Empty when no instance is bound; writing needs a bound instance.
		get { 
			return SalariePosteParametresInstance != null ? SalariePosteParametresInstance.IdSalariePoste : System.Guid.Empty;
		}
		set {
			SalariePosteParametresInstance.IdSalariePoste = value;
		}
	}
	#endregion

	#region Link Properties
	/// <summary>
	/// Creates a history entry and ties it to this record by setting its IdObjetPaie to this
	/// record's InstanceId once the new business object is bound.
	/// </summary>
	public SalariePosteParametresHistoriqueBindingObject NewSalariePosteParametresHistoriques()
	{
		SalariePosteParametresHistoriqueBindingObject newBO = new SalariePosteParametresHistoriqueBindingObject();
		newBO.SetBusinessObject(newBO.CreateObject());
		newBO.IdObjetPaie = InstanceId;
		return newBO;
	}

	public UbiDataBindingLinkProperty<SalariePosteParametresHistoriqueBindingObject> SalariePosteParametresHistoriques {
		get
		{
			// Rebuilt on each read, with one wrapper per history entry in the business list, or
			// none when the instance or its list is null.
			UbiDataBindingLinkProperty<SalariePosteParametresHistoriqueBindingObject> prop = new UbiDataBindingLinkProperty<SalariePosteParametresHistoriqueBindingObject>(NewSalariePosteParametresHistoriques);
			UbiList<ISalariePosteParametresHistorique> businessList = this.SalariePosteParametresInstance == null ? null: this.SalariePosteParametresInstance.SalariePosteParametresHistoriques;
			if (businessList != null  )
			{
				foreach (ISalariePosteParametresHistorique businessObject in businessList)
				{
					SalariePosteParametresHistoriqueBindingObject bindObj = new SalariePosteParametresHistoriqueBindingObject();
					bindObj.SetBusinessObject(businessObject);
					prop.Add(bindObj);
				}
			}
			return prop;
		}
	}
	#endregion

	#region Link Properties
	private SalariePosteBindingObject NewSalariePoste()
	{
		SalariePosteBindingObject newBO = new SalariePosteBindingObject();
		newBO.SetBusinessObject(newBO.CreateObject());
		return newBO;
	}

	public UbiDataBindingLinkProperty<SalariePosteBindingObject> SalariePoste {
		get
		{
			// Holds zero or one item: the owning SalariePoste, when both this instance and its
			// link are set.
			UbiDataBindingLinkProperty<SalariePosteBindingObject> prop = new UbiDataBindingLinkProperty<SalariePosteBindingObject>(NewSalariePoste);
			ISalariePoste businessObject = this.SalariePosteParametresInstance == null ? null: this.SalariePosteParametresInstance.SalariePoste;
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
		// Throws UbiException on every call, whatever the keys.
		throw new UbiException("Invalid call to SalariePosteParametresBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
	}

	public override bool IsPrimaryKeyInValues(IDictionary values) {
		return (values.Contains("InstanceId")) && ((Guid)values["InstanceId"] == InstanceId);
	}

	/// <summary>
	/// New records come from the SalariesManager, not from a constructor.
	/// </summary>
	public override UbiTransactable CreateObject() {
			return PaieMainManager.SalariesManager.CreateSalariePosteParametres();
	}	
	#endregion
	#endregion
}
