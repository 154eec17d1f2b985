/*
 * Supplies data-binding access to DSIJ employee records. Reads go to DeclarationDSIJManager for
 * all records, a filtered and sorted set, or one record by primary key. NewBindingObject wraps
 * each business object in a DSIJSalarieBindingObject. The three DataObjectMethod-tagged methods
 * are the typed entry points a data source control can discover. They call the matching base
 * methods and downcast each UbiDataBindingObject to DSIJSalarieBindingObject.
 */
namespace AlteTra.DeclarationsSociales
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.PersistenceBroker.OQLMetadata;

    public class DSIJSalarieBindingManager : PaieDataBindingManager
    {
        public DSIJSalarieBindingManager() : base() { }

        public override UbiCollection AllObjects()
        {
            return PaieMainManager.DeclarationDSIJManager.GetAllDSIJSalaries();
        }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The wrapper is created first and then attached, because the binding object's
            // properties all read through the business object set here.
            UbiDataBindingObject res = new DSIJSalarieBindingObject();
            res.SetBusinessObject(transactable);
            return res;
        }

        public override Type DataBindingObjectType
        {
            get
            {
                // Must name the same type NewBindingObject creates, or the typed Select methods'
                // casts would not hold.
                return typeof(DSIJSalarieBindingObject);
            }
        }

        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            // The filter and sort strings pass through unchanged, with string.Empty given for the
            // middle argument.
            return PaieMainManager.DeclarationDSIJManager.GetDSIJSalaries(suchThat, string.Empty, sortExpression);
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Keys without "InstanceId" select nothing and return null.
            if (!keys.Contains("InstanceId")) return null;

            Guid key = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSIJManager.GetDSIJSalarieByPK(key);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<DSIJSalarieBindingObject> SelectObjects()
        {
            // ConvertAll builds a new typed list, and each cast throws InvalidCastException if
            // base returns any other binding object type.
            return base.SelectObjects().ConvertAll<DSIJSalarieBindingObject>(delegate(UbiDataBindingObject item) { return (DSIJSalarieBindingObject) item; });
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public DSIJSalarieBindingObject Select(IDictionary keys)
        {
            // A null result from base passes through the cast as null.
            return (DSIJSalarieBindingObject) base.Select(keys);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<DSIJSalarieBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
        {
            // Same conversion as SelectObjects, applied to the rows base filters by the given
            // values and sort expression.
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<DSIJSalarieBindingObject>(delegate(UbiDataBindingObject item) { return (DSIJSalarieBindingObject) item; });
        }
    }
}
