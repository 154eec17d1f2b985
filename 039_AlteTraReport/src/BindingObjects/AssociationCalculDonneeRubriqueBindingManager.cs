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
	/// Transactional Data Access Object for AssociationCalculDonneeRubrique.
	/// </summary>
	public class AssociationCalculDonneeRubriqueBindingManager : PaieDataBindingManager
	{

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the AssociationCalculDonneeRubriqueBindingManager class.
		/// </summary>
		public AssociationCalculDonneeRubriqueBindingManager() : base()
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
			// This is the same as the parameterless constructor followed by SetBusinessObject with
			// the given transactable.
			UbiDataBindingObject result = new AssociationCalculDonneeRubriqueBindingObject();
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
			// This must stay in step with the UbiDataBindingManagerType attribute on the binding
			// object.
			get { return typeof(AssociationCalculDonneeRubriqueBindingObject); }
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
			// This repeats the lookup in
			// AssociationCalculDonneeRubriqueBindingObject.SelectObject. A missing "InstanceId"
			// key returns null.
			if (!(keys.Contains("InstanceId"))) 
			{
				return null;
			}
			Guid InstanceIdValue = (Guid)(keys["InstanceId"]);
			return PaieMainManager.DeclarationsManager.GetAssociationCalculDonneeRubriqueByPK(InstanceIdValue) ;
		}

        /// <summary>
        /// Generated method that call SelectObjects on Manager and convert result
        /// </summary>
        /// <returns>A UbiDataBindingObjects List of AssociationCalculDonneeRubriqueBindingObject</returns>
        [DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public List<AssociationCalculDonneeRubriqueBindingObject> SelectObjects()
		{
			// The cast throws if the base list holds any item that is not an
			// AssociationCalculDonneeRubriqueBindingObject.
			return base.SelectObjects().ConvertAll<AssociationCalculDonneeRubriqueBindingObject>((item) => (AssociationCalculDonneeRubriqueBindingObject)item);
		}


		/// <summary>
		/// Generated ObejctDataSource select method.
		/// </summary>
		/// <param name="keys">The key</param>
		/// <returns>The UbiDataBindingObject</returns>
		[DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
		public new AssociationCalculDonneeRubriqueBindingObject Select(IDictionary keys)
		{
			// "new" hides the base Select to give a typed result. A caller holding the base type
			// reaches the untyped method.
			return (AssociationCalculDonneeRubriqueBindingObject)base.Select(keys);
		}

		#endregion

	}
}
