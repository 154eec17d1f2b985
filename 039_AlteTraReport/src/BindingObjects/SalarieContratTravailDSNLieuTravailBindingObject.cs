namespace AlteTra.Report.BindingObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.Meta;

    using AlteTra.Model.DeclarationDSN;

    [Serializable]
    [UbiDataBindingManagerType(typeof(SalarieContratTravailDSNLieuTravailBindingManager))]
    [UbiDataBindingFactoryName("ISalarieContratTravailDSNLieuTravail")]
    public sealed class SalarieContratTravailDSNLieuTravailBindingObject : TiersBindingObject
    {
        public SalarieContratTravailDSNLieuTravailBindingObject()
            : base()
        {
        }

        public ISalarieContratTravailDSNLieuTravail SalarieContratTravailDSNLieuTravailInstance
        {
            get
            {
                return this.Transactable as ISalarieContratTravailDSNLieuTravail;
            }
        }

        public string CodeAPE
        {
            get
            {
                // There is no setter, so two-way binding cannot write this field. Reads give
                // String.Empty when nothing is bound or the code is null.
                return this.SalarieContratTravailDSNLieuTravailInstance?.CodeAPE ?? String.Empty;
            }
        }

        public Guid? IdAPE
        {
            get
            {
                // Returns null when no work place is bound. The setter has no guard and needs a
                // bound work place.
                return this.SalarieContratTravailDSNLieuTravailInstance?.IdAPE;
            }

            set
            {
                this.SalarieContratTravailDSNLieuTravailInstance.IdAPE = value;
            }
        }

        /// <summary>
        /// This is the factory handed to the Ape link. It creates an Ape business object through
        /// ApeBindingObject.CreateObject and binds it, without setting IdAPE on this work place.
        /// </summary>
        private ApeBindingObject NewApe()
        {
            ApeBindingObject newBindingObject = new ApeBindingObject();
            newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
            return newBindingObject;
        }

        public UbiDataBindingLinkProperty<ApeBindingObject> Ape
        {
            get
            {
                UbiDataBindingLinkProperty<ApeBindingObject> link = new UbiDataBindingLinkProperty<ApeBindingObject>(NewApe);
                // The Ape type is written with its full AlteTra.Model.InfosGlobales name. The link
                // stays empty when the wrapper is unbound or the work place has no Ape.
                AlteTra.Model.InfosGlobales.IApe instance = this.SalarieContratTravailDSNLieuTravailInstance?.Ape;

                if (instance != null)
                {
                    ApeBindingObject binding = new ApeBindingObject();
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
            return PaieMainManager.DeclarationDSNManager.GetSalarieContratTravailDSNLieuTravail(InstanceId);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            return ((values.Contains("InstanceId")) && ((Guid)values["InstanceId"] == this.InstanceId));
        }

        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDSNManager.CreateSalarieContratTravailDSNLieuTravail();
        }
    }
}
