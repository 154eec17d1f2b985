/*
 * Supplies the binding object and manager for DSNAmorcageDonneesVariables records. Both are built
 * on the DSNSignalementAncetre binding classes and add no forwarded fields of their own. Both
 * classes resolve a record from an InstanceId Guid through GetDSNAmorcageDonneesVariablesByPK and
 * return null when the key is absent. The manager's NewBindingObject and DataBindingObjectType
 * name the same sealed wrapper that its typed SelectObjects and Select cast to. CreateObject makes
 * new records through CreateDSNAmorcageDonneesVariables.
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
	#region DSNAmorcageDonneesVariablesBindingObject
[Serializable]
[UbiDataBindingManagerType(typeof(DSNAmorcageDonneesVariablesBindingManager))]
[UbiDataBindingFactoryName("IDSNAmorcageDonneesVariables")]
public sealed class DSNAmorcageDonneesVariablesBindingObject : DSNSignalementAncetreBindingObject
{
	
	public DSNAmorcageDonneesVariablesBindingObject()
	{	
	}


	#region Transactable
/// <summary>
/// As-cast of the bound transactable. It is null when nothing is bound or when the transactable is
/// of another type.
/// </summary>
public AlteTra.Model.DeclarationDSN.IDSNAmorcageDonneesVariables DSNAmorcageDonneesVariablesInstance { get { return this.Transactable as AlteTra.Model.DeclarationDSN.IDSNAmorcageDonneesVariables; } }



#endregion



	#region SelectObject(IDictionary keys)
/// <summary>
/// A dictionary holding only other keys returns null, while one holding a Guid under InstanceId
/// goes on to the primary-key lookup. A non-Guid value under InstanceId throws
/// InvalidCastException.
/// </summary>
public override UbiTransactable SelectObject (IDictionary keys)
{
	if (!keys.Contains("InstanceId"))
	{
		return null;
	}

	System.Guid InstanceId = (System.Guid)keys["InstanceId"];
	

	return PaieMainManager.DeclarationDSNManager.GetDSNAmorcageDonneesVariablesByPK(InstanceId);
}
	#endregion
	#region IsPrimaryKeyInValues(IDictionary values)
/// <summary>
/// Compares only InstanceId. Values with a matching InstanceId count as this record's key whatever
/// their other entries hold.
/// </summary>
public override bool IsPrimaryKeyInValues(IDictionary values)
{
	return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == this.InstanceId;
}
	#endregion
	
	#region CreateObject()
/// <summary>
/// Returns a new business object that is not yet wrapped; wrapping it is left to the caller.
/// </summary>
public override UbiTransactable CreateObject()
{
	return PaieMainManager.DeclarationDSNManager.CreateDSNAmorcageDonneesVariables();
}
	#endregion
}
#endregion


	#region DSNAmorcageDonneesVariablesBindingManager
public class DSNAmorcageDonneesVariablesBindingManager : DSNSignalementAncetreBindingManager
{
	
	public DSNAmorcageDonneesVariablesBindingManager()
	{
		
	}
	
	
		



/// <summary>
/// Builds a new wrapper on each call and binds it to the given transactable before returning it.
/// </summary>
public override UbiDataBindingObject NewBindingObject (UbiTransactable transactable)
		{
			DSNAmorcageDonneesVariablesBindingObject bindingObject = new DSNAmorcageDonneesVariablesBindingObject ();
			bindingObject.SetBusinessObject (transactable);
			return bindingObject;
		}
		
	
	public override Type DataBindingObjectType 
	{
		get { return typeof(DSNAmorcageDonneesVariablesBindingObject); }
	}	

	
	
		#region SelectObject(IDictionary keys)
/// <summary>
/// Mirrors the binding object's SelectObject, so both classes give the same result for the same
/// keys.
/// </summary>
public override UbiTransactable SelectObject (IDictionary keys)
{
	if (!keys.Contains("InstanceId"))
	{
		return null;
	}

	System.Guid InstanceId = (System.Guid)keys["InstanceId"];
	

	return PaieMainManager.DeclarationDSNManager.GetDSNAmorcageDonneesVariablesByPK(InstanceId);
}
#endregion
		

		#region DSNAmorcageDonneesVariablesBindingManager.SelectObjects()
/// <summary>
/// The base list is typed as DSNSignalementAncetreBindingObject. Each item is cast down, and any
/// other subtype in the list throws InvalidCastException.
/// </summary>
[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
public List<DSNAmorcageDonneesVariablesBindingObject> SelectObjects()
{
    return base.SelectObjects().ConvertAll<DSNAmorcageDonneesVariablesBindingObject>(delegate(DSNSignalementAncetreBindingObject item)
    {
        return (DSNAmorcageDonneesVariablesBindingObject)item;
    });
}
#endregion
#region DSNAmorcageDonneesVariablesBindingManager.Select(IDictionary keys)
/// <summary>
/// Casts the base result. A null result stays null.
/// </summary>
[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
public DSNAmorcageDonneesVariablesBindingObject Select(IDictionary keys)
{
    return (DSNAmorcageDonneesVariablesBindingObject)base.Select(keys);
}
#endregion
}
#endregion

}
