/*
 * Adapts SalarieAdresseImport records for data binding on top of AdresseImportBindingManager,
 * wrapping each one in a SalarieAdresseImportBindingObject. Listing and filtering go to
 * GetAllSalarieAdresseImports and GetSalarieAdresseImports on PaieMainManager.ImportPaieManager.
 * Fetching a single record by key is not possible here, because SelectObject throws instead of
 * querying. The typed Binding methods cast the items of the base AdresseImportBindingObject lists.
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

public class SalarieAdresseImportBindingManager : AdresseImportBindingManager
{
	public override UbiCollection AllObjects()
	{
		return PaieMainManager.ImportPaieManager.GetAllSalarieAdresseImports();
	}

	public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
	{
		UbiDataBindingObject bdgObj = new SalarieAdresseImportBindingObject();
		bdgObj.SetBusinessObject(transactable);
		return bdgObj;
	}

	public override System.Type DataBindingObjectType
	{
		get { return typeof(SalarieAdresseImportBindingObject); }
	}

	public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
	{
		return PaieMainManager.ImportPaieManager.GetSalarieAdresseImports(suchThat, String.Empty, sortExpression);
	}

	public override UbiTransactable SelectObject(IDictionary keys)
	{
		// Throws UbiException for any keys, including ones that carry InstanceId, and no lookup
		// call is made.
		throw new UbiException("Invalid call to SalarieAdresseImportBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
	}

	#region Binding

	[DataObjectMethod(DataObjectMethodType.Select, true)]
	public new System.Collections.Generic.List<SalarieAdresseImportBindingObject> SelectObjects()
	{
		// Items arrive typed as AdresseImportBindingObject and are cast down one level to this
		// manager's wrapper.
		return base.SelectObjects().ConvertAll<SalarieAdresseImportBindingObject>(new System.Converter<AdresseImportBindingObject, SalarieAdresseImportBindingObject>(
			delegate(AdresseImportBindingObject item)
			{
				return (SalarieAdresseImportBindingObject)item;
			}));
	}

	[DataObjectMethod(DataObjectMethodType.Select, true)]
	public new SalarieAdresseImportBindingObject Select(IDictionary keys)
	{
		// Returns whatever base.Select yields, cast to this type. A null result stays null, and
		// another wrapper type throws InvalidCastException.
		return (SalarieAdresseImportBindingObject)base.Select(keys);
	}

	[DataObjectMethod(DataObjectMethodType.Select, true)]
	public new System.Collections.Generic.List<SalarieAdresseImportBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
	{
		return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<SalarieAdresseImportBindingObject>(new System.Converter<AdresseImportBindingObject, SalarieAdresseImportBindingObject>(
			delegate(AdresseImportBindingObject item)
			{
				return (SalarieAdresseImportBindingObject)item;
			}));
	}
	#endregion
}
