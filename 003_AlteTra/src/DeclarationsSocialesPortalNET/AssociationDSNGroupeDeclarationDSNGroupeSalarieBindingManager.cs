/*
 * Supplies the binding manager for AssociationDSNGroupeDeclarationDSNGroupeSalarie objects. The
 * framework hands it business objects, and it turns them into typed binding objects and offers
 * typed select methods for data-source controls. NewBindingObject and DataBindingObjectType tell
 * the base manager which wrapper type to build. SelectObjects and Select delegate to the base
 * manager and only cast what it returns. Lookup by key is not supported: SelectObject throws for
 * whatever keys it is given.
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
	#region AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingManager


public class AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingManager : PaieDataBindingManager { 

	public AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingManager()
	{
		
	}
	
	
		



/// <summary>
/// Wraps the given transactable in a new binding object on every call and reuses no instance, so
/// two calls with the same transactable give two distinct wrappers.
/// </summary>
public override UbiDataBindingObject NewBindingObject (UbiTransactable transactable)
		{
			AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject bindingObject = new AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject ();
			bindingObject.SetBusinessObject (transactable);
			return bindingObject;
		}
		
	
	/// <summary>
	/// Reports the concrete wrapper type. It has to match the type NewBindingObject builds and the
	/// type the casts in SelectObjects and Select expect.
	/// </summary>
	public override Type DataBindingObjectType 
	{
		get { return typeof(AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject); }
	}	

	
	
		/// <summary>
		/// Throws UbiException for any keys, an empty dictionary included. Key-based lookup through
		/// this manager therefore ends in an exception and never returns null.
		/// </summary>
		public override UbiTransactable SelectObject (IDictionary keys )
		{
			throw new UbiException("Invalid call to AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
		}
		

		#region AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingManager.SelectObjects()
/// <summary>
/// Marked as the default select method for design-time data sources. Each item from the base list
/// is cast to the concrete type, and an item of any other type raises InvalidCastException.
/// </summary>
[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
public List<AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject> SelectObjects()
{
    return base.SelectObjects().ConvertAll<AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject>(delegate(UbiDataBindingObject item)
    {
        return (AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject)item;
    });
}
#endregion
#region AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingManager.Select(IDictionary keys)
/// <summary>
/// Casts the base result directly. A null from the base comes back as null, while a wrapper of
/// another type throws InvalidCastException.
/// </summary>
[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
public AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject Select(IDictionary keys)
{
    return (AssociationDSNGroupeDeclarationDSNGroupeSalarieBindingObject)base.Select(keys);
}
#endregion
}


#endregion	

}
