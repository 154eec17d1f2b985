/*
 * Supplies the binding object and manager for DSNGroupeAmorcageDonnees records, layered on the
 * DSNGroupeDeclaration binding classes, with no fields of its own. Both classes turn an InstanceId
 * Guid from the key dictionary into a record through GetDSNGroupeAmorcageDonnees and return null
 * when the key is missing. The manager builds the sealed wrapper in NewBindingObject, reports it
 * through DataBindingObjectType, and narrows base results to it in SelectObjects and Select. New
 * records come from CreateDSNGroupeAmorcageDonnees.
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
	#region DSNGroupeAmorcageDonneesBindingObject
[Serializable]
[UbiDataBindingManagerType(typeof(DSNGroupeAmorcageDonneesBindingManager))]
[UbiDataBindingFactoryName("IDSNGroupeAmorcageDonnees")]
public sealed class DSNGroupeAmorcageDonneesBindingObject : DSNGroupeDeclarationBindingObject
{
	
	public DSNGroupeAmorcageDonneesBindingObject()
	{	
	}


	#region Transactable
/// <summary>
/// As-cast of the bound transactable. It is null when nothing is bound or when the transactable is
/// not an IDSNGroupeAmorcageDonnees.
/// </summary>
public AlteTra.Model.DeclarationDSN.IDSNGroupeAmorcageDonnees DSNGroupeAmorcageDonneesInstance { get { return this.Transactable as AlteTra.Model.DeclarationDSN.IDSNGroupeAmorcageDonnees; } }



#endregion



	#region SelectObject(IDictionary keys)
/// <summary>
/// A missing InstanceId returns null without throwing. A present value is unboxed as a Guid, which
/// throws on null or another type.
/// </summary>
public override UbiTransactable SelectObject (IDictionary keys)
{
	if (!keys.Contains("InstanceId"))
	{
		return null;
	}

	System.Guid InstanceId = (System.Guid)keys["InstanceId"];
	

	return PaieMainManager.DeclarationDSNManager.GetDSNGroupeAmorcageDonnees(InstanceId);
}
	#endregion
	#region IsPrimaryKeyInValues(IDictionary values)
/// <summary>
/// The &amp;&amp; keeps a missing key from being indexed. The result is true only for a Guid equal
/// to this wrapper's InstanceId.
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
	return PaieMainManager.DeclarationDSNManager.CreateDSNGroupeAmorcageDonnees();
}
	#endregion
}
#endregion


	#region DSNGroupeAmorcageDonneesBindingManager
public class DSNGroupeAmorcageDonneesBindingManager : DSNGroupeDeclarationBindingManager
{
	
	public DSNGroupeAmorcageDonneesBindingManager()
	{
		
	}
	
	
		



/// <summary>
/// Builds a new wrapper on each call, so callers never share a wrapper, and binds it to the given
/// transactable.
/// </summary>
public override UbiDataBindingObject NewBindingObject (UbiTransactable transactable)
		{
			DSNGroupeAmorcageDonneesBindingObject bindingObject = new DSNGroupeAmorcageDonneesBindingObject ();
			bindingObject.SetBusinessObject (transactable);
			return bindingObject;
		}
		
	
	public override Type DataBindingObjectType 
	{
		get { return typeof(DSNGroupeAmorcageDonneesBindingObject); }
	}	

	
	
		#region SelectObject(IDictionary keys)
/// <summary>
/// Same key handling and lookup as the binding object's SelectObject.
/// </summary>
public override UbiTransactable SelectObject (IDictionary keys)
{
	if (!keys.Contains("InstanceId"))
	{
		return null;
	}

	System.Guid InstanceId = (System.Guid)keys["InstanceId"];
	

	return PaieMainManager.DeclarationDSNManager.GetDSNGroupeAmorcageDonnees(InstanceId);
}
#endregion
		

		#region DSNGroupeAmorcageDonneesBindingManager.SelectObjects()
/// <summary>
/// The base list holds DSNGroupeDeclarationBindingObject items. Each is cast down, and any other
/// subtype throws InvalidCastException.
/// </summary>
[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
public List<DSNGroupeAmorcageDonneesBindingObject> SelectObjects()
{
    return base.SelectObjects().ConvertAll<DSNGroupeAmorcageDonneesBindingObject>(delegate(DSNGroupeDeclarationBindingObject item)
    {
        return (DSNGroupeAmorcageDonneesBindingObject)item;
    });
}
#endregion
#region DSNGroupeAmorcageDonneesBindingManager.Select(IDictionary keys)
/// <summary>
/// Casts the base result. A null result stays null.
/// </summary>
[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
public DSNGroupeAmorcageDonneesBindingObject Select(IDictionary keys)
{
    return (DSNGroupeAmorcageDonneesBindingObject)base.Select(keys);
}
#endregion
}
#endregion

}
