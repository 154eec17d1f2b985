/*
 * Abstract base that binds an ICalcul entity: code, labels, initialisation month and whether a
 * value is reset when an employee leaves. Getters return defaults when no ICalcul is attached,
 * while setters need one. The static factories map an entity's class to CumulBindingObject,
 * VariableBindingObject or CumulVariableBindingObject, and the manager relies on them.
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
[UbiDataBindingManagerType(typeof(CalculBindingManager))]
[UbiDataBindingFactoryName("ICalcul")]
public abstract class CalculBindingObject : PaieDataBindingObject
{
	protected CalculBindingObject(): base() 
	{
	}
	
	public AlteTra.Model.PlanPaie.ICalcul CalculInstance
	{ 
		get { return Transactable as AlteTra.Model.PlanPaie.ICalcul; }
	}
	
	
	public string Code
	{ 
		get
		{
			return CalculInstance?.Code ?? "";
		}
		set
		{
			CalculInstance.Code = value;
		}
	}

	public string Libelle
	{ 
		get
		{
			return CalculInstance?.Libelle ?? "";
		}
		set
		{
			CalculInstance.Libelle = value;
		}
	}

	public AlteTra.Model.PlanPaie.MoisEnum MoisInitialisation
	{ 
		get
		{
			return CalculInstance?.MoisInitialisation ?? default(AlteTra.Model.PlanPaie.MoisEnum);
		}
		set
		{
			CalculInstance.MoisInitialisation = value;
		}
	}

	/// <summary>
	/// Turns the current MoisInitialisation into its localized display label. When no instance is
	/// attached, the enum's default value is used.
	/// </summary>
	public string MoisInitialisationLocalizedLabel
	{ 
		get
		{
			return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(MoisInitialisation);
		}
	}

public bool ReinitialisationSortieDuSalarie
	{ 
		get
		{
			return CalculInstance?.ReinitialisationSortieDuSalarie ?? false;
		}
		set
		{
			CalculInstance.ReinitialisationSortieDuSalarie = value;
		}
	}

	public string LibelleCourt
	{ 
		get
		{
			return CalculInstance?.LibelleCourt ?? "";
		}
		set
		{
			CalculInstance.LibelleCourt = value;
		}
	}

	public override UbiTransactable SelectObject(IDictionary keys)
	{
		if (!keys.Contains("InstanceId"))
		{
			return null;
		}
		var instanceId = (Guid)keys["InstanceId"];
		return PaieMainManager.PlanPaieManager.GetCalculByPK(instanceId);
	}

	public override bool IsPrimaryKeyInValues(IDictionary values)
	{
		return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == InstanceId;
	}

	/// <summary>
	/// Checks the interfaces in a fixed order: ICumul, then IVariable, then ICumulVariable. The
	/// first match wins, so a type implementing both ICumul and ICumulVariable gets a
	/// CumulBindingObject. The new object has no business object attached yet.
	/// </summary>
	public static CalculBindingObject NewConcreteCalculBindingObject(UbiClass cls)
	{
		if (typeof(AlteTra.Model.PlanPaie.ICumul).IsAssignableFrom(cls.Type))
		{
			return new CumulBindingObject();
		}
		if (typeof(AlteTra.Model.PlanPaie.IVariable).IsAssignableFrom(cls.Type))
		{
			return new VariableBindingObject();
		}
		if (typeof(AlteTra.Model.PlanPaie.ICumulVariable).IsAssignableFrom(cls.Type))
		{
			return new CumulVariableBindingObject();
		}
		// Reached when cls.Type implements none of the three interfaces. The message carries the
		// class name to help diagnosis.
		throw new UbiException("Invalid type : '" + cls.Name + "', could not create a binding object.");
	}

	/// <summary>
	/// Picks the subclass from the entity's own factory class. The caller still has to call
	/// SetBusinessObject.
	/// </summary>
	public static CalculBindingObject NewConcreteBindingObject(AlteTra.Model.PlanPaie.ICalcul calcul)
	{
		return NewConcreteCalculBindingObject(calcul.GetFactory());
	}
}
}
