/*
 * Adapts ParametrageCalculRubriqueImport records from PaieMainManager.ImportPaieManager for data
 * binding, wrapping each one in a ParametrageCalculRubriqueImportBindingObject. Getting all
 * objects, getting filtered-and-sorted objects and getting a single object by InstanceId each go
 * to a matching ImportPaieManager call. The Binding region re-declares the three base selection
 * methods, so data source controls receive lists and items already typed as the concrete wrapper.
 */
using System;
using System.Collections;
using System.ComponentModel;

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

public class ParametrageCalculRubriqueImportBindingManager : DonneeImportBindingManager
{
	public override UbiCollection AllObjects()
	{
		return PaieMainManager.ImportPaieManager.GetAllParametrageCalculRubriqueImports();
	}

	public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
	{
		// Created empty and given the transactable through SetBusinessObject before being
		// returned, so callers always get the wrapper and never the raw object.
		UbiDataBindingObject bdgObj = new ParametrageCalculRubriqueImportBindingObject();
		bdgObj.SetBusinessObject(transactable);
		return bdgObj;
	}

	public override System.Type DataBindingObjectType
	{
		get { return typeof(ParametrageCalculRubriqueImportBindingObject); }
	}

	public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
	{
		return PaieMainManager.ImportPaieManager.GetParametrageCalculRubriqueImports(suchThat, String.Empty, sortExpression);
	}

	public override UbiTransactable SelectObject(IDictionary keys)
	{
		// Keys lacking InstanceId give null. For example, a dictionary holding only CodeRubrique
		// finds nothing.
		if (!keys.Contains("InstanceId"))
			return null;
		Guid idParametrageCalculRubriqueImport = (Guid)keys["InstanceId"];
		return PaieMainManager.ImportPaieManager.GetParametrageCalculRubriqueImport(idParametrageCalculRubriqueImport);
	}

	#region Binding

	[DataObjectMethod(DataObjectMethodType.Select, true)]
	public new System.Collections.Generic.List<ParametrageCalculRubriqueImportBindingObject> SelectObjects()
	{
		// ConvertAll builds a new list. Each element is cast, which throws InvalidCastException if
		// the base list holds another wrapper type.
		return base.SelectObjects().ConvertAll<ParametrageCalculRubriqueImportBindingObject>(new System.Converter<DonneeImportBindingObject, ParametrageCalculRubriqueImportBindingObject>(
			delegate(DonneeImportBindingObject item)
			{
				return (ParametrageCalculRubriqueImportBindingObject)item;
			}));
	}

	[DataObjectMethod(DataObjectMethodType.Select, true)]
	public new ParametrageCalculRubriqueImportBindingObject Select(IDictionary keys)
	{
		return (ParametrageCalculRubriqueImportBindingObject)base.Select(keys);
	}

	[DataObjectMethod(DataObjectMethodType.Select, true)]
	public new System.Collections.Generic.List<ParametrageCalculRubriqueImportBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
	{
		// The filtering by values happens in the base call; this method only retypes the result.
		return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<ParametrageCalculRubriqueImportBindingObject>(new System.Converter<DonneeImportBindingObject, ParametrageCalculRubriqueImportBindingObject>(
			delegate(DonneeImportBindingObject item)
			{
				return (ParametrageCalculRubriqueImportBindingObject)item;
			}));
	}
	#endregion
}
