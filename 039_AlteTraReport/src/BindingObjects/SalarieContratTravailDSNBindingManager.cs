/*
 * Wraps employment-contract DSN records in SalarieContratTravailDSNBindingObject instances for
 * data-bound views. NewBindingObject attaches a given business object to a new wrapper.
 * SelectObject fetches a record by its InstanceId through PaieMainManager.DeclarationDSNManager.
 * The typed Select and SelectObjects hide the base methods and cast their results to the concrete
 * wrapper.
 */
namespace AlteTra.Report.BindingObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;

    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.DateTime;

    using AlteTra.Model.DeclarationDSN;

    public class SalarieContratTravailDSNBindingManager : PaieDataBindingManager
    {
        public SalarieContratTravailDSNBindingManager()
            : base()
        {
        }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            SalarieContratTravailDSNBindingObject d = new SalarieContratTravailDSNBindingObject();
            d.SetBusinessObject(transactable);
            return d;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(SalarieContratTravailDSNBindingObject); }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // If the key set has no "InstanceId" entry, the method returns null instead of
            // throwing. When the entry is present, its value must be a boxed Guid, because the
            // unboxing cast throws for any other type and for null.
            if (!keys.Contains("InstanceId")) return null;

            Guid InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetSalarieContratTravailDSNByPK(InstanceId);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<SalarieContratTravailDSNBindingObject> SelectObjects()
        {
            // Each base item is cast one by one, so an item of another binding type would throw
            // InvalidCastException.
            return base.SelectObjects().ConvertAll<SalarieContratTravailDSNBindingObject>((UbiDataBindingObject item) =>
            { return (SalarieContratTravailDSNBindingObject)item; });
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new SalarieContratTravailDSNBindingObject Select(IDictionary keys)
        {
            return (SalarieContratTravailDSNBindingObject)base.Select(keys);
        }
    }
}
