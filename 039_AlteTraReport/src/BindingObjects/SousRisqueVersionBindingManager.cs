/*
 * Supports data binding of ISousRisqueVersion records. NewBindingObject wraps a business object in
 * a SousRisqueVersionBindingObject, and SelectObject resolves one by its instance Guid through the
 * PlanPaie manager. The two attributed select methods cast the base class results to the concrete
 * type for data source controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Service;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Manager that wraps and looks up ISousRisqueVersion records.
    /// </summary>
    public class SousRisqueVersionBindingManager : PaieDataBindingManager
    {
        public SousRisqueVersionBindingManager()
        {
        }
        
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject result = new SousRisqueVersionBindingObject();
            result.SetBusinessObject(transactable);
            return result;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(SousRisqueVersionBindingObject); }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A missing instance-id key is not an error and yields null. A null or non-Guid value
            // makes the unboxing cast throw.
            if (!keys.Contains(KeyInstanceId))
                return null;

            Guid instanceId = (Guid)keys[KeyInstanceId];
            return PaieMainManager.PlanPaieManager.GetSousRisqueVersion(instanceId);
        }

        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public List<SousRisqueVersionBindingObject> SelectObjects()
        {
            // Written with an anonymous delegate instead of a lambda, with the same effect: each
            // item is cast, and one of another binding type throws InvalidCastException.
            return base.SelectObjects().ConvertAll<SousRisqueVersionBindingObject>(delegate(UbiDataBindingObject item)
            {
                return (SousRisqueVersionBindingObject)item;
            });
        }

        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Select, true)]
        public SousRisqueVersionBindingObject Select(IDictionary keys)
        {
            // A null base result casts to null without error.
            return (SousRisqueVersionBindingObject) base.Select(keys);
        }
    }
}
