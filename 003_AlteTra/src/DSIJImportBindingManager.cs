/*
 * Adapts DSIJ import records held by PaieMainManager.ImportPaieManager for data binding. Fetches
 * go to GetAllDSIJImports, to GetDSIJImports with a filter and sort, or to GetDSIJImport by
 * InstanceId. NewBindingObject wraps each business object in a DSIJImportBindingObject. The
 * Binding region narrows the results of the base DonneeImportBindingManager to that concrete type.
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
using AlteTra.Model.DeclarationDSIJ;

public class DSIJImportBindingManager : DonneeImportBindingManager
{
	public override UbiCollection AllObjects()
	{
		return PaieMainManager.ImportPaieManager.GetAllDSIJImports();
	}

	public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
	{
		UbiDataBindingObject bdgObj = new DSIJImportBindingObject();
		bdgObj.SetBusinessObject(transactable);
		return bdgObj;
	}

	public override System.Type DataBindingObjectType
	{
		get { return typeof(DSIJImportBindingObject); }
	}

	public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
	{
		return PaieMainManager.ImportPaieManager.GetDSIJImports(suchThat, String.Empty, sortExpression);
	}

	public override UbiTransactable SelectObject(IDictionary keys)
	{
		// An absent key returns null instead of throwing, and the lookup runs only with a Guid
		// taken from InstanceId.
		if (!keys.Contains("InstanceId"))
			return null;
		Guid idDSIJImport = (Guid)keys["InstanceId"];
		return PaieMainManager.ImportPaieManager.GetDSIJImport(idDSIJImport);
	}

	#region Binding

	[DataObjectMethod(DataObjectMethodType.Select, true)]
	public new System.Collections.Generic.List<DSIJImportBindingObject> SelectObjects()
	{
		return base.SelectObjects().ConvertAll<DSIJImportBindingObject>(new System.Converter<DonneeImportBindingObject, DSIJImportBindingObject>(
			delegate(DonneeImportBindingObject item)
			{
				return (DSIJImportBindingObject)item;
			}));
	}

	/// <summary>
	/// Marked as a default select method, like its two neighbours. The cast passes a null result
	/// through and throws InvalidCastException if the base returns a different binding type.
	/// </summary>
	[DataObjectMethod(DataObjectMethodType.Select, true)]
	public new DSIJImportBindingObject Select(IDictionary keys)
	{
		return (DSIJImportBindingObject)base.Select(keys);
	}

	[DataObjectMethod(DataObjectMethodType.Select, true)]
	public new System.Collections.Generic.List<DSIJImportBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
	{
		// Applies the same per-item cast as SelectObjects to what the base returns after filtering
		// by the given values.
		return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<DSIJImportBindingObject>(new System.Converter<DonneeImportBindingObject, DSIJImportBindingObject>(
			delegate(DonneeImportBindingObject item)
			{
				return (DSIJImportBindingObject)item;
			}));
	}
	#endregion
}
