/*
 * Provides Contrat records to report binding. NewBindingObject wraps a business object in
 * ContratBindingObject, SelectObject fetches one by "InstanceId" from the global-information
 * manager, and SelectObjects and Select cast the base class's results to ContratBindingObject.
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
	public class ContratBindingManager : PaieDataBindingManager
	{
		#region Constructor

		/// <summary>
		/// Constructeur par defaut.
		/// </summary>
		public ContratBindingManager() : base() {}

		#endregion

		#region Public methods

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject dataBindingObject = new ContratBindingObject();
			dataBindingObject.SetBusinessObject(transactable);
			return dataBindingObject;
		}

		#endregion

		#region Properties

		public override Type DataBindingObjectType
		{
			get { return typeof(ContratBindingObject); }
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			System.Guid instanceId;
			// Missing key, null result. A present key must hold a Guid, otherwise the cast throws.
			if(!keys.Contains("InstanceId")) return null;
			instanceId = (System.Guid)keys["InstanceId"];
			return PaieMainManager.InfosGlobalesManager.GetContratByPK(instanceId);
		}

		#endregion

	  #region Members

		#region Methods

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public List<ContratBindingObject> SelectObjects()
		{
			// The conversion is one to one, and any element that is not a ContratBindingObject
			// throws InvalidCastException.
			return base.SelectObjects().ConvertAll(new Converter<UbiDataBindingObject, ContratBindingObject>(
				delegate(UbiDataBindingObject item)
				{
					return (ContratBindingObject)item;
				}));
		}

	   
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new ContratBindingObject Select(IDictionary keys)
		{
		  // Declared with "new", hiding the base Select, so base-typed callers bypass this cast.
		  return (ContratBindingObject)base.Select(keys);
		}

		#endregion

	  #endregion

	}
}
