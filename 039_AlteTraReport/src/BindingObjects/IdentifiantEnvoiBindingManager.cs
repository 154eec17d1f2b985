/*
 * Adapts IIdentifiantEnvoi business objects to data binding. The manager wraps a business object
 * in an IdentifiantEnvoiBindingObject, looks one up by its instance Guid through the
 * DeclarationDSN manager, and exposes typed select methods marked for data source controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Service;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Report.BindingObjects
{
    public class IdentifiantEnvoiBindingManager : PaieDataBindingManager
    {
        public IdentifiantEnvoiBindingManager()
        {
        }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject result = new IdentifiantEnvoiBindingObject();
            result.SetBusinessObject(transactable);
            return result;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(IdentifiantEnvoiBindingObject); }
        }

        /// <summary>
        /// Returns null rather than throwing when the instance-id key is absent. A present value
        /// must be a boxed Guid, or the unboxing cast throws.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains(KeyInstanceId))
                return null;

            Guid instanceId = (Guid)keys[KeyInstanceId];
            return PaieMainManager.DeclarationDSNManager.GetIdentifiantEnvoi(instanceId);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<IdentifiantEnvoiBindingObject> SelectObjects()
        {
            // Casts each item of the base result, so an item of another binding type would throw
            // InvalidCastException.
            return base.SelectObjects().ConvertAll<IdentifiantEnvoiBindingObject>(item => (IdentifiantEnvoiBindingObject)item);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public IdentifiantEnvoiBindingObject Select(IDictionary keys)
        {
            return (IdentifiantEnvoiBindingObject)base.Select(keys);
        }
    }
}
