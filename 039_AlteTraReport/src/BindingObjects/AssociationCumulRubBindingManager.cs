/*
 * Supplies the data-binding layer with cumul-rubrique association objects. NewBindingObject wraps
 * a business object in an AssociationCumulRubBindingObject, and SelectObject looks one up by its
 * InstanceId key through the plan-paie manager. The two typed Select methods cast the base results
 * to that wrapper type, so data-source tooling sees the concrete type.
 */
using System;
using System.Collections;
using System.ComponentModel;
using AlteTra.Model.PlanPaie;
using AlteTra.Model;

using Valdera.Kernel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Collections;

using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
    public class AssociationCumulRubBindingManager : PaieDataBindingManager
    {
        public AssociationCumulRubBindingManager()
            : base ()
        {
            
        }

        /// <summary>
        /// Each call creates a fresh wrapper and attaches the given transactable to it.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
        {
            UbiDataBindingObject bindingObject = new AssociationCumulRubBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        public override System.Type DataBindingObjectType
        {
            get { return typeof(AssociationCumulRubBindingObject); }
        }

        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Without an InstanceId key there is nothing to look up, so null is returned. If the
            // key holds a value that is not a boxed Guid, the unboxing cast throws.
            if (!keys.Contains("InstanceId"))
                return null;

            System.Guid id = (System.Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetAssociationCumulRubByPK(id);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public System.Collections.Generic.List<AssociationCumulRubBindingObject> SelectObjects()
        {
            // ConvertAll keeps the order and count of the base list, but every item must be an
            // AssociationCumulRubBindingObject or the cast throws InvalidCastException.
            return base.SelectObjects().ConvertAll(delegate(UbiDataBindingObject item)
            {
                return (AssociationCumulRubBindingObject)item;
            });
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public AssociationCumulRubBindingObject Select(System.Collections.IDictionary keys)
        {
            return (AssociationCumulRubBindingObject)base.Select(keys);
        }
    }
}
