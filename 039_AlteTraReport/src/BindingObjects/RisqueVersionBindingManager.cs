/*
 * Binds IRisqueVersion business objects. The manager wraps each in a RisqueVersionBindingObject,
 * fetches one by instance Guid from the PlanPaie manager, and narrows the base select results to
 * that type for data source controls.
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

namespace AlteTra.Report.BindingObjects
{
    public class RisqueVersionBindingManager : PaieDataBindingManager
    {
        public RisqueVersionBindingManager()
        {
        }
        
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject result = new RisqueVersionBindingObject();
            result.SetBusinessObject(transactable);
            return result;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(RisqueVersionBindingObject); }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A missing instance-id key gives null. A present value that is not a boxed Guid makes
            // the cast throw.
            if (!keys.Contains(KeyInstanceId))
                return null;

            Guid instanceId = (Guid)keys[KeyInstanceId];
            return PaieMainManager.PlanPaieManager.GetRisqueVersion(instanceId);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<RisqueVersionBindingObject> SelectObjects()
        {
            // Casts every base item, so an item of another binding type throws
            // InvalidCastException.
            return base.SelectObjects().ConvertAll<RisqueVersionBindingObject>(item => (RisqueVersionBindingObject)item);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public RisqueVersionBindingObject Select(IDictionary keys)
        {
            // Applies the same cast to the single result; a null from the base stays null.
            return (RisqueVersionBindingObject)base.Select(keys);
        }
    }
}
