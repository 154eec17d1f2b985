/*
 * Makes Categorie records available to report binding. It wraps each business object in
 * CategorieBindingObject, resolves a single record through the global-information manager by the
 * "InstanceId" key, and narrows the base class's results to CategorieBindingObject. Its typed
 * selection methods are thin casts over the base implementation.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model;

namespace AlteTra.Report.BindingObjects
{
	public class CategorieBindingManager : PaieDataBindingManager
	{
		#region Constructor

		/// <summary>
		/// Constructeur par defaut.
		/// </summary>
		public CategorieBindingManager() : base() {}

		#endregion

		#region Public methods

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject dataBindingObject = new CategorieBindingObject();
			dataBindingObject.SetBusinessObject(transactable);
			return dataBindingObject;
		}

		#endregion

		#region Properties

		public override Type DataBindingObjectType
		{
			get { return typeof(CategorieBindingObject); }
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			System.Guid instanceId;
			// A dictionary without "InstanceId" produces null. A present value must unbox to Guid
			// or the call throws.
			if(!keys.Contains("InstanceId")) return null;
			instanceId = (System.Guid)keys["InstanceId"];
			return PaieMainManager.InfosGlobalesManager.GetCategorieByPK(instanceId);
		}

		#endregion

	  #region Members

		#region Methods

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public List<CategorieBindingObject> SelectObjects()
		{
			// Each element is cast. An empty base list yields an empty list, and a mismatched
			// element throws InvalidCastException.
			return base.SelectObjects().ConvertAll(new Converter<UbiDataBindingObject, CategorieBindingObject>(
				delegate(UbiDataBindingObject item)
				{
					return (CategorieBindingObject)item;
				}));
		}

	   
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new CategorieBindingObject Select(IDictionary keys)
		{
		  // Hides the base Select, so the typed result is only obtained through a
		  // CategorieBindingManager reference.
		  return (CategorieBindingObject)base.Select(keys);
		}

		#endregion

	  #endregion

	}
}
