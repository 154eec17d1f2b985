/*
 * Supplies DSIJSalarie records to data-bound controls by forwarding queries to
 * PaieMainManager.DeclarationDSIJManager and wrapping each model object in a
 * DSIJSalarieBindingObject. The overrides provide the full set, a filtered and sorted set and a
 * primary-key lookup on InstanceId. The public typed methods carrying DataObjectMethod replace the
 * inherited untyped ones with new and cast every returned item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model;

namespace AlteTra.Report.BindingObjects
{
    public class DSIJSalarieBindingManager : PaieDataBindingManager
    {
        public DSIJSalarieBindingManager()
        { }

        public override UbiCollection AllObjects()
        {
            return PaieMainManager.DeclarationDSIJManager.GetAllDSIJSalaries();
        }

        public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
        {
            // SetBusinessObject runs after construction; a transactable of another model type
            // leaves the wrapper's getters returning their empty defaults.
            UbiDataBindingObject dbObject = new DSIJSalarieBindingObject();
            dbObject.SetBusinessObject(transactable);
            return dbObject;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(DSIJSalarieBindingObject); }
        }

        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            return PaieMainManager.DeclarationDSIJManager.GetDSIJSalaries(suchThat, string.Empty, sortExpression);
        }

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // An absent InstanceId yields null. A present value must be a boxed Guid, because the
            // unboxing cast throws on anything else, including null.
            if (!(keys.Contains("InstanceId")))
            {
                return null;
            }
            System.Guid guidcleDSIJSalarie = (System.Guid)(keys["InstanceId"]);
            return PaieMainManager.DeclarationDSIJManager.GetDSIJSalarieByPK(guidcleDSIJSalarie);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<DSIJSalarieBindingObject> SelectObjects()
        {
            return base.SelectObjects().ConvertAll<DSIJSalarieBindingObject>(delegate(UbiDataBindingObject item) { return (DSIJSalarieBindingObject)item; });
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new DSIJSalarieBindingObject Select(System.Collections.IDictionary keys)
        {
            // The base result is downcast, and null stays null.
            return (DSIJSalarieBindingObject)(base.Select(keys));
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<DSIJSalarieBindingObject> SelectObjectsSuchThat(System.Collections.IDictionary values, string sortExpression)
        {
            // Each element is downcast, and order and count follow the base result.
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll <DSIJSalarieBindingObject>(delegate(UbiDataBindingObject item) { return (DSIJSalarieBindingObject)item; });
        }

    }
}
