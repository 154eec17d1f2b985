/*
 * Connects report binding to AssociationStatutRubrique records. NewBindingObject wraps a business
 * object, SelectObject finds one by "InstanceId" in the global-information manager, and the typed
 * SelectObjects and Select cast what the base class produces. There is no filtering or sorting
 * here beyond what the base class does.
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
	public class AssociationStatutRubriqueBindingManager : PaieDataBindingManager
	{
		#region Constructor

		/// <summary>
		/// Constructeur par defaut.
		/// </summary>
		public AssociationStatutRubriqueBindingManager() : base() {}

		#endregion

		#region Public methods

		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject dataBindingObject = new AssociationStatutRubriqueBindingObject();
			dataBindingObject.SetBusinessObject(transactable);
			return dataBindingObject;
		}

		#endregion

		#region Properties

		public override Type DataBindingObjectType
		{
			get { return typeof(AssociationStatutRubriqueBindingObject); }
		}

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			System.Guid instanceId;
			// The lookup is skipped and null returned when the dictionary has no "InstanceId". A
			// value of any type other than Guid makes the cast throw.
			if(!keys.Contains("InstanceId")) return null;
			instanceId = (System.Guid)keys["InstanceId"];
			return PaieMainManager.InfosGlobalesManager.GetAssociationStatutRubriqueByPK(instanceId);
		}

		#endregion

	  #region Members

		#region Methods

		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public List<AssociationStatutRubriqueBindingObject> SelectObjects()
		{
			// ConvertAll keeps the base order and count. A single element that is not an
			// AssociationStatutRubriqueBindingObject makes the whole call throw
			// InvalidCastException.
			return base.SelectObjects().ConvertAll(new Converter<UbiDataBindingObject, AssociationStatutRubriqueBindingObject>(
				delegate(UbiDataBindingObject item)
				{
					return (AssociationStatutRubriqueBindingObject)item;
				}));
		}

	   
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new AssociationStatutRubriqueBindingObject Select(IDictionary keys)
		{
		  // The method is declared with "new", so only calls through this type reach the typed
		  // version.
		  return (AssociationStatutRubriqueBindingObject)base.Select(keys);
		}

		#endregion

	  #endregion

	}
}
