/*
 * Exposes the single AutreContactDeclare record to data binding. The binding object forwards
 * IdContactDeclaration and a ContactDeclaration link, and the manager hands out wrappers around
 * that record. Lookups ignore their keys and always go to
 * DeclarationDSNManager.GetAutreContactDeclareSingleton, so every select resolves to the same
 * object or to null. SelectSingleton is the typed entry point for a data source, and CreateObject
 * makes a new record through CreateAutreContactDeclare.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using System.Collections.Generic;
using System.Linq;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Janus.Windows.GridEX;
using AlteTra.Report;
using System.Windows.Forms;
using Valdera.Kernel.Core;
using AlteTra.Model.Dossier;
using AlteTra.HelperSystem.Desktop;
using AlteTra.Winforms;
using AlteTra.Report.BindingObjects;

namespace DeclarationsSocialesPortalNET
{
	#region AutreContactDeclareBindingObject
[Serializable]
[UbiDataBindingManagerType(typeof(AutreContactDeclareBindingManager))]
[UbiDataBindingFactoryName("IAutreContactDeclare")]
public sealed class AutreContactDeclareBindingObject : PaieDataBindingObject
{
	
	public AutreContactDeclareBindingObject()
	{	
	}


	#region Transactable
/// <summary>
/// As-cast of the bound transactable. It is null when nothing is bound or when the type does not
/// match, which is why the getters read through it with ?.
/// </summary>
public AlteTra.Model.DeclarationDSN.IAutreContactDeclare AutreContactDeclareInstance { get { return this.Transactable as AlteTra.Model.DeclarationDSN.IAutreContactDeclare; } }


#endregion
#region Proprietes forward


/// <summary>
/// The getter yields null when no object is bound. The setter dereferences the instance without a
/// null check, so it throws NullReferenceException if nothing is bound.
/// </summary>
public Nullable<System.Guid> IdContactDeclaration
{
	get
	{
		return this.AutreContactDeclareInstance?.IdContactDeclaration;
		
	}
	set
	{
		this.AutreContactDeclareInstance.IdContactDeclaration = value;
	}
}


#endregion
	#region Proprietes liens creation
	
/// <summary>
/// Creation factory handed to the link property. It builds a ContactDeclaration wrapper, asks that
/// wrapper for a new business object through CreateObject, and binds the result before returning
/// it.
/// </summary>
private ContactDeclarationBindingObject NewContactDeclaration ()
{
	var bdgObj = new ContactDeclarationBindingObject ();
    bdgObj.SetBusinessObject (bdgObj.CreateObject());  
	return bdgObj;
}
	
/// <summary>
/// Rebuilt on each read. The result holds at most one wrapper, made new around the current
/// ContactDeclaration, and it is empty when no object is bound or the link is null. The creation
/// factory is attached in both cases.
/// </summary>
public UbiDataBindingLinkProperty<ContactDeclarationBindingObject> ContactDeclaration
{
	get
	{
		var result = new UbiDataBindingLinkProperty<ContactDeclarationBindingObject>(this.NewContactDeclaration);

		AlteTra.Model.Declarations.IContactDeclaration bussObj = this.AutreContactDeclareInstance?.ContactDeclaration;
		
		if (bussObj != null)
        {
			var bindingObject = new ContactDeclarationBindingObject ();
            bindingObject.SetBusinessObject (bussObj);
			result.Add(bindingObject);
        }		
		return result;
	}
}

#endregion

	#region SelectObject(IDictionary keys)
/// <summary>
/// The keys argument is never read, so an empty or null dictionary returns the same singleton as
/// any other.
/// </summary>
public override UbiTransactable SelectObject (IDictionary keys)
{
	

	

	return PaieMainManager.DeclarationDSNManager.GetAutreContactDeclareSingleton;
}
	#endregion
	#region IsPrimaryKeyInValues(IDictionary values)
/// <summary>
/// Checks InstanceId even though SelectObject ignores keys. It returns true only when the
/// dictionary holds a Guid equal to this wrapper's InstanceId.
/// </summary>
public override bool IsPrimaryKeyInValues(IDictionary values)
{
	return values.Contains("InstanceId") && (System.Guid)values["InstanceId"] == this.InstanceId;
}
	#endregion
	
	#region CreateObject()
public override UbiTransactable CreateObject()
{
	return PaieMainManager.DeclarationDSNManager.CreateAutreContactDeclare();
}
	#endregion
}
#endregion


	#region AutreContactDeclareBindingManager
public class AutreContactDeclareBindingManager : PaieDataBindingManager
{
	
	public AutreContactDeclareBindingManager()
	{
		
	}
	
	#region Singleton
	/// <summary>
	/// Returns null when no singleton exists, otherwise a new wrapper bound to it. Each call
	/// creates a separate wrapper around the same record.
	/// </summary>
	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
	public AutreContactDeclareBindingObject SelectSingleton()
	{
		var singleton = PaieMainManager.DeclarationDSNManager.GetAutreContactDeclareSingleton;
		if (singleton == null) return null;
		var bindingObj = new AutreContactDeclareBindingObject();
		bindingObj.SetBusinessObject(singleton);
		return bindingObj;
	}
	#endregion
		



public override UbiDataBindingObject NewBindingObject (UbiTransactable transactable)
		{
			AutreContactDeclareBindingObject bindingObject = new AutreContactDeclareBindingObject ();
			bindingObject.SetBusinessObject (transactable);
			return bindingObject;
		}
		
	
	public override Type DataBindingObjectType 
	{
		get { return typeof(AutreContactDeclareBindingObject); }
	}	

	
	
		/// <summary>
		/// Mirrors the binding object's SelectObject and returns the singleton whatever the keys
		/// are.
		/// </summary>
		public override UbiTransactable SelectObject (IDictionary keys )
		{
			return PaieMainManager.DeclarationDSNManager.GetAutreContactDeclareSingleton;
		}
		

		#region AutreContactDeclareBindingManager.SelectObjects()
/// <summary>
/// Casts each base item to the concrete type. An item of another type throws InvalidCastException.
/// </summary>
[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
public List<AutreContactDeclareBindingObject> SelectObjects()
{
    return base.SelectObjects().ConvertAll<AutreContactDeclareBindingObject>(delegate(UbiDataBindingObject item)
    {
        return (AutreContactDeclareBindingObject)item;
    });
}
#endregion
#region AutreContactDeclareBindingManager.Select(IDictionary keys)
/// <summary>
/// Passes the keys to the base Select and casts the result. A null result stays null.
/// </summary>
[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
public AutreContactDeclareBindingObject Select(IDictionary keys)
{
    return (AutreContactDeclareBindingObject)base.Select(keys);
}
#endregion
}
#endregion

}
