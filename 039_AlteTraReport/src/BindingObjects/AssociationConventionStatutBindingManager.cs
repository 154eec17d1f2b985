/*
 * Serves AssociationConventionStatut records to report binding. It wraps business objects in
 * AssociationConventionStatutBindingObject, fetches one record by its "InstanceId" key from the
 * global-information manager, and casts the base class's generic results to the specific binding
 * type. The typed Select and SelectObjects add no logic beyond that cast.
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
	public class AssociationConventionStatutBindingManager : PaieDataBindingManager
	{
		#region Constructor

		/// <summary>
		/// Constructeur par defaut.
		/// </summary>
		public AssociationConventionStatutBindingManager() : base() {}

		#endregion

		#region Public methods

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject dataBindingObject = new AssociationConventionStatutBindingObject();
			dataBindingObject.SetBusinessObject(transactable);
			return dataBindingObject;
		}

		#endregion

		#region Properties

		public override Type DataBindingObjectType
		{
			get { return typeof(AssociationConventionStatutBindingObject); }
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			System.Guid instanceId;
			// A missing "InstanceId" key returns null. A present key whose value is not a boxed
			// Guid makes the cast throw instead.
			if(!keys.Contains("InstanceId")) return null;
			instanceId = (System.Guid)keys["InstanceId"];
			return PaieMainManager.InfosGlobalesManager.GetAssociationConventionStatutByPK(instanceId);
		}

		#endregion

	  #region Members

		#region Methods

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public List<AssociationConventionStatutBindingObject> SelectObjects()
		{
			// Converts the base list element by element. An empty list stays empty, and any
			// element of another binding type throws InvalidCastException.
			return base.SelectObjects().ConvertAll(new Converter<UbiDataBindingObject, AssociationConventionStatutBindingObject>(
				delegate(UbiDataBindingObject item)
				{
					return (AssociationConventionStatutBindingObject)item;
				}));
		}

	   
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new AssociationConventionStatutBindingObject Select(IDictionary keys)
		{
		  // This hides rather than overrides the base Select, so which version runs depends on the
		  // static type of the reference used to call it.
		  return (AssociationConventionStatutBindingObject)base.Select(keys);
		}

		#endregion

	  #endregion

	}
}
