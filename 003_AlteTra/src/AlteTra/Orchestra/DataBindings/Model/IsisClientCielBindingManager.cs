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
	///     Class to manage biding objects of classes 'IsisClientCielBindingObject'.
	/// </summary>
	public class IsisClientCielBindingManager : PaieOrchestraDataBindingManager
	{
        //================================================================================================
        //    Constructor
        //================================================================================================
        #region Constructor

		/// <summary>
		///    Constructeur by default needed. DO not remove it.
		/// </summary>
        public IsisClientCielBindingManager() : base()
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
            // Each call wraps the given transactable in a new binding object; transactable is not
            // checked, so a null or wrong type gives a wrapper whose getters return defaults.
            IsisClientCielBindingObject bindingObject = new IsisClientCielBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}
		
        /// <summary>
        ///     Method that return the type of the 'IsisClientCielBindingObject' binding object.
        /// </summary>
        /// <returns>
        ///     The System.Type of 'IsisClientCielBindingObject'.
        /// </returns>
        public override Type DataBindingObjectType
        {
            get
            {
                // Tells the data-binding framework which binding object type this manager
                // produces; it must match the type built in NewBindingObject.
                return typeof(IsisClientCielBindingObject);
            }
        }
		#endregion
		
        //================================================================================================
        //    Dao
        //================================================================================================
        #region DAO
        /// <summary>
        ///     Overriden method that return a lastly opened 'IsisClientCiel' object matching by values.
        /// </summary>
        /// <param name="keys">
        ///     The primary test to verify if an object can be set.
        /// </param>
        /// <returns>
        ///     The 'IsisClientCiel' object.
        /// </returns> 
	    public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Same rule as the binding object: without "InstanceId" the lookup yields null rather
            // than throwing.
            if (!(keys.Contains("InstanceId")))
                return null;
            
            // Throws InvalidCastException if the entry is not a boxed Guid.
            Guid instanceId = (Guid)keys["InstanceId"];
            
            return PaieOrchestraMainManager.IsisCielManager.GetIsisClientCiel(instanceId);
        }

        /// <summary>
        ///     Method that select all the objects in the context database.
        /// </summary>
        /// <returns>
        ///     List of 'IsisClientCiel' object instances.
        /// </returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public List<IsisClientCielBindingObject> SelectObjects()
        {
            // The direct cast throws if the base list holds any item that is not an
            // IsisClientCielBindingObject; NewBindingObject only creates this type.
            return base.SelectObjects().ConvertAll(item=> (IsisClientCielBindingObject)item);
        }

        /// <summary>
        ///     Method that select a specific objects matching the values in the context database.
        /// </summary>
        /// <param name="keys">
        ///     The key to walk threw to find 'IsisClientCiel' matching.
        /// </param>
        /// <returns>
        ///     An object bindgin object instance.
        /// </returns>
	    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
	    public IsisClientCielBindingObject Select(IDictionary keys)
        {
	        // A null result from the base passes through the cast unchanged; a binding object of
	        // another type throws.
	        return (IsisClientCielBindingObject)base.Select(keys);
        }

	    #endregion
	}
}
