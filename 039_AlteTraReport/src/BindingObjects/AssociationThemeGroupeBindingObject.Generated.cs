/*
 * Binds one theme-to-group association to the data-binding layer. Scalar properties read through
 * AssociationThemeGroupeInstance, which is the transactable cast to IAssociationThemeGroupe. Theme
 * and Groupe wrap the linked entities in their own binding objects. LabelTheme and LabelGroupe
 * read the label of that single linked item. SelectObject and CreateObject reach the plan-paie
 * manager, so an instance is created or loaded there and then attached with SetBusinessObject
 * before its properties mean anything.
 */
namespace AlteTra.Report.BindingObjects
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using Valdera.Kernel.Expressions;

	using Valdera.Kernel.Meta;
	using Valdera.Kernel.DataBinding;
	using Valdera.Kernel.Domains;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Collections;
	using static Valdera.Kernel.Domains.UbiCSharpEnum;
	using static Valdera.Kernel.Domains.UbiCSharpEnum;
	using static Valdera.Kernel.Domains.UbiCSharpEnum;
	using static Valdera.Kernel.Domains.UbiCSharpEnum;
	using static Valdera.Kernel.Domains.UbiCSharpEnum;
	using static Valdera.Kernel.Domains.UbiCSharpEnum;
	using Valdera.Kernel.DataBinding;

[Serializable]
[UbiDataBindingManagerType(typeof(AssociationThemeGroupeBindingManager))]
[UbiDataBindingFactoryName("IAssociationThemeGroupe")]
public sealed class AssociationThemeGroupeBindingObject : PaieDataBindingObject
{
	public AssociationThemeGroupeBindingObject(): base() 
	{
	}
	/// <summary>
	/// Builds a new Groupe link on every read and takes its single item's Libelle. How this behaves
	/// when no group is linked depends on SingleItem.
	/// </summary>
	public string LabelGroupe
	{
		get { return Groupe.SingleItem.Libelle ; }
	}
	public string LabelTheme
	{
		get { return Theme.SingleItem.Libelle; }
	}
	
	/// <summary>
	/// Returns null when no business object is attached or when it is not an
	/// IAssociationThemeGroupe. The getters below then fall back to "", 0 or Guid.Empty.
	/// </summary>
	public AlteTra.Model.PlanPaie.IAssociationThemeGroupe AssociationThemeGroupeInstance
	{ 
		get { return Transactable as AlteTra.Model.PlanPaie.IAssociationThemeGroupe; }
	}
	
	
	public string CodeTheme
	{ 
		get
		{
			return AssociationThemeGroupeInstance?.CodeTheme ?? "";
		}
	}

	public string CodeGroupe
	{ 
		get
		{
			return AssociationThemeGroupeInstance?.CodeGroupe ?? "";
		}
	}

	/// <summary>
	/// The getter tolerates a missing instance, but the setter dereferences it directly. A business
	/// object must therefore be attached before any value is assigned.
	/// </summary>
	public int Priorite
	{ 
		get
		{
			return AssociationThemeGroupeInstance?.Priorite ?? 0;
		}
		set
		{
			AssociationThemeGroupeInstance.Priorite = value;
		}
	}

	public System.Guid IdThemeVariable
	{ 
		get
		{
			return AssociationThemeGroupeInstance?.IdThemeVariable ?? System.Guid.Empty;
		}
		set
		{
			AssociationThemeGroupeInstance.IdThemeVariable = value;
		}
	}

	public System.Guid IdGroupeVariable
	{ 
		get
		{
			return AssociationThemeGroupeInstance?.IdGroupeVariable ?? System.Guid.Empty;
		}
		set
		{
			AssociationThemeGroupeInstance.IdGroupeVariable = value;
		}
	}

	/// <summary>
	/// Factory handed to the Theme link property. It creates a fresh theme through that binding
	/// object's own CreateObject and attaches it.
	/// </summary>
	private ThemeVariableBindingObject NewTheme()
	{
		var dataBindingObject = new ThemeVariableBindingObject();
		dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
		return dataBindingObject;
	}
	
	/// <summary>
	/// Rebuilds the link on each read, so the result reflects the current Theme of the instance.
	/// The link holds one wrapper when a theme is set, otherwise none.
	/// </summary>
	public UbiDataBindingLinkProperty<ThemeVariableBindingObject> Theme
	{ 
		get
		{
			var linkProperty = new UbiDataBindingLinkProperty<ThemeVariableBindingObject>(NewTheme);
			var foreignItem = AssociationThemeGroupeInstance?.Theme;
			if (foreignItem != null) 
			{
				var foreignObject = new ThemeVariableBindingObject();
				foreignObject.SetBusinessObject(foreignItem);
				linkProperty.Add(foreignObject);
			}
			return linkProperty;
		}
	}

	private GroupeVariableBindingObject NewGroupe()
	{
		var dataBindingObject = new GroupeVariableBindingObject();
		dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
		return dataBindingObject;
	}
	
	public UbiDataBindingLinkProperty<GroupeVariableBindingObject> Groupe
	{ 
		get
		{
			var linkProperty = new UbiDataBindingLinkProperty<GroupeVariableBindingObject>(NewGroupe);
			var foreignItem = AssociationThemeGroupeInstance?.Groupe;
			if (foreignItem != null) 
			{
				var foreignObject = new GroupeVariableBindingObject();
				foreignObject.SetBusinessObject(foreignItem);
				linkProperty.Add(foreignObject);
			}
			return linkProperty;
		}
	}


	public override UbiTransactable SelectObject(IDictionary keys)
	{
		if (!keys.Contains("InstanceId"))
		{
			return null;
		}
		var instanceId = (Guid)keys["InstanceId"];
		return PaieMainManager.PlanPaieManager.GetAssociationThemeGroupeByPK(instanceId);
	}

	/// <summary>
	/// Compares the "InstanceId" value in the dictionary with this object's own key. The result is
	/// false when the key is absent.
	/// </summary>
	public override bool IsPrimaryKeyInValues(IDictionary values)
	{
		return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == InstanceId;
	}
	
	public override UbiTransactable CreateObject()
	{
		return PaieMainManager.PlanPaieManager.CreateAssociationThemeGroupe();
	}
	
}
}
