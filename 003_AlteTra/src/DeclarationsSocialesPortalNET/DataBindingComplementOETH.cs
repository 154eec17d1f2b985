/*
 * Makes a ComplementOETH record bindable. The binding object forwards five scalar fields and an
 * Etablissement link to the typed business object, while the manager builds wrappers and runs
 * typed selects. Both classes resolve records by an InstanceId Guid through GetComplementOETHByPK,
 * and new records come from CreateComplementOETH. Getters tolerate an unbound wrapper by falling
 * back to an empty string, null or Guid.Empty. Every setter writes straight to the instance, so a
 * business object has to be bound before any assignment.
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
	#region ComplementOETHBindingObject
[Serializable]
[UbiDataBindingManagerType(typeof(ComplementOETHBindingManager))]
[UbiDataBindingFactoryName("IComplementOETH")]
public sealed class ComplementOETHBindingObject : PaieDataBindingObject
{
	
	public ComplementOETHBindingObject()
	{	
	}


	#region Transactable
/// <summary>
/// Null when nothing is bound or when the transactable is not an IComplementOETH; the getters'
/// null-conditional reads guard against this case.
/// </summary>
public AlteTra.Model.DeclarationDSN.IComplementOETH ComplementOETHInstance { get { return this.Transactable as AlteTra.Model.DeclarationDSN.IComplementOETH; } }


#endregion
#region Proprietes forward


/// <summary>
/// Never reads as null. An unbound wrapper and a null CodeAccord both give "", so a bound control
/// cannot tell the two apart.
/// </summary>
public string CodeAccord
{
	get
	{
		return this.ComplementOETHInstance?.CodeAccord ?? "";
		
	}
	set
	{
		this.ComplementOETHInstance.CodeAccord = value;
	}
}

/// <summary>
/// Uses the same empty-string fallback as CodeAccord on reads. Assigning null passes null through
/// unchanged to the instance.
/// </summary>
public string TypeAccord
{
	get
	{
		return this.ComplementOETHInstance?.TypeAccord ?? "";
		
	}
	set
	{
		this.ComplementOETHInstance.TypeAccord = value;
	}
}

/// <summary>
/// Nullable, so an unbound wrapper and an unset value both read as null.
/// </summary>
public Nullable<decimal> NombreBOETH
{
	get
	{
		return this.ComplementOETHInstance?.NombreBOETH;
		
	}
	set
	{
		this.ComplementOETHInstance.NombreBOETH = value;
	}
}

/// <summary>
/// Nullable long. It reads null when nothing is bound or no value is set.
/// </summary>
public Nullable<long> AnneeRattachement
{
	get
	{
		return this.ComplementOETHInstance?.AnneeRattachement;
		
	}
	set
	{
		this.ComplementOETHInstance.AnneeRattachement = value;
	}
}

/// <summary>
/// Falls back to Guid.Empty when nothing is bound. The type is not nullable, so an unbound wrapper
/// reads the same as a record whose id is Guid.Empty.
/// </summary>
public System.Guid IdEtablissement
{
	get
	{
		return this.ComplementOETHInstance?.IdEtablissement ?? System.Guid.Empty;
		
	}
	set
	{
		this.ComplementOETHInstance.IdEtablissement = value;
	}
}


#endregion
	#region Proprietes liens creation
	
/// <summary>
/// Creation factory for the Etablissement link. It asks a new wrapper for a new business object
/// through CreateObject and binds it before returning.
/// </summary>
private EtablissementBindingObject NewEtablissement ()
{
	var bdgObj = new EtablissementBindingObject ();
    bdgObj.SetBusinessObject (bdgObj.CreateObject());  
	return bdgObj;
}
	
/// <summary>
/// Builds a new link property on each read, holding zero or one wrapper around the current
/// Etablissement. NewEtablissement is passed in as its creation factory either way.
/// </summary>
public UbiDataBindingLinkProperty<EtablissementBindingObject> Etablissement
{
	get
	{
		var result = new UbiDataBindingLinkProperty<EtablissementBindingObject>(this.NewEtablissement);

		AlteTra.Model.Dossier.IEtablissement bussObj = this.ComplementOETHInstance?.Etablissement;
		
		if (bussObj != null)
        {
			var bindingObject = new EtablissementBindingObject ();
            bindingObject.SetBusinessObject (bussObj);
			result.Add(bindingObject);
        }		
		return result;
	}
}

#endregion

	#region SelectObject(IDictionary keys)
/// <summary>
/// Returns null when InstanceId is missing. Otherwise the value is unboxed as a Guid, which throws
/// on null or on another type, and then looked up by primary key.
/// </summary>
public override UbiTransactable SelectObject (IDictionary keys)
{
	if (!keys.Contains("InstanceId"))
	{
		return null;
	}

	System.Guid InstanceId = (System.Guid)keys["InstanceId"];
	

	return PaieMainManager.DeclarationDSNManager.GetComplementOETHByPK(InstanceId);
}
	#endregion
	#region IsPrimaryKeyInValues(IDictionary values)
/// <summary>
/// Short-circuits on a missing key. A present key is unboxed and compared with this wrapper's
/// InstanceId, and no other entry in values matters.
/// </summary>
public override bool IsPrimaryKeyInValues(IDictionary values)
{
	return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == this.InstanceId;
}
	#endregion
	
	#region CreateObject()
/// <summary>
/// Returns a new business object that is not yet wrapped; NewBindingObject or SetBusinessObject
/// binds it.
/// </summary>
public override UbiTransactable CreateObject()
{
	return PaieMainManager.DeclarationDSNManager.CreateComplementOETH();
}
	#endregion
}
#endregion


	#region ComplementOETHBindingManager
public class ComplementOETHBindingManager : PaieDataBindingManager
{
	
	public ComplementOETHBindingManager()
	{
		
	}
	
	
		



/// <summary>
/// Builds a new wrapper on each call and binds it to the given transactable.
/// </summary>
public override UbiDataBindingObject NewBindingObject (UbiTransactable transactable)
		{
			ComplementOETHBindingObject bindingObject = new ComplementOETHBindingObject ();
			bindingObject.SetBusinessObject (transactable);
			return bindingObject;
		}
		
	
	public override Type DataBindingObjectType 
	{
		get { return typeof(ComplementOETHBindingObject); }
	}	

	
	
		#region SelectObject(IDictionary keys)
/// <summary>
/// Identical to the binding object's SelectObject, so both classes resolve the same record for the
/// same keys.
/// </summary>
public override UbiTransactable SelectObject (IDictionary keys)
{
	if (!keys.Contains("InstanceId"))
	{
		return null;
	}

	System.Guid InstanceId = (System.Guid)keys["InstanceId"];
	

	return PaieMainManager.DeclarationDSNManager.GetComplementOETHByPK(InstanceId);
}
#endregion
		

		#region ComplementOETHBindingManager.SelectObjects()
/// <summary>
/// Casts each base item to ComplementOETHBindingObject. An item of another type throws
/// InvalidCastException.
/// </summary>
[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
public List<ComplementOETHBindingObject> SelectObjects()
{
    return base.SelectObjects().ConvertAll<ComplementOETHBindingObject>(delegate(UbiDataBindingObject item)
    {
        return (ComplementOETHBindingObject)item;
    });
}
#endregion
#region ComplementOETHBindingManager.Select(IDictionary keys)
/// <summary>
/// Passes the keys to the base Select and casts the result. A null result stays null.
/// </summary>
[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
public ComplementOETHBindingObject Select(IDictionary keys)
{
    return (ComplementOETHBindingObject)base.Select(keys);
}
#endregion
}
#endregion

}
