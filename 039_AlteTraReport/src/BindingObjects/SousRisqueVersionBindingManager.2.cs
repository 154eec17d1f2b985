using System;
using System.Collections;
using System.Collections.Generic;

using System.ComponentModel;
using System.Web.UI.WebControls;

using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Main;
using Sage.Common.Tools;


namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Binding manager for risk sub-versions; report designers list and fetch them through the
    /// Select methods below.
    /// </summary>
    public class SousRisqueVersionBindingManager : PaieDataBindingManager
    {
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject BindingObject = new SousRisqueVersionBindingObject();
            BindingObject.SetBusinessObject(transactable);
            return BindingObject;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(SousRisqueVersionBindingObject); }
        }

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            UbiTransactable transactableRetour = null;

            // Without an "InstanceId" entry the result is null, not an exception; if the entry is
            // not a Guid, the cast throws.
            if(keys.Contains("InstanceId"))
            {
                Guid instanceId = (Guid)keys["InstanceId"];
                transactableRetour = PaieMainManager.PlanPaieManager.GetSousRisqueVersion(instanceId);
            }

            return transactableRetour;
        }

        [System.ComponentModel.DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public List<SousRisqueVersionBindingObject> SelectObjects()
        {
            // Each item from the base list is cast, so the base must only yield
            // SousRisqueVersionBindingObject instances, which NewBindingObject guarantees.
            return base.SelectObjects().ConvertAll<SousRisqueVersionBindingObject>(delegate(UbiDataBindingObject item)
            {
                return (SousRisqueVersionBindingObject)item;
            });
        }

        [System.ComponentModel.DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public SousRisqueVersionBindingObject Select(IDictionary keys)
        {
            // The cast passes a null result through unchanged.
            return (SousRisqueVersionBindingObject) base.Select(keys);
        }
    }
}
