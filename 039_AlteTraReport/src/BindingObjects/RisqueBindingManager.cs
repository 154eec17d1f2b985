/*
 * Binds IRisque business objects. The manager wraps them in RisqueBindingObject instances, fetches
 * one by instance Guid from the PlanPaie manager, and offers typed select methods for data source
 * controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Service;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Parametres;

namespace AlteTra.Report.BindingObjects
{
    public class RisqueBindingManager : PaieDataBindingManager
    {
        public RisqueBindingManager()
        {
        }

        /// <summary>
        /// Public, static and not readonly, so an assignment anywhere changes this key name for
        /// every user of the class.
        /// </summary>
        public static string KeyIdRisque = "IdVariable";
       
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject result = new RisqueBindingObject();
            result.SetBusinessObject(transactable);
            return result;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(RisqueBindingObject); }
        }

        /// <summary>
        /// Gives null when the instance-id key is missing. A present value must unbox to Guid, or
        /// the cast throws.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains(KeyInstanceId))
                return null;

            Guid instanceId = (Guid)keys[KeyInstanceId];
            return PaieMainManager.PlanPaieManager.GetRisque(instanceId);
        }
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<RisqueBindingObject> SelectObjects()
        {
            // Each base item is cast to RisqueBindingObject, so any other binding type in the
            // result raises InvalidCastException.
            return base.SelectObjects().ConvertAll<RisqueBindingObject>(item => (RisqueBindingObject)item);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public RisqueBindingObject Select(IDictionary keys)
        {
            return (RisqueBindingObject)base.Select(keys);
        }
    }
}
