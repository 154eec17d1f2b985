/*
 * Supplies event-value binding objects. NewBindingObject wraps a business object in an
 * EvenementValeurBindingObject, and SelectObject fetches one from the plannings manager by its
 * InstanceId key. The typed Select methods cast the base results to that wrapper type for
 * data-source tooling.
 */
using System.ComponentModel;
using System.Linq;
using AlteTra.Model;
using AlteTra.Model.Plannings;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Report.BindingObjects
{
    public class EvenementValeurBindingManager : PaieDataBindingManager
    {
        public EvenementValeurBindingManager()
            : base ()
        {
            
        }

        public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
        {
            // Each call creates a fresh wrapper and attaches the given transactable to it.
            UbiDataBindingObject bindingObject = new EvenementValeurBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        public override System.Type DataBindingObjectType
        {
            get { return typeof(EvenementValeurBindingObject); }
        }

        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Without an InstanceId key the lookup is skipped and null is returned, and a value
            // that is not a boxed Guid makes the cast throw.
            if (!keys.Contains("InstanceId"))
                return null;

            System.Guid id = (System.Guid)keys["InstanceId"];
            return PaieMainManager.PlanningsManager.GetEvenementValeurByPK(id);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public System.Collections.Generic.List<EvenementValeurBindingObject> SelectObjects()
        {
            // ConvertAll keeps order and count, but each item must be an
            // EvenementValeurBindingObject or the cast throws InvalidCastException.
            return base.SelectObjects().ConvertAll(delegate(UbiDataBindingObject item)
            {
                return (EvenementValeurBindingObject)item;
            });
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public EvenementValeurBindingObject Select(System.Collections.IDictionary keys)
        {
            return (EvenementValeurBindingObject)base.Select(keys);
        }
    }
}
