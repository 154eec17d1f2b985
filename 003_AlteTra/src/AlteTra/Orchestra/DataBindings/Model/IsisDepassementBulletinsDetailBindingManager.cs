using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.DataBindings.Model
{
	/// <summary>
	///     Class to manage biding objects of classes 'IsisDepassementBulletinsDetailBindingObject'.
	/// </summary>
	public class IsisDepassementBulletinsDetailBindingManager : PaieOrchestraDataBindingManager
	{
        //================================================================================================
        //    Constructor
        //================================================================================================
        #region Constructor

		/// <summary>
		///    Constructeur by default needed. DO not remove it.
		/// </summary>
        public IsisDepassementBulletinsDetailBindingManager() : base()
		{
		}

		#endregion

        //================================================================================================
        //    Method
        //================================================================================================
        #region Methods

		/// <summary>
		///        Method to create a new binding object object to attach instance.
		/// </summary>
		/// <param name="transactable">
		///     The instance to attach to created databinding instance.
		/// </param>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
            // Wraps the given transactable without checking it; a null or foreign object gives a
            // wrapper whose getters return defaults.
            IsisDepassementBulletinsDetailBindingObject bindingObject = new IsisDepassementBulletinsDetailBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
		
        /// <summary>
        ///     Method that return the type of the 'IsisDepassementBulletinsDetailBindingObject' binding object.
        /// </summary>
        /// <returns>
        ///     The System.Type of 'IsisDepassementBulletinsDetailBindingObject'.
        /// </returns>
        public override Type DataBindingObjectType
        {
            get
            {
                // Must name the same type that NewBindingObject creates, or the casts in
                // SelectObjects and Select fail.
                return typeof(IsisDepassementBulletinsDetailBindingObject);
            }
        }
		#endregion
		
        //================================================================================================
        //    Dao
        //================================================================================================
        #region DAO
        /// <summary>
        ///     Overriden method that return a lastly opened 'IsisDepassementBulletinsDetail' object matching by values.
        /// </summary>
        /// <param name="keys">
        ///     The primary test to verify if an object can be set.
        /// </param>
        /// <returns>
        ///     The 'IsisDepassementBulletinsDetail' object.
        /// </returns> 
	    public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A missing key gives null, matching the binding object's own SelectObject.
            if (!(keys.Contains("InstanceId")))
                return null;
            
            // Throws InvalidCastException if the entry is not a boxed Guid, including when it is
            // null.
            Guid instanceId = (Guid)keys["InstanceId"];
            
            return PaieOrchestraMainManager.IsisCielManager.GetIsisDepassementBulletinsDetail(instanceId);
        }

        /// <summary>
        ///     Method that select all the objects in the context database.
        /// </summary>
        /// <returns>
        ///     List of 'IsisDepassementBulletinsDetail' object instances.
        /// </returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public List<IsisDepassementBulletinsDetailBindingObject> SelectObjects()
        {
            // Each item is cast directly, so any base item of another type throws
            // InvalidCastException; an empty base list gives an empty list.
            return base.SelectObjects().ConvertAll(item=> (IsisDepassementBulletinsDetailBindingObject)item);
        }

        /// <summary>
        ///     Method that select a specific objects matching the values in the context database.
        /// </summary>
        /// <param name="keys">
        ///     The key to walk threw to find 'IsisDepassementBulletinsDetail' matching.
        /// </param>
        /// <returns>
        ///     An object bindgin object instance.
        /// </returns>
	    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
	    public IsisDepassementBulletinsDetailBindingObject Select(IDictionary keys)
        {
	        // A null result from the base passes through the cast unchanged; only a wrong type
	        // throws.
	        return (IsisDepassementBulletinsDetailBindingObject)base.Select(keys);
        }

	    #endregion
	}
}
