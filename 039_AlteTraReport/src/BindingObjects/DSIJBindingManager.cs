/*
 * Exposes DSIJ declaration records to data-bound controls. Lookups and queries are forwarded to
 * PaieMainManager.DeclarationDSIJManager, and NewBindingObject wraps each model object in a
 * DSIJBindingObject. The typed select methods marked with DataObjectMethod hide the base members
 * with new and downcast what they return.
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
    public class DSIJBindingManager : PaieDataBindingManager
    {
        public DSIJBindingManager()
        { }

        public override UbiCollection AllObjects()
        {
            return PaieMainManager.DeclarationDSIJManager.GetAllDSIJs();
        }

        public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
        {
            UbiDataBindingObject dbObject = new DSIJBindingObject();
            dbObject.SetBusinessObject(transactable);
            return dbObject;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(DSIJBindingObject); }
        }

        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            // Only the filter and the sort expression vary; the second argument is fixed to
            // string.Empty.
            return PaieMainManager.DeclarationDSIJManager.GetDSIJs(suchThat, string.Empty, sortExpression);
        }

        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Example: keys holding InstanceId mapped to a Guid fetch that DSIJ by primary key,
            // while an empty dictionary returns null without a query.
            if (!(keys.Contains("InstanceId")))
            {
                return null;
            }
            System.Guid guidcleDSIJ = (System.Guid)(keys["InstanceId"]);
            return PaieMainManager.DeclarationDSIJManager.GetDSIJByPK(guidcleDSIJ);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<DSIJBindingObject> SelectObjects()
        {
            // ConvertAll keeps the order and count of the base list; an item of any other binding
            // type would raise InvalidCastException.
            return base.SelectObjects().ConvertAll<DSIJBindingObject>(delegate(UbiDataBindingObject item) { return (DSIJBindingObject)item; });
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new DSIJBindingObject Select(System.Collections.IDictionary keys)
        {
            // A null result from the base passes through the cast unchanged.
            return (DSIJBindingObject)(base.Select(keys));
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<DSIJBindingObject> SelectObjectsSuchThat(System.Collections.IDictionary values, string sortExpression)
        {
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll <DSIJBindingObject>(delegate(UbiDataBindingObject item) { return (DSIJBindingObject)item; });
        }
    }
}
