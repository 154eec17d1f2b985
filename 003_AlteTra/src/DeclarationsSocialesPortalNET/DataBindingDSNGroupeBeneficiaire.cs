/*
 * Binds DSNGroupeBeneficiaire records and their related data. The binding object forwards three
 * fields and offers two links: a DSNSelectionHonoraires collection that can create new entries
 * tied to this group, and a DSNAncetre link whose wrapper type is chosen from the linked object.
 * Both the binding object and its manager resolve records by an InstanceId Guid through
 * GetDSNGroupeBeneficiaireByPK, and new records come from CreateDSNGroupeBeneficiaire. Link
 * properties are rebuilt on every read from the current business object, so each read returns new
 * wrapper instances showing the business object's state at that moment.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Ubiquis.ObjectModel;
using Ubiquis.ObjectModel.Query;
using System.Collections.Generic;
using System.Linq;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Ubiquis.ObjectModel;
using Ubiquis.ObjectModel.Query;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DataGrid;
using Ubiquis.Windows.Kernel.Infragistics.DataGrid;
using Ubiquis.Windows.Kernel.DataGrid;
using Janus.Windows.GridEX;
using AlteTra.Report;
using AlteTra.HelperSystem.Desktop.Ds;
using System.Windows.Forms;
using AlteTra.ServiceHelpers.Client.DSNFunctionalities;
using Valdera.Kernel.Core;
using AlteTra.Model.Dossier;
using AlteTra.Model.Enterprise;
using AlteTra.ServiceHelpers.DossierDSN;
using AlteTra.HelperSystem.Desktop;
using AlteTra.Winforms;
using AlteTra.Winforms.Plugins.DeclarationDSN.DSNHonoraires;

namespace DeclarationsSocialesPortalNET
{
	#region DSNGroupeBeneficiaireBindingObject
[Serializable]
[UbiDataBindingManagerType(typeof(DSNGroupeBeneficiaireBindingManager))]
[UbiDataBindingFactoryName("IDSNGroupeBeneficiaire")]
public sealed class DSNGroupeBeneficiaireBindingObject : DSNGroupeAncetreBindingObject
{
	
	public DSNGroupeBeneficiaireBindingObject()
	{	
	}


	#region Transactable
/// <summary>
/// As-cast of the bound transactable. It is null when nothing is bound or when the type differs,
/// and the getters guard against that case.
/// </summary>
public AlteTra.Model.DeclarationDSN.IDSNGroupeBeneficiaire DSNGroupeBeneficiaireInstance { get { return this.Transactable as AlteTra.Model.DeclarationDSN.IDSNGroupeBeneficiaire; } }


#endregion
#region Proprietes forward


/// <summary>
/// Reads Guid.Empty when nothing is bound. The setter has no null check and needs a bound instance.
/// </summary>
public System.Guid IdDSN
{
	get
	{
		return this.DSNGroupeBeneficiaireInstance?.IdDSN ?? System.Guid.Empty;
		
	}
	set
	{
		this.DSNGroupeBeneficiaireInstance.IdDSN = value;
	}
}

/// <summary>
/// Same fallback as IdDSN: Guid.Empty when unbound, and the setter throws NullReferenceException if
/// nothing is bound.
/// </summary>
public System.Guid IdBeneficiaireDADSU
{
	get
	{
		return this.DSNGroupeBeneficiaireInstance?.IdBeneficiaireDADSU ?? System.Guid.Empty;
		
	}
	set
	{
		this.DSNGroupeBeneficiaireInstance.IdBeneficiaireDADSU = value;
	}
}

/// <summary>
/// Nullable int, so it reads null both when unbound and when unset.
/// </summary>
public Nullable<int> Millesime
{
	get
	{
		return this.DSNGroupeBeneficiaireInstance?.Millesime;
		
	}
	set
	{
		this.DSNGroupeBeneficiaireInstance.Millesime = value;
	}
}


#endregion
	#region Proprietes liens creation
	

/// <summary>
/// Creation factory for the DSNSelectionHonoraires link. It creates and binds a new selection, then
/// sets its IdDSNGroupeBeneficiaire to this group's InstanceId so the new entry refers to this
/// group. If this group's InstanceId is not yet set, the new entry gets whatever value it holds.
/// </summary>
public DSNSelectionHonoraireBindingObject NewDSNSelectionHonoraires ()
{
	var bdgObj = new DSNSelectionHonoraireBindingObject();
	bdgObj.SetBusinessObject(bdgObj.CreateObject());
	bdgObj.IdDSNGroupeBeneficiaire = this.InstanceId;
	return bdgObj;
}
	
public UbiDataBindingLinkProperty<DSNSelectionHonoraireBindingObject> DSNSelectionHonoraires
{
	get
	{
		// Adds one wrapper per business object in the current list, in list order. An unbound
		// group or a null list gives an empty link, with the factory still attached.
		var result = new UbiDataBindingLinkProperty<DSNSelectionHonoraireBindingObject>(this.NewDSNSelectionHonoraires);
		UbiList<AlteTra.Model.DeclarationDSN.IDSNSelectionHonoraire> bussObjList = this.DSNGroupeBeneficiaireInstance?.DSNSelectionHonoraires;
		if (bussObjList!= null)
        {
			foreach(AlteTra.Model.DeclarationDSN.IDSNSelectionHonoraire bussObj in bussObjList)
			{
				var bindingObject = new DSNSelectionHonoraireBindingObject();

				bindingObject.SetBusinessObject (bussObj);
				result.Add (bindingObject);
			}
        }
		return result;
	}
}



/// <summary>
/// Built without a creation factory, so this link offers no way to create a new ancestor. It holds
/// at most one wrapper.
/// </summary>
public UbiDataBindingLinkProperty<DSNAncetreBindingObject> DSNAncetre
{
	get
	{
		var result = new UbiDataBindingLinkProperty<DSNAncetreBindingObject>();
		AlteTra.Model.DeclarationDSN.IDSNAncetre bussObj = this.DSNGroupeBeneficiaireInstance?.DSNAncetre;
		if (bussObj != null)
        {
			// NewConcreteBindingObject chooses the wrapper type from the business object, so the
			// entry may be any DSNAncetreBindingObject subtype. The business object is then bound
			// to it explicitly.
			var bindingObject = DSNAncetreBindingObject.NewConcreteBindingObject(bussObj);
            bindingObject.SetBusinessObject (bussObj);
			result.Add(bindingObject);
        }		
		return result;
	}
}

#endregion

	#region SelectObject(IDictionary keys)
/// <summary>
/// Returns null when InstanceId is absent. A present value must be a boxed Guid, or the unboxing
/// cast throws.
/// </summary>
public override UbiTransactable SelectObject (IDictionary keys)
{
	if (!keys.Contains("InstanceId"))
	{
		return null;
	}

	System.Guid InstanceId = (System.Guid)keys["InstanceId"];
	

	return PaieMainManager.DeclarationDSNManager.GetDSNGroupeBeneficiaireByPK(InstanceId);
}
	#endregion
	#region IsPrimaryKeyInValues(IDictionary values)
/// <summary>
/// Short-circuits on a missing key. Otherwise it compares the Guid with this wrapper's InstanceId,
/// and other entries in values are ignored.
/// </summary>
public override bool IsPrimaryKeyInValues(IDictionary values)
{
	return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == this.InstanceId;
}
	#endregion
	
	#region CreateObject()
/// <summary>
/// Returns a new business object that is not yet wrapped.
/// </summary>
public override UbiTransactable CreateObject()
{
	return PaieMainManager.DeclarationDSNManager.CreateDSNGroupeBeneficiaire();
}
	#endregion
}
#endregion


	#region DSNGroupeBeneficiaireBindingManager
public class DSNGroupeBeneficiaireBindingManager : DSNGroupeAncetreBindingManager
{
	
	public DSNGroupeBeneficiaireBindingManager()
	{
		
	}
	
	
		



/// <summary>
/// Builds a new wrapper on each call and binds it to the given transactable before returning it.
/// </summary>
public override UbiDataBindingObject NewBindingObject (UbiTransactable transactable)
		{
			DSNGroupeBeneficiaireBindingObject bindingObject = new DSNGroupeBeneficiaireBindingObject ();
			bindingObject.SetBusinessObject (transactable);
			return bindingObject;
		}
		
	
	public override Type DataBindingObjectType 
	{
		get { return typeof(DSNGroupeBeneficiaireBindingObject); }
	}	

	
	
		#region SelectObject(IDictionary keys)
/// <summary>
/// Mirrors the binding object's SelectObject, so both classes resolve the same keys the same way.
/// </summary>
public override UbiTransactable SelectObject (IDictionary keys)
{
	if (!keys.Contains("InstanceId"))
	{
		return null;
	}

	System.Guid InstanceId = (System.Guid)keys["InstanceId"];
	

	return PaieMainManager.DeclarationDSNManager.GetDSNGroupeBeneficiaireByPK(InstanceId);
}
#endregion
		

		#region DSNGroupeBeneficiaireBindingManager.SelectObjects()
/// <summary>
/// The base list is typed as DSNGroupeAncetreBindingObject. Each item is cast down, and any other
/// subtype throws InvalidCastException.
/// </summary>
[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
public List<DSNGroupeBeneficiaireBindingObject> SelectObjects()
{
    return base.SelectObjects().ConvertAll<DSNGroupeBeneficiaireBindingObject>(delegate(DSNGroupeAncetreBindingObject item)
    {
        return (DSNGroupeBeneficiaireBindingObject)item;
    });
}
#endregion
#region DSNGroupeBeneficiaireBindingManager.Select(IDictionary keys)
/// <summary>
/// Casts the base result. A null result stays null.
/// </summary>
[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
public DSNGroupeBeneficiaireBindingObject Select(IDictionary keys)
{
    return (DSNGroupeBeneficiaireBindingObject)base.Select(keys);
}
#endregion
}
#endregion

}
