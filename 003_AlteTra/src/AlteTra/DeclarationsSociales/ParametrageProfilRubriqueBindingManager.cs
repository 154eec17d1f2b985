/*
 * Supplies data-binding access to profile/rubric settings through PlanPaieManager. It covers all
 * records and one record by primary key. NewBindingObject wraps each business object in a
 * ParametrageProfilRubriqueBindingObject. Unlike the DSIJ managers, it does not override
 * ObjectsSuchThat, so SelectObjectsSuchThat relies on whatever the base class provides. The typed
 * Select methods downcast base results to the concrete wrapper.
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

    public class ParametrageProfilRubriqueBindingManager : PaieDataBindingManager
    {
        public ParametrageProfilRubriqueBindingManager() : base() { }

        public override UbiCollection AllObjects()
        {
            return PaieMainManager.PlanPaieManager.GetAllParametrageProfilRubriques();
        }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Attaching the business object is required before any property on the wrapper returns
            // data.
            UbiDataBindingObject res = new ParametrageProfilRubriqueBindingObject();
            res.SetBusinessObject(transactable);
            return res;
        }

        public override Type DataBindingObjectType
        {
            get
            {
                // Must match NewBindingObject's wrapper type for the typed casts below to succeed.
                return typeof(ParametrageProfilRubriqueBindingObject);
            }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Absent key gives null; a non-Guid value throws InvalidCastException on unboxing.
            if (!keys.Contains("InstanceId")) return null;

            Guid key = (Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetParametrageProfilRubriqueByPK(key);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<ParametrageProfilRubriqueBindingObject> SelectObjects()
        {
            // Each element is cast; a different wrapper type from base would throw here.
            return base.SelectObjects().ConvertAll<ParametrageProfilRubriqueBindingObject>(delegate(UbiDataBindingObject item) { return (ParametrageProfilRubriqueBindingObject) item; });
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public ParametrageProfilRubriqueBindingObject Select(IDictionary keys)
        {
            // Null from base is returned as null.
            return (ParametrageProfilRubriqueBindingObject) base.Select(keys);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<ParametrageProfilRubriqueBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
        {
            // Filtering here depends on the base implementation, because this manager supplies no
            // filtered query of its own.
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<ParametrageProfilRubriqueBindingObject>(delegate(UbiDataBindingObject item) { return (ParametrageProfilRubriqueBindingObject) item; });
        }
    }
}
