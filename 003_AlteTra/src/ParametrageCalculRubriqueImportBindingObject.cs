/*
 * Wraps one IParametrageCalculRubriqueImport business object so that CodeParametrage,
 * CodeRubrique, Sens, Element and Nature can be bound by name. Each property casts the bound
 * Transactable afresh. With nothing of that interface bound, string getters return an empty string
 * and enum getters return the enum's zero value, while setters need a bound object and throw
 * NullReferenceException otherwise. Each enum has a LocalizedLabel companion that passes the
 * current value to UbiCSharpEnum.Domain.GetEnumLabel. The override region handles key lookup by
 * InstanceId, key comparison, and creation of new records through ImportPaieManager.
 */
using System;

using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Security;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.DataBinding;
using static Valdera.Kernel.Domains.UbiCSharpEnum;

using AlteTra.Velnefen;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.PlanPaie;

/// <summary> 
/// Descriptif de la classe ParametrageCalculRubriqueImportBindingObject.
/// </summary>
[UbiDataBindingManagerType(typeof(ParametrageCalculRubriqueImportBindingManager))]
[UbiDataBindingFactoryName("IParametrageCalculRubriqueImport")]
public sealed class ParametrageCalculRubriqueImportBindingObject : DonneeImportBindingObject
{
	/// <summary> 
	/// Ctor
	/// </summary>
	/// <pdGenerated>Default constructor</pdGenerated>
	public ParametrageCalculRubriqueImportBindingObject() : base()
	{
	}
	
	#region Méthodes et propriétés du Business (légère surcharge pour pouvoir accéder aux éléments de la méthodologie)

	/// <summary>
	/// A private shortcut used by every property below. ParametrageCalculRubriqueImportInstance
	/// returns the same cast for callers outside the class.
	/// </summary>
	AlteTra.Model.ImportPaie.IParametrageCalculRubriqueImport _parametrageCalculRubriqueImport
	{
		get { return Transactable as AlteTra.Model.ImportPaie.IParametrageCalculRubriqueImport; }
	}

	public AlteTra.Model.ImportPaie.IParametrageCalculRubriqueImport ParametrageCalculRubriqueImportInstance
	{
		get { return Transactable as AlteTra.Model.ImportPaie.IParametrageCalculRubriqueImport; }
	}

	public string CodeParametrage 
	{
		get { return _parametrageCalculRubriqueImport == null ? "" : _parametrageCalculRubriqueImport.CodeParametrage; }
		set { _parametrageCalculRubriqueImport.CodeParametrage = value; }
	}

	public string CodeRubrique 
	{
		get { return _parametrageCalculRubriqueImport == null ? "" : _parametrageCalculRubriqueImport.CodeRubrique; }
		set { _parametrageCalculRubriqueImport.CodeRubrique = value; }
	}

	public AjoutEnum Sens 
	{
		// default(AjoutEnum) is the member with value zero, or zero itself if no such member is
		// declared.
		get { return _parametrageCalculRubriqueImport == null ? default(AjoutEnum) : _parametrageCalculRubriqueImport.Sens; }
		set { _parametrageCalculRubriqueImport.Sens = value; }
	}

	public string SensLocalizedLabel
	{
		// Goes through Sens rather than the business object, so an unbound wrapper yields the
		// label of the zero value.
		get { return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(Sens); }
	}

	public ElementEnum Element 
	{
		get { return _parametrageCalculRubriqueImport == null ? default(ElementEnum) : _parametrageCalculRubriqueImport.Element; }
		set { _parametrageCalculRubriqueImport.Element = value; }
	}

	public string ElementLocalizedLabel
	{
		get { return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(Element); }
	}

	public string Nature 
	{
		get { return _parametrageCalculRubriqueImport == null ? "" : _parametrageCalculRubriqueImport.Nature; }
		set { _parametrageCalculRubriqueImport.Nature = value; }
	}
	#endregion
	
	#region implamentation UbiDataBindingObject
	
	public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
	{
		if (!keys.Contains("InstanceId"))
			return null;
		Guid idParametrageCalculRubriqueImport = (Guid)keys["InstanceId"];
		return PaieMainManager.ImportPaieManager.GetParametrageCalculRubriqueImport(idParametrageCalculRubriqueImport);
	}

	public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
	{
		// True only when InstanceId is present and equal to this object's. For example, another
		// record's Guid gives false.
		return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
	}

	public override UbiTransactable CreateObject()
	{
		return PaieMainManager.ImportPaieManager.CreateParametrageCalculRubriqueImport();
	}
	
	#endregion	
}
