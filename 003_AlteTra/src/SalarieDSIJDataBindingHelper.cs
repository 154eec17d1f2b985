/*
 * Adapts ISalarieDSIJ business objects for data binding. SalarieDSIJBindingObject wraps one
 * instance and exposes IdSalarie, AttributProf and its linked Salarie. SalarieDSIJBindingManager
 * lists, filters, creates and wraps instances. Storage calls go to
 * PaieMainManager.DeclarationDSIJManager, and single lookups are keyed by the Guid under
 * "InstanceId". The manager builds each binding object by constructing it and then calling
 * SetBusinessObject; while nothing is attached, getters fall back to Guid.Empty or an empty
 * string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model;

/// <summary>
/// Binding object class that wrapps AlteTra.Model.DeclarationDSIJ.ISalarieDSIJ
/// </summary>
[UbiDataBindingManagerTypeAttribute(typeof(SalarieDSIJBindingManager))]
[UbiDataBindingFactoryNameAttribute("ISalarieDSIJ")]
public sealed class SalarieDSIJBindingObject : PaieDataBindingObject
{
	public SalarieDSIJBindingObject() : base()
	{}

	private AlteTra.Model.DeclarationDSIJ.ISalarieDSIJ _salarieDSIJ
	{
		get
		{
			return this.Transactable as AlteTra.Model.DeclarationDSIJ.ISalarieDSIJ;
		}
	}

	public AlteTra.Model.DeclarationDSIJ.ISalarieDSIJ SalarieDSIJInstance
	{
		get
		{
			return this.Transactable as AlteTra.Model.DeclarationDSIJ.ISalarieDSIJ;
		}
	}

	#region 

	/// <summary>
	/// Identifiant du salarié dans le fichier d’import.
	/// </summary>
	public Guid IdSalarie
    {
        get
        {
			// An unbound object reports Guid.Empty rather than failing.
			if (( _salarieDSIJ == null)) return Guid.Empty ;
			return ( _salarieDSIJ.IdSalarie ) ;
		}
        // Writing needs a wrapped ISalarieDSIJ; there is no null fallback on this side.
        set
        {
			( _salarieDSIJ.IdSalarie ) = value ;
		}
    }

	/// <summary>
	/// Vaut « O » si le salarié a un lien direct (LMD) avec l’Etat.
	/// </summary>
	public string AttributProf
    {
        get
        {
			if (( _salarieDSIJ == null)) return "" ;
			return ( _salarieDSIJ.AttributProf ) ;
		}
        set
        {
			( _salarieDSIJ.AttributProf ) = value ;
		}
    }

	/// <summary>
	/// Factory handed to the link property. It creates a fresh business object through
	/// SalarieBindingObject.CreateObject and attaches it to a new SalarieBindingObject.
	/// </summary>
	private SalarieBindingObject _newSalarie()
	{ 
		SalarieBindingObject newobj = new SalarieBindingObject();
		newobj.SetBusinessObject(newobj.CreateObject()); 
		return newobj;
	}

	/// <summary>
	/// Salarié à rajouter en complément des salariés remontés par la spécification
	/// </summary>
	public UbiDataBindingLinkProperty<SalarieBindingObject> Salarie
    {
		get
		{
			// A new link property is built on every read, so it reflects the current Salarie
			// reference. It holds at most one item, and none when no ISalarieDSIJ is wrapped or
			// its Salarie is null.
			UbiDataBindingLinkProperty<SalarieBindingObject> result = new UbiDataBindingLinkProperty<SalarieBindingObject>(_newSalarie);
			if (( _salarieDSIJ != null)
			 && ( _salarieDSIJ.Salarie != null)) 
			{
				SalarieBindingObject obj = new SalarieBindingObject();
				// The linked salarie is cast to UbiTransactable so it can be attached; an object
				// not deriving from it makes this cast throw.
				obj.SetBusinessObject((UbiTransactable)_salarieDSIJ.Salarie);
				result.Add(obj);
			}
			return result;
		}
    }
    #endregion

	public override UbiTransactable SelectObject(IDictionary keys)
	{
		// Same lookup as the manager's SelectObject. It returns null without an "InstanceId" key;
		// otherwise it searches by primary key with the Guid taken from that entry.
		if (!keys.Contains("InstanceId")) return null;
		Guid guid = (Guid)keys["InstanceId"];
		return PaieMainManager.DeclarationDSIJManager.GetSalarieDSIJByPK(guid);
	}

	#region Binding implementation

	/// <summary>
	/// Indique si l'objet de données dont les valeurs des propriétés sont passées en paramètre correspond à l'objet SalarieDSIJ actuellement référencé par cet objet 
	/// </summary>
	/// <param name="values"></param>
	/// <returns></returns>
	public override bool IsPrimaryKeyInValues(IDictionary values)
	{
		// The short-circuit keeps the Guid cast from running when "InstanceId" is missing.
		return (values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId);
	}

	public override UbiTransactable CreateObject()
	{
		return PaieMainManager.DeclarationDSIJManager.CreateSalarieDSIJ();
	}
	#endregion

}

/// <summary>
/// DataBindingManager class that provides manipulation of AlteTra.Model.DeclarationDSIJ.ISalarieDSIJ objects
/// </summary>
public class SalarieDSIJBindingManager : PaieDataBindingManager
{
	public SalarieDSIJBindingManager() : base()
	{}

	public override UbiCollection AllObjects()
	{
		return PaieMainManager.DeclarationDSIJManager.GetAllSalarieDSIJs();
	}

	public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
	{
		UbiDataBindingObject newobj = new SalarieDSIJBindingObject();
		(newobj as SalarieDSIJBindingObject).SetBusinessObject(transactable);
		return newobj;
	}

	public override Type DataBindingObjectType
	{
		get { return typeof(SalarieDSIJBindingObject); }
	}

	public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
	{
		// Filter and sort expressions pass through, with an empty string as the middle argument.
		return PaieMainManager.DeclarationDSIJManager.GetSalarieDSIJs(suchThat, string.Empty, sortExpression);
	}

	/// <summary>
	/// Exposed as the default select method for System.ComponentModel data sources. Each base item
	/// is downcast, so an item of another binding type throws InvalidCastException.
	/// </summary>
	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
	public List<SalarieDSIJBindingObject> SelectObjects()
	{
		return base.SelectObjects().ConvertAll<SalarieDSIJBindingObject>(delegate(UbiDataBindingObject item)
		{ 
			return (SalarieDSIJBindingObject) item;
		});
	}

	public override UbiTransactable SelectObject(IDictionary keys)
	{
		if (!keys.Contains("InstanceId")) return null;
		Guid guid = (Guid)keys["InstanceId"];
		return PaieMainManager.DeclarationDSIJManager.GetSalarieDSIJByPK(guid);
	}

	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
	public SalarieDSIJBindingObject Select(IDictionary keys)
	{
		return (SalarieDSIJBindingObject) base.Select(keys);
	}


	[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
	public List<SalarieDSIJBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
	{
		return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<SalarieDSIJBindingObject>(delegate(UbiDataBindingObject item)
		{ 
			return (SalarieDSIJBindingObject) item;
		});
	}

}
