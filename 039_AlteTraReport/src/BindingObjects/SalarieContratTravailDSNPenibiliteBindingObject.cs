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
    [UbiDataBindingManagerType(typeof(SalarieContratTravailDSNPenibiliteBindingManager))]
    [UbiDataBindingFactoryName("ISalarieContratTravailDSNPenibilite")]
    public sealed class SalarieContratTravailDSNPenibiliteBindingObject : PaieDataBindingObject
    {
        public SalarieContratTravailDSNPenibiliteBindingObject()
            : base()
        {
        }

        public ISalarieContratTravailDSNPenibilite SalarieContratTravailDSNPenibiliteInstance
        {
            get
            {
                return this.Transactable as ISalarieContratTravailDSNPenibilite;
            }
        }

        public DateTime? Annee
        {
            get
            {
                // Annee is exposed as a full DateTime?, converted from the model's UbiDate form by
                // UbiDate.ToNullableDateTime. The setter passes the view's value back through
                // UbiDate.FromNullableDateTime.
                return (this.SalarieContratTravailDSNPenibiliteInstance == null) ? null : UbiDate.ToNullableDateTime(this.SalarieContratTravailDSNPenibiliteInstance.Annee);
            }

            set
            {
                this.SalarieContratTravailDSNPenibiliteInstance.Annee = UbiDate.FromNullableDateTime(value);
            }
        }

        public string FacteurPenibilite
        {
            get
            {
                return this.SalarieContratTravailDSNPenibiliteInstance?.FacteurPenibilite ?? String.Empty;
            }

            set
            {
                this.SalarieContratTravailDSNPenibiliteInstance.FacteurPenibilite = value;
            }
        }

        public Guid IDContratDSN
        {
            get
            {
                // This is the key that the hardship factory in
                // SalarieContratTravailDSNBindingObject sets to the contract's InstanceId. An
                // unbound wrapper reads it as Guid.Empty.
                return (this.SalarieContratTravailDSNPenibiliteInstance == null) ? Guid.Empty : this.SalarieContratTravailDSNPenibiliteInstance.IDContratDSN;
            }

            set
            {
                this.SalarieContratTravailDSNPenibiliteInstance.IDContratDSN = value;
            }
        }

        /// <summary>
        /// Creates and binds a new contract through the contract wrapper's own CreateObject. It
        /// does not copy that contract's InstanceId into IDContratDSN.
        /// </summary>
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
                UbiDataBindingLinkProperty<SalarieContratTravailDSNBindingObject> link = new UbiDataBindingLinkProperty<SalarieContratTravailDSNBindingObject>(NewSalarieContratTravailDSN);
                // The link is empty when this wrapper is unbound or its contract reference is
                // null. Otherwise it holds one wrapper around that contract.
                ISalarieContratTravailDSN instance = this.SalarieContratTravailDSNPenibiliteInstance?.SalarieContratTravailDSN;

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
            return PaieMainManager.DeclarationDSNManager.GetSalarieContratTravailDSNPenibiliteByPK(InstanceId);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // For example, values whose InstanceId equals this.InstanceId give true. A different
            // Guid gives false, and so does a missing key, which returns false without any cast.
            return ((values.Contains("InstanceId")) && ((Guid)values["InstanceId"] == this.InstanceId));
        }

        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDSNManager.CreateSalarieContratTravailDSNPenibilite();
        }
    }
}
