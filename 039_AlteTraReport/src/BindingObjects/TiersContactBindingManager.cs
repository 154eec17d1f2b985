/*
 * Manager for TiersContact binding objects, built on PersonneBindingManager. It wraps business
 * objects in TiersContactBindingObject and loads one by "InstanceId" through
 * PaieMainManager.OutilsManager.GetTiersContact. It also offers typed SelectObjects and Select,
 * marked as default data source select methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	//
    // ATTENTION : TOUTE MODIFICATION CI-DESSOUS VA ETRE ECRASEE PAR L'OUTIL DE GENERATION !!!
	//
	public class TiersContactBindingManager : PersonneBindingManager
    {
        #region Constructors
        public TiersContactBindingManager()
        {
        }
        #endregion

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The transactable is attached without a type check. TiersContactBindingObject's own
            // accessors use an as cast and fall back to defaults if it is not an ITiersContact.
            UbiDataBindingObject bindingObject = new TiersContactBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        public override System.Type DataBindingObjectType
        {
            get { return typeof(AlteTra.Report.BindingObjects.TiersContactBindingObject); }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // No "InstanceId" key returns null. A null or non-Guid entry makes the unboxing below
            // throw.
            if (!keys.Contains("InstanceId"))
                return null;

            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.OutilsManager.GetTiersContact(instanceId);
        }

		//
		// Added for 'TiersContact' Report.BindingManager
		//
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<TiersContactBindingObject> SelectObjects()
        {
            // The direct cast throws InvalidCastException for any item of another type instead of
            // dropping it.
            return base.SelectObjects().ConvertAll(item => (TiersContactBindingObject)item);
        }
		
        /// <summary>
        /// Get a single business object using its primary key.
        /// </summary>
        /// <param name="keys">primary key.</param>
        /// <returns>business object or null.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new TiersContactBindingObject Select(IDictionary keys)
        {
            return (TiersContactBindingObject)base.Select(keys);
        }
		
    }
}
