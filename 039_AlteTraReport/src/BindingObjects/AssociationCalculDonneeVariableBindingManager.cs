using System;
using Valdera.Kernel.Meta;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.Declarations;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Transactional Data Access Object for AssociationCalculDonneeVariable.
	/// </summary>
	public class AssociationCalculDonneeVariableBindingManager : PaieDataBindingManager
	{

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the AssociationCalculDonneeVariableBindingManager class.
		/// </summary>
		public AssociationCalculDonneeVariableBindingManager() : base()
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Create a new UbiDataBindingObject. 
		/// </summary>
		/// <param name="transactable">The object to create</param>
		/// <returns>The new UbiDataBindingObject</returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			// The new binding object wraps the given transactable.
			UbiDataBindingObject result = new AssociationCalculDonneeVariableBindingObject();
			result.SetBusinessObject(transactable);
			return result;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Get the type of the UbiDataBindingObject. 
		/// </summary>
		public override Type DataBindingObjectType
		{
			// This must agree with the binding object's UbiDataBindingManagerType attribute.
			get { return typeof(AssociationCalculDonneeVariableBindingObject); }
		}

        #endregion

		#region DataObjectMethods

		/// <summary>
		/// Select a Ubiquis.Kernel.Meta.UbiTransactable using a IDictionary as key. 
		/// </summary>
		/// <param name="keys">The key of the transactable</param>
		/// <returns>The transactable</returns>
		public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
		{
			// This duplicates the binding object's lookup. A missing "InstanceId" key returns
			// null.
			if (!(keys.Contains("InstanceId"))) 
			{
				return null;
			}
			Guid InstanceIdValue = (Guid)(keys["InstanceId"]);
			return PaieMainManager.DeclarationsManager.GetAssociationCalculDonneeVariableByPK(InstanceIdValue) ;
		}

        /// <summary>
        /// Generated method that call SelectObjects on Manager and convert result
        /// </summary>
        /// <returns>A UbiDataBindingObjects List of AssociationCalculDonneeVariableBindingObject</returns>
        [DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public List<AssociationCalculDonneeVariableBindingObject> SelectObjects()
		{
			// Each item is cast, so a foreign type in the base list throws.
			return base.SelectObjects().ConvertAll<AssociationCalculDonneeVariableBindingObject>((item) => (AssociationCalculDonneeVariableBindingObject)item);
		}


		/// <summary>
		/// Generated ObejctDataSource select method.
		/// </summary>
		/// <param name="keys">The key</param>
		/// <returns>The UbiDataBindingObject</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new AssociationCalculDonneeVariableBindingObject Select(IDictionary keys)
		{
			// Hiding with "new" means only calls through this type get the typed result.
			return (AssociationCalculDonneeVariableBindingObject)base.Select(keys);
		}

		#endregion

	}
}
