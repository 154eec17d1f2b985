/*
 * Adapts the caisse import records held by PaieMainManager.ImportPaieManager for data binding.
 * AllObjects returns every record. ObjectsSuchThat applies a filter and sort, and SelectObject
 * fetches one record by its InstanceId Guid. NewBindingObject wraps each returned business object
 * in a CaisseImportBindingObject. The Binding region re-exposes the base selection methods with
 * results typed as CaisseImportBindingObject.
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
using AlteTra.Model.Dossier;

public class CaisseImportBindingManager : DonneeImportBindingManager
{
	public override UbiCollection AllObjects()
	{
		return PaieMainManager.ImportPaieManager.GetAllCaisseImports();
	}

	public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
	{
		// The wrapper is created empty and given the transactable through SetBusinessObject before
		// it is handed back, so callers receive the wrapper and not the raw business object.
		UbiDataBindingObject bdgObj = new CaisseImportBindingObject();
		bdgObj.SetBusinessObject(transactable);
		return bdgObj;
	}

	public override System.Type DataBindingObjectType
	{
		get { return typeof(CaisseImportBindingObject); }
	}

	public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
	{
		return PaieMainManager.ImportPaieManager.GetCaisseImports(suchThat, String.Empty, sortExpression);
	}

	public override UbiTransactable SelectObject(IDictionary keys)
	{
		// A missing InstanceId key yields null rather than an error. A value that is present but
		// not a Guid makes the unboxing cast throw.
		if (!keys.Contains("InstanceId"))
			return null;
		Guid idCaisseImport = (Guid)keys["InstanceId"];
		return PaieMainManager.ImportPaieManager.GetCaisseImport(idCaisseImport);
	}

	#region Binding

	[DataObjectMethod(DataObjectMethodType.Select, true)]
	public new System.Collections.Generic.List<CaisseImportBindingObject> SelectObjects()
	{
		// Each item from the base list is cast to the concrete type, so an item of any other
		// wrapper type throws InvalidCastException during ConvertAll.
		return base.SelectObjects().ConvertAll<CaisseImportBindingObject>(new System.Converter<DonneeImportBindingObject, CaisseImportBindingObject>(
			delegate(DonneeImportBindingObject item)
			{
				return (CaisseImportBindingObject)item;
			}));
	}

	[DataObjectMethod(DataObjectMethodType.Select, true)]
	public new CaisseImportBindingObject Select(IDictionary keys)
	{
		return (CaisseImportBindingObject)base.Select(keys);
	}

	[DataObjectMethod(DataObjectMethodType.Select, true)]
	public new System.Collections.Generic.List<CaisseImportBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
	{
		return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<CaisseImportBindingObject>(new System.Converter<DonneeImportBindingObject, CaisseImportBindingObject>(
			delegate(DonneeImportBindingObject item)
			{
				return (CaisseImportBindingObject)item;
			}));
	}
	#endregion
}
