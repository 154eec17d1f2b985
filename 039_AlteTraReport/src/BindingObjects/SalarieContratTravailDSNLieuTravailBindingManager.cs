namespace AlteTra.Report.BindingObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;

    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Meta;

    using AlteTra.Model.DeclarationDSN;

    public class SalarieContratTravailDSNLieuTravailBindingManager : TiersBindingManager
    {
        public SalarieContratTravailDSNLieuTravailBindingManager()
            : base()
        {
        }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            SalarieContratTravailDSNLieuTravailBindingObject d = new SalarieContratTravailDSNLieuTravailBindingObject();
            d.SetBusinessObject(transactable);
            return d;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(SalarieContratTravailDSNLieuTravailBindingObject); }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Returns null when no InstanceId key is given. A value under that key that is not a
            // Guid, or is null, makes the unboxing cast throw.
            if (!keys.Contains("InstanceId")) return null;

            Guid InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetSalarieContratTravailDSNLieuTravail(InstanceId);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<SalarieContratTravailDSNLieuTravailBindingObject> SelectObjects()
        {
            // Items arrive as TiersBindingObject and are cast one by one. Any item that is not a
            // work-place wrapper would throw InvalidCastException.
            return base.SelectObjects().ConvertAll<SalarieContratTravailDSNLieuTravailBindingObject>((TiersBindingObject item) =>
            { return (SalarieContratTravailDSNLieuTravailBindingObject)item; });
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new SalarieContratTravailDSNLieuTravailBindingObject Select(IDictionary keys)
        {
            return (SalarieContratTravailDSNLieuTravailBindingObject)base.Select(keys);
        }
    }
}
