/*
 * Exposes departement records to data-bound report and UI controls. The Select methods carry
 * DataObjectMethod attributes so designers can find them, and they retype the base manager's
 * generic results as DepartementBindingObject. SelectObject turns a key dictionary into a business
 * object through the dossier manager. NewBindingObject wraps such an object in a new binding
 * object.
 */
namespace AlteTra.Report.BindingObjects
{
    using AlteTra.Model.Dossier;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Meta;

    public class DepartementBindingManager : PaieDataBindingManager
    {
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<DepartementBindingObject> SelectObjects() => 
            (new List<DepartementBindingObject>(base.SelectObjects().ConvertAll<DepartementBindingObject>(item => ((DepartementBindingObject) item)).ToArray()));

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public DepartementBindingObject Select(IDictionary keys) => 
            ((DepartementBindingObject) base.Select(keys));

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // A new binding object is built on every call, and the given transactable is attached
            // through SetBusinessObject before it is returned.
            UbiDataBindingObject obj = new DepartementBindingObject();
            obj.SetBusinessObject(transactable);
            return obj;
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Without an "InstanceId" entry no lookup is tried and null is returned. A present
            // value must be a boxed Guid, or the cast throws InvalidCastException.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            return PaieMainManager.DossierManager.GetDepartementByPK((Guid) keys["InstanceId"]);
        }

        public override Type DataBindingObjectType =>
            typeof(DepartementBindingObject);
    }
}
