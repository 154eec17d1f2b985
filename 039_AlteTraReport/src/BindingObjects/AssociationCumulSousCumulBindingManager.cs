/*
 * Supplies cumul-sous-cumul association wrappers to the data-binding layer. NewBindingObject wraps
 * a business object in an AssociationCumulSousCumulBindingObject, and SelectObject fetches one
 * from the plan-paie manager by its InstanceId key. The typed Select methods narrow the base
 * results to that wrapper type for data-source tooling.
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
    public class AssociationCumulSousCumulBindingManager : PaieDataBindingManager
    {
        public AssociationCumulSousCumulBindingManager()
            : base ()
        {
            
        }

        /// <summary>
        /// Each call creates a fresh wrapper and attaches the given transactable to it.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
        {
            UbiDataBindingObject bindingObject = new AssociationCumulSousCumulBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        public override System.Type DataBindingObjectType
        {
            get { return typeof(AssociationCumulSousCumulBindingObject); }
        }

        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // A missing InstanceId key yields null, and a value that is not a boxed Guid makes the
            // cast throw InvalidCastException.
            if (!keys.Contains("InstanceId"))
                return null;

            System.Guid id = (System.Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetAssociationCumulSousCumulByPK(id);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public System.Collections.Generic.List<AssociationCumulSousCumulBindingObject> SelectObjects()
        {
            // ConvertAll keeps order and count, but an item of any other type makes the cast
            // throw.
            return base.SelectObjects().ConvertAll(delegate(UbiDataBindingObject item)
            {
                return (AssociationCumulSousCumulBindingObject)item;
            });
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public AssociationCumulSousCumulBindingObject Select(System.Collections.IDictionary keys)
        {
            // A null from the base passes through the reference cast as null.
            return (AssociationCumulSousCumulBindingObject)base.Select(keys);
        }
    }
}
