/*
 * Manages the binding side of DSN ancestor declarations (IDSNAncetre) for the binding framework.
 * Creating a binding object is handed to the static factories on DSNAncetreBindingObject, which
 * pick a concrete subclass. Loading by key goes through PaieMainManager.DeclarationDSNManager
 * using the InstanceId entry. The typed Select wrappers cast whatever the base manager returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Security;
using AlteTra.Model;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Report.BindingObjects;

namespace AlteTra.Report.BindingObjects
{
    public class DSNAncetreBindingManager : PaieDataBindingManager
    {
        public DSNAncetreBindingManager()
        {
        }

        public override UbiDataBindingObject NewEmptyBindingObject(UbiClass cls)
        {
            return DSNAncetreBindingObject.NewConcreteDSNAncetreBindingObject(cls);
        }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The concrete subclass follows the transactable's own factory class, and the object
            // is bound only afterwards by SetBusinessObject. The cast throws InvalidCastException
            // if the transactable is not an IDSNAncetre.
            UbiDataBindingObject res = DSNAncetreBindingObject.NewConcreteBindingObject((IDSNAncetre)transactable);
            res.SetBusinessObject(transactable);
            return res;
        }

        public override Type DataBindingObjectType
        {
            get
            {
                return typeof(DSNAncetreBindingObject);
            }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A dictionary without InstanceId gives null. A value under that key that is not a
            // Guid throws at the unboxing cast below.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            Guid instanceId;
            instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetDSNAncetreByPK(instanceId);
        }


        [DataObjectMethod(DataObjectMethodType.Select)]
        public List<DSNAncetreBindingObject> SelectObjects()
        {
            // ConvertAll casts each element, so an element of any other binding type throws
            // InvalidCastException.
            return base.SelectObjects().ConvertAll(item => (DSNAncetreBindingObject)item);
        }

        /// <summary>
        /// Because of `new`, this hides the base Select instead of overriding it, so a call through
        /// a base-typed reference runs the base method.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select)]
        public new DSNAncetreBindingObject Select(IDictionary keys)
        {
            return (DSNAncetreBindingObject)base.Select(keys);
        }

    }


}
