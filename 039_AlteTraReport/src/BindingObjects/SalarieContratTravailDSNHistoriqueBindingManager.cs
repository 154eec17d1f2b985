namespace AlteTra.Report.BindingObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;

    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Meta;

    using AlteTra.Model.DeclarationDSN;

    public class SalarieContratTravailDSNHistoriqueBindingManager : HistoriqueBindingManager
    {
        public SalarieContratTravailDSNHistoriqueBindingManager()
            : base()
        {
        }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            SalarieContratTravailDSNHistoriqueBindingObject d = new SalarieContratTravailDSNHistoriqueBindingObject();
            d.SetBusinessObject(transactable);
            return d;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(SalarieContratTravailDSNHistoriqueBindingObject); }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Without an InstanceId key the lookup returns null. When the key is present, its
            // value must be a boxed Guid, because the unboxing cast throws otherwise.
            if (!keys.Contains("InstanceId")) return null;

            Guid InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetSalarieContratTravailDSNHistoriqueByPK(InstanceId);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<SalarieContratTravailDSNHistoriqueBindingObject> SelectObjects()
        {
            // The base list holds HistoriqueBindingObject items, and each is cast down to the
            // concrete type. An item of another history wrapper type would throw
            // InvalidCastException.
            return base.SelectObjects().ConvertAll<SalarieContratTravailDSNHistoriqueBindingObject>((HistoriqueBindingObject item) =>
            { return (SalarieContratTravailDSNHistoriqueBindingObject)item; });
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new SalarieContratTravailDSNHistoriqueBindingObject Select(IDictionary keys)
        {
            return (SalarieContratTravailDSNHistoriqueBindingObject)base.Select(keys);
        }
    }
}
