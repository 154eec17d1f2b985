namespace AlteTra.Report.BindingObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;

    using AlteTra.Model.DeclarationDSN;

    [Serializable]
    [UbiDataBindingManagerType(typeof(SalarieContratTravailDSNHistoriqueBindingManager))]
    [UbiDataBindingFactoryName("ISalarieContratTravailDSNHistorique")]
    public sealed class SalarieContratTravailDSNHistoriqueBindingObject : HistoriqueBindingObject
    {
        public SalarieContratTravailDSNHistoriqueBindingObject()
            : base()
        {
        }

        public ISalarieContratTravailDSNHistorique SalarieContratTravailDSNHistoriqueInstance
        {
            get
            {
                // Returns null when nothing is bound or the bound object is not a history record.
                // The link property below handles that case with its null-conditional access.
                return this.Transactable as ISalarieContratTravailDSNHistorique;
            }
        }

        private SalarieContratTravailDSNBindingObject NewSalarieContratTravailDSN()
        {
            SalarieContratTravailDSNBindingObject newBindingObject = new SalarieContratTravailDSNBindingObject();
            newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
            return newBindingObject;
        }

        public UbiDataBindingLinkProperty<SalarieContratTravailDSNBindingObject> SalarieContratTravailDSN
        {
            get
            {
                // An unbound wrapper, or a history record without a contract, yields an empty link
                // rather than null.
                UbiDataBindingLinkProperty<SalarieContratTravailDSNBindingObject> link = new UbiDataBindingLinkProperty<SalarieContratTravailDSNBindingObject>(NewSalarieContratTravailDSN);
                ISalarieContratTravailDSN instance = this.SalarieContratTravailDSNHistoriqueInstance?.SalarieContratTravailDSN;

                if (instance != null)
                {
                    SalarieContratTravailDSNBindingObject binding = new SalarieContratTravailDSNBindingObject();
                    binding.SetBusinessObject(instance);
                    link.Add(binding);
                }

                return link;
            }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId")) return null;
        
            Guid InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetSalarieContratTravailDSNHistoriqueByPK(InstanceId);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Returns false without casting when InstanceId is absent. Otherwise it returns true
            // only if that value equals this wrapper's InstanceId.
            return ((values.Contains("InstanceId")) && ((Guid)values["InstanceId"] == this.InstanceId));
        }

        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDSNManager.CreateSalarieContratTravailDSNHistorique();
        }
    }
}
