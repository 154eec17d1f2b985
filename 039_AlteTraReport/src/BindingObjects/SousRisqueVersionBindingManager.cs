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
    /// Manager that wraps and looks up ISousRisqueVersion records. It declares no typed
    /// SelectObjects or Select methods, unlike the other managers.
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

        /// <summary>
        /// Same lookup as SousRisqueVersionBindingObject.SelectObject. Keep both aligned.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains(KeyInstanceId))
                return null;

            Guid instanceId = (Guid)keys[KeyInstanceId];
            return PaieMainManager.PlanPaieManager.GetSousRisqueVersion(instanceId);
        }
    }
}
