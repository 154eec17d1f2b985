/*
 * Binds ISousRisque business objects. The manager wraps each in a SousRisqueBindingObject, fetches
 * one by instance Guid from the PlanPaie manager, and narrows base select results to that type for
 * data source controls.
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
    public class SousRisqueBindingManager : PaieDataBindingManager
    {
        public SousRisqueBindingManager()
        {
        }
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject result = new SousRisqueBindingObject();
            result.SetBusinessObject(transactable);
            return result;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(SousRisqueBindingObject); }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Returns null when the instance-id key is absent. A present value must unbox to Guid,
            // or the cast throws.
            if (!keys.Contains(KeyInstanceId))
                return null;

            Guid instanceId = (Guid)keys[KeyInstanceId];
            return PaieMainManager.PlanPaieManager.GetSousRisque(instanceId);
        }
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<SousRisqueBindingObject> SelectObjects()
        {
            // Each item is cast, so a base result containing another binding type throws
            // InvalidCastException.
            return base.SelectObjects().ConvertAll<SousRisqueBindingObject>(item => (SousRisqueBindingObject)item);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public SousRisqueBindingObject Select(IDictionary keys)
        {
            // Single-item variant of the same cast; a null passes through unchanged.
            return (SousRisqueBindingObject)base.Select(keys);
        }
    }
}
