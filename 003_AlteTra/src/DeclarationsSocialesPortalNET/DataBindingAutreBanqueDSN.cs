/*
 * Makes AutreBanqueDSN business objects bindable by pairing a sealed binding object with its
 * manager, both built on the bank binding classes. The attributes on the object name its manager
 * and its factory key, and the manager's NewBindingObject builds that same wrapper around any
 * transactable it is given. Both classes find a record the same way: they take the InstanceId Guid
 * from the key dictionary and pass it to DeclarationDSNManager.GetAutreBanqueDSN. A dictionary
 * without that key yields null. New records come from CreateAutreBanqueDSN through CreateObject.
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
	#region AutreBanqueDSNBindingObject
[Serializable]
[UbiDataBindingManagerType(typeof(AutreBanqueDSNBindingManager))]
[UbiDataBindingFactoryName("IAutreBanqueDSN")]
public sealed class AutreBanqueDSNBindingObject : BanqueBindingObject
{
	
	public AutreBanqueDSNBindingObject()
	{	
	}


	#region Transactable
/// <summary>
/// Typed view of the bound transactable through an as-cast. It is null when nothing is bound or
/// when the transactable is of another type.
/// </summary>
public AlteTra.Model.DeclarationDSN.IAutreBanqueDSN AutreBanqueDSNInstance { get { return this.Transactable as AlteTra.Model.DeclarationDSN.IAutreBanqueDSN; } }



#endregion



	#region SelectObject(IDictionary keys)
/// <summary>
/// Returns null rather than throwing when InstanceId is absent. When the key is present its value
/// must be a boxed Guid, because the unboxing cast throws on null or on any other type.
/// </summary>
public override UbiTransactable SelectObject (IDictionary keys)
{
	if (!keys.Contains("InstanceId"))
	{
		return null;
	}

	System.Guid InstanceId = (System.Guid)keys["InstanceId"];
	

	return PaieMainManager.DeclarationDSNManager.GetAutreBanqueDSN(InstanceId);
}
	#endregion
	#region IsPrimaryKeyInValues(IDictionary values)
/// <summary>
/// The &amp;&amp; short-circuits, so the dictionary is only indexed once InstanceId is known to
/// exist. Values with no InstanceId give false, and an InstanceId equal to this wrapper's Guid
/// gives true.
/// </summary>
public override bool IsPrimaryKeyInValues(IDictionary values)
{
	return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == this.InstanceId;
}
	#endregion
	
	#region CreateObject()
/// <summary>
/// Returns a new business object that is not yet wrapped; the caller binds it with
/// SetBusinessObject.
/// </summary>
public override UbiTransactable CreateObject()
{
	return PaieMainManager.DeclarationDSNManager.CreateAutreBanqueDSN();
}
	#endregion
}
#endregion


	#region AutreBanqueDSNBindingManager
public class AutreBanqueDSNBindingManager : BanqueBindingManager
{
	
	public AutreBanqueDSNBindingManager()
	{
		
	}
	
	
		



/// <summary>
/// Builds a new wrapper on each call and binds it to the given transactable before returning it.
/// </summary>
public override UbiDataBindingObject NewBindingObject (UbiTransactable transactable)
		{
			AutreBanqueDSNBindingObject bindingObject = new AutreBanqueDSNBindingObject ();
			bindingObject.SetBusinessObject (transactable);
			return bindingObject;
		}
		
	
	public override Type DataBindingObjectType 
	{
		get { return typeof(AutreBanqueDSNBindingObject); }
	}	

	
	
		#region SelectObject(IDictionary keys)
/// <summary>
/// Uses the same lookup as the binding object's SelectObject, so both classes resolve the same keys
/// through the same call.
/// </summary>
public override UbiTransactable SelectObject (IDictionary keys)
{
	if (!keys.Contains("InstanceId"))
	{
		return null;
	}

	System.Guid InstanceId = (System.Guid)keys["InstanceId"];
	

	return PaieMainManager.DeclarationDSNManager.GetAutreBanqueDSN(InstanceId);
}
#endregion
		

		#region AutreBanqueDSNBindingManager.SelectObjects()
/// <summary>
/// The base list holds BanqueBindingObject items. Each one is cast down, which throws
/// InvalidCastException for any item that is not an AutreBanqueDSNBindingObject.
/// </summary>
[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
public List<AutreBanqueDSNBindingObject> SelectObjects()
{
    return base.SelectObjects().ConvertAll<AutreBanqueDSNBindingObject>(delegate(BanqueBindingObject item)
    {
        return (AutreBanqueDSNBindingObject)item;
    });
}
#endregion
#region AutreBanqueDSNBindingManager.Select(IDictionary keys)
[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
public AutreBanqueDSNBindingObject Select(IDictionary keys)
{
    // Casts the base result. A null result stays null.
    return (AutreBanqueDSNBindingObject)base.Select(keys);
}
#endregion
}
#endregion

}
