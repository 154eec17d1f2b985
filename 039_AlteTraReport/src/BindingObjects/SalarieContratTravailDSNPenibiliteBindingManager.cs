namespace AlteTra.Report.BindingObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;

    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Meta;

    using AlteTra.Model.DeclarationDSN;

    public class SalarieContratTravailDSNPenibiliteBindingManager : PaieDataBindingManager
    {
        public SalarieContratTravailDSNPenibiliteBindingManager()
            : base()
        {
        }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            SalarieContratTravailDSNPenibiliteBindingObject d = new SalarieContratTravailDSNPenibiliteBindingObject();
            d.SetBusinessObject(transactable);
            return d;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(SalarieContratTravailDSNPenibiliteBindingObject); }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Returns null when the keys lack InstanceId. A value that is not a boxed Guid makes
            // the unboxing cast throw.
            if (!keys.Contains("InstanceId")) return null;

            Guid InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetSalarieContratTravailDSNPenibiliteByPK(InstanceId);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<SalarieContratTravailDSNPenibiliteBindingObject> SelectObjects()
        {
            // Base items arrive as UbiDataBindingObject and are cast one by one, so a wrapper of
            // another type in the list would throw InvalidCastException.
            return base.SelectObjects().ConvertAll<SalarieContratTravailDSNPenibiliteBindingObject>((UbiDataBindingObject item) =>
            { return (SalarieContratTravailDSNPenibiliteBindingObject)item; });
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new SalarieContratTravailDSNPenibiliteBindingObject Select(IDictionary keys)
        {
            return (SalarieContratTravailDSNPenibiliteBindingObject)base.Select(keys);
        }
    }
}
