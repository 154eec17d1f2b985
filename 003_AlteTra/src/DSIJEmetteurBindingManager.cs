/*
 * Adapts DSIJ emitter records from PaieMainManager.DeclarationDSIJManager for data binding,
 * wrapping each one in a DSIJEmetteurBindingObject. Unlike the import managers, it derives from
 * PaieDataBindingManager, so its typed Binding methods convert from plain UbiDataBindingObject
 * items. Lookups by key call GetDSIJEmetteurByPK with the InstanceId Guid. Filtered queries pass
 * the caller's filter and sort expression to GetDSIJEmetteurs.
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
using Valdera.Kernel.Meta.Rules;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains.UbiCSharpEnum;

using AlteTra.Velnefen;
using AlteTra.Model.Dossier;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Parametrage;
using AlteTra.Model.Paiement;
using AlteTra.Model.DeclarationDSIJ;

public class DSIJEmetteurBindingManager : PaieDataBindingManager
{
	public override UbiCollection AllObjects()
	{
		return PaieMainManager.DeclarationDSIJManager.GetAllDSIJEmetteurs();
	}

	public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
	{
		UbiDataBindingObject bdgObj = new DSIJEmetteurBindingObject();
		bdgObj.SetBusinessObject(transactable);
		return bdgObj;
	}

	public override System.Type DataBindingObjectType
	{
		get { return typeof(DSIJEmetteurBindingObject); }
	}

	public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
	{
		// The empty string sits between the filter and the sort expression; only those two come
		// from the caller.
		return PaieMainManager.DeclarationDSIJManager.GetDSIJEmetteurs(suchThat, String.Empty, sortExpression);
	}

	public override UbiTransactable SelectObject(IDictionary keys)
	{
		// Returns null when InstanceId is absent. A non-Guid value makes the cast throw, and a
		// null value throws NullReferenceException on unboxing.
		if (!keys.Contains("InstanceId"))
			return null;
		Guid idDSIJEmetteur = (Guid)keys["InstanceId"];
		return PaieMainManager.DeclarationDSIJManager.GetDSIJEmetteurByPK(idDSIJEmetteur);
	}

	#region Binding

	/// <summary>
	/// All three Binding methods are declared with new, so they hide the base versions rather than
	/// override them, and code holding a base-typed reference still gets the untyped lists.
	/// </summary>
	[DataObjectMethod(DataObjectMethodType.Select, true)]
	public new System.Collections.Generic.List<DSIJEmetteurBindingObject> SelectObjects()
	{
		return base.SelectObjects().ConvertAll<DSIJEmetteurBindingObject>(new System.Converter<UbiDataBindingObject, DSIJEmetteurBindingObject>(
			delegate(UbiDataBindingObject item)
			{
				return (DSIJEmetteurBindingObject)item;
			}));
	}

	[DataObjectMethod(DataObjectMethodType.Select, true)]
	public new DSIJEmetteurBindingObject Select(IDictionary keys)
	{
		return (DSIJEmetteurBindingObject)base.Select(keys);
	}

	[DataObjectMethod(DataObjectMethodType.Select, true)]
	public new System.Collections.Generic.List<DSIJEmetteurBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
	{
		return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<DSIJEmetteurBindingObject>(new System.Converter<UbiDataBindingObject, DSIJEmetteurBindingObject>(
			delegate(UbiDataBindingObject item)
			{
				return (DSIJEmetteurBindingObject)item;
			}));
	}
	
	#endregion
}
