/*
 * Sealed binding object for a SalariePosteProfil business object, registered with its manager and
 * the ISalariePosteProfil factory name. It exposes the typed instance, its IdSalariePoste and a
 * link to the owning SalariePoste. Records are looked up by InstanceId, compared by InstanceId and
 * created through PaieMainManager.SalariesManager.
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
[UbiDataBindingManagerType(typeof(SalariePosteProfilBindingManager))]
[UbiDataBindingFactoryName("ISalariePosteProfil")]
public sealed class SalariePosteProfilBindingObject : ProfilBindingObject
{
	#region Constructors
	public SalariePosteProfilBindingObject() {}

	#endregion

	#region Methods
	#region Data Properties

	public ISalariePosteProfil SalariePosteProfilInstance {
		get { return Transactable as ISalariePosteProfil; }
	}
	public System.Guid IdSalariePoste {
		get { 
			// Reads Guid.Empty when no instance is bound; writing needs a bound instance.
			return SalariePosteProfilInstance != null ? SalariePosteProfilInstance.IdSalariePoste : System.Guid.Empty;
		}
		set {
			SalariePosteProfilInstance.IdSalariePoste = value;
		}
	}
	#endregion

	#region Link Properties
	/// <summary>
	/// Factory given to the link property: the new binding object creates and binds its own
	/// business object.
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
			// Rebuilt on each read with zero or one item: the owning SalariePoste, when both this
			// profile and its link are set.
			UbiDataBindingLinkProperty<SalariePosteBindingObject> prop = new UbiDataBindingLinkProperty<SalariePosteBindingObject>(NewSalariePoste);
			ISalariePoste businessObject = this.SalariePosteProfilInstance == null ? null: this.SalariePosteProfilInstance.SalariePoste;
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

		return PaieMainManager.SalariesManager.GetSalariePosteProfilByPK(instanceId);
	}

	public override bool IsPrimaryKeyInValues(IDictionary values) {
		return (values.Contains("InstanceId")) && ((Guid)values["InstanceId"] == InstanceId);
	}

	public override UbiTransactable CreateObject() {
			// New profiles come from the SalariesManager, not from a constructor.
			return PaieMainManager.SalariesManager.CreateSalariePosteProfil();
	}	
	#endregion
	#endregion
}
