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
	/// Transactional Data Access Object for AssociationCalculDonneeSousCalculDonnee.
	/// </summary>
	public class AssociationCalculDonneeSousCalculDonneeBindingManager : PaieDataBindingManager
	{

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the AssociationCalculDonneeSousCalculDonneeBindingManager class.
		/// </summary>
		public AssociationCalculDonneeSousCalculDonneeBindingManager() : base()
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
			// The binding object is created empty and then attached to the given transactable.
			UbiDataBindingObject result = new AssociationCalculDonneeSousCalculDonneeBindingObject();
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
			// This must match the manager type named in the binding object's attribute.
			get { return typeof(AssociationCalculDonneeSousCalculDonneeBindingObject); }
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
			// A missing "InstanceId" key returns null, matching the binding object's SelectObject.
			if (!(keys.Contains("InstanceId"))) 
			{
				return null;
			}
			Guid InstanceIdValue = (Guid)(keys["InstanceId"]);
			return PaieMainManager.DeclarationsManager.GetAssociationCalculDonneeSousCalculDonneeByPK(InstanceIdValue) ;
		}

        /// <summary>
        /// Generated method that call SelectObjects on Manager and convert result
        /// </summary>
        /// <returns>A UbiDataBindingObjects List of AssociationCalculDonneeSousCalculDonneeBindingObject</returns>
        [DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public List<AssociationCalculDonneeSousCalculDonneeBindingObject> SelectObjects()
		{
			// The cast throws on any item of another binding type.
			return base.SelectObjects().ConvertAll<AssociationCalculDonneeSousCalculDonneeBindingObject>((item) => (AssociationCalculDonneeSousCalculDonneeBindingObject)item);
		}


		/// <summary>
		/// Generated ObejctDataSource select method.
		/// </summary>
		/// <param name="keys">The key</param>
		/// <returns>The UbiDataBindingObject</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new AssociationCalculDonneeSousCalculDonneeBindingObject Select(IDictionary keys)
		{
			// "new" hides the base Select, so this typed version applies only when the call is
			// made through this class.
			return (AssociationCalculDonneeSousCalculDonneeBindingObject)base.Select(keys);
		}

		#endregion

	}
}
