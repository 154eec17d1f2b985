/*
 * Gives report data binding access to Ape records. Business objects are wrapped in
 * ApeBindingObject, a single record is resolved by its "InstanceId" key through the
 * global-information manager, and the untyped results of the base class are narrowed to
 * ApeBindingObject. SelectObjects and Select both delegate to the base class and only cast what it
 * returns.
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
	public class ApeBindingManager : PaieDataBindingManager
	{
		#region Constructor

		/// <summary>
		/// Constructeur par defaut.
		/// </summary>
		public ApeBindingManager() : base() {}

		#endregion

		#region Public methods

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject dataBindingObject = new ApeBindingObject();
			dataBindingObject.SetBusinessObject(transactable);
			return dataBindingObject;
		}

		#endregion

		#region Properties

		public override Type DataBindingObjectType
		{
			get { return typeof(ApeBindingObject); }
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			System.Guid instanceId;
			// A key set without "InstanceId" yields null rather than an error. When the entry is
			// present, it must be a boxed Guid: any other type throws InvalidCastException, and a
			// null value throws NullReferenceException on unboxing.
			if(!keys.Contains("InstanceId")) return null;
			instanceId = (System.Guid)keys["InstanceId"];
			return PaieMainManager.InfosGlobalesManager.GetApeByPK(instanceId);
		}

		#endregion

	  #region Members

		#region Methods

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public List<ApeBindingObject> SelectObjects()
		{
			// Each base item is cast in turn, and an empty base list gives an empty result. An
			// item that is not an ApeBindingObject throws InvalidCastException.
			return base.SelectObjects().ConvertAll(new Converter<UbiDataBindingObject, ApeBindingObject>(
				delegate(UbiDataBindingObject item)
				{
					return (ApeBindingObject)item;
				}));
		}

	   
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new ApeBindingObject Select(IDictionary keys)
		{
		  return (ApeBindingObject)base.Select(keys);
		}

		#endregion

	  #endregion

	}
}
