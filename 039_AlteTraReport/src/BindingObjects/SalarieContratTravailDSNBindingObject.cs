namespace AlteTra.Report.BindingObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using Valdera.Kernel.Collections;
    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;

    using AlteTra.Model.DeclarationDSN;

    /// <summary>
    /// Pairs this wrapper with SalarieContratTravailDSNBindingManager and names the business-object
    /// interface it binds to.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(SalarieContratTravailDSNBindingManager))]
    [UbiDataBindingFactoryName("ISalarieContratTravailDSN")]
    public sealed class SalarieContratTravailDSNBindingObject : PaieDataBindingObject
    {
        public SalarieContratTravailDSNBindingObject()
            : base()
        {
        }

        /// <summary>
        /// This is a typed view of the bound business object. The as-cast yields null both when
        /// nothing is bound and when the bound object does not implement ISalarieContratTravailDSN,
        /// and every getter below guards against that null.
        /// </summary>
        public ISalarieContratTravailDSN SalarieContratTravailDSNInstance
        {
            get
            {
                return this.Transactable as ISalarieContratTravailDSN;
            }
        }

        public Guid IdSalarieDADSU
        {
            get
            {
                // With no bound contract the getter reports Guid.Empty instead of throwing. The
                // setter has no such guard and needs a bound contract.
                return this.SalarieContratTravailDSNInstance?.IdSalarieDADSU ?? Guid.Empty;
            }

            set
            {
                this.SalarieContratTravailDSNInstance.IdSalarieDADSU = value;
            }
        }

        public string IDContratTravail
        {
            get
            {
                // Strings fall back to String.Empty, so a binding target never receives null,
                // whether the contract is missing or its field is null.
                return this.SalarieContratTravailDSNInstance?.IDContratTravail ?? String.Empty;
            }

            set
            {
                this.SalarieContratTravailDSNInstance.IDContratTravail = value;
            }
        }

        public DateTime? DateDebut
        {
            get
            {
                // The model keeps dates in its UbiDate form. UbiDate.ToNullableDateTime converts
                // to DateTime? for the view, and the setter sends the view's value, including
                // null, back through UbiDate.FromNullableDateTime.
                return (this.SalarieContratTravailDSNInstance == null) ? null : UbiDate.ToNullableDateTime(this.SalarieContratTravailDSNInstance.DateDebut);
            }

            set
            {
                this.SalarieContratTravailDSNInstance.DateDebut = UbiDate.FromNullableDateTime(value);
            }
        }

        public DateTime? DateFinPrevisionnelle
        {
            get
            {
                return (this.SalarieContratTravailDSNInstance == null) ? null : UbiDate.ToNullableDateTime(this.SalarieContratTravailDSNInstance.DateFinPrevisionnelle);
            }

            set
            {
                this.SalarieContratTravailDSNInstance.DateFinPrevisionnelle = UbiDate.FromNullableDateTime(value);
            }
        }

        public DateTime? DateRupture
        {
            get
            {
                // Uses the same null-guarded conversion as DateDebut; the other date properties in
                // this class follow the same pattern.
                return (this.SalarieContratTravailDSNInstance == null) ? null : UbiDate.ToNullableDateTime(this.SalarieContratTravailDSNInstance.DateRupture);
            }

            set
            {
                this.SalarieContratTravailDSNInstance.DateRupture = UbiDate.FromNullableDateTime(value);
            }
        }

        public string MotifRupture
        {
            get
            {
                return this.SalarieContratTravailDSNInstance?.MotifRupture ?? String.Empty;
            }

            set
            {
                this.SalarieContratTravailDSNInstance.MotifRupture = value;
            }
        }

        public DateTime? DernierJourTravaille
        {
            get
            {
                return (this.SalarieContratTravailDSNInstance == null) ? null : UbiDate.ToNullableDateTime(this.SalarieContratTravailDSNInstance.DernierJourTravaille);
            }

            set
            {
                this.SalarieContratTravailDSNInstance.DernierJourTravaille = UbiDate.FromNullableDateTime(value);
            }
        }

        public DateTime? DateEmbauche
        {
            get
            {
                return (this.SalarieContratTravailDSNInstance == null) ? null : UbiDate.ToNullableDateTime(this.SalarieContratTravailDSNInstance.DateEmbauche);
            }

            set
            {
                this.SalarieContratTravailDSNInstance.DateEmbauche = UbiDate.FromNullableDateTime(value);
            }
        }

        public string NumeroContrat
        {
            get
            {
                return this.SalarieContratTravailDSNInstance?.NumeroContrat ?? String.Empty;
            }

            set
            {
                this.SalarieContratTravailDSNInstance.NumeroContrat = value;
            }
        }

        public string CddDerog
        {
            get
            {
                return this.SalarieContratTravailDSNInstance?.CddDerog ?? String.Empty;
            }

            set
            {
                this.SalarieContratTravailDSNInstance.CddDerog = value;
            }
        }

        public Guid? IdLieuTravail
        {
            get
            {
                // Unlike the Guid property IdSalarieDADSU, this key is nullable, so an unbound
                // wrapper returns null rather than Guid.Empty.
                return this.SalarieContratTravailDSNInstance?.IdLieuTravail;
            }

            set
            {
                this.SalarieContratTravailDSNInstance.IdLieuTravail = value;
            }
        }

        public string MaintienAffiliation
        {
            get
            {
                return this.SalarieContratTravailDSNInstance?.MaintienAffiliation ?? String.Empty;
            }

            set
            {
                this.SalarieContratTravailDSNInstance.MaintienAffiliation = value;
            }
        }

        public string MotifRuptureDSN
        {
            get
            {
                return this.SalarieContratTravailDSNInstance?.MotifRuptureDSN ?? String.Empty;
            }

            set
            {
                this.SalarieContratTravailDSNInstance.MotifRuptureDSN = value;
            }
        }

        public bool RefusCDI
        {
            get
            {
                // An unbound wrapper reads as false, which a view cannot tell apart from an
                // explicit false.
                return this.SalarieContratTravailDSNInstance?.RefusCDI ?? false;
            }

            set
            {
                this.SalarieContratTravailDSNInstance.RefusCDI = value;
            }
        }

        /// <summary>
        /// This is the factory handed to the history link. It creates a history record through the
        /// child's own CreateObject and binds it. It then sets IdObjetPaie to this contract's
        /// InstanceId so the entry points back to this contract. IdObjetPaie is set only after a
        /// business object is bound, which is why the steps run in this order.
        /// </summary>
        public SalarieContratTravailDSNHistoriqueBindingObject NewSalarieContratTravailDSNHistoriques()
        {
            SalarieContratTravailDSNHistoriqueBindingObject newBindingObject = new SalarieContratTravailDSNHistoriqueBindingObject();
            newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
            newBindingObject.IdObjetPaie = this.InstanceId;
            return newBindingObject;
        }

        public UbiDataBindingLinkProperty<SalarieContratTravailDSNHistoriqueBindingObject> SalarieContratTravailDSNHistoriques
        {
            get
            {
                // A new link is built on each read, and every history entry of the contract is
                // wrapped in a fresh binding object. Repeated reads therefore return different
                // wrapper instances. The link is empty when the wrapper is unbound or the
                // contract's list is null. The NewSalarieContratTravailDSNHistoriques method group
                // serves as the link's factory for new items.
                UbiDataBindingLinkProperty<SalarieContratTravailDSNHistoriqueBindingObject> link = new UbiDataBindingLinkProperty<SalarieContratTravailDSNHistoriqueBindingObject>(NewSalarieContratTravailDSNHistoriques);
                UbiList<ISalarieContratTravailDSNHistorique> instances = this.SalarieContratTravailDSNInstance?.SalarieContratTravailDSNHistoriques;

                if (instances != null)
                {
                    foreach (ISalarieContratTravailDSNHistorique instance in instances)
                    {
                        SalarieContratTravailDSNHistoriqueBindingObject binding = new SalarieContratTravailDSNHistoriqueBindingObject();
                        binding.SetBusinessObject(instance);
                        link.Add(binding);
                    }
                }

                return link;
            }
        }

        /// <summary>
        /// This is the factory for the hardship link. It follows the same order as the history
        /// factory, but the back-reference is IDContratDSN, set to this contract's InstanceId.
        /// </summary>
        public SalarieContratTravailDSNPenibiliteBindingObject NewSalarieContratTravailDSNPenibilite()
        {
            SalarieContratTravailDSNPenibiliteBindingObject newBindingObject = new SalarieContratTravailDSNPenibiliteBindingObject();
            newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
            newBindingObject.IDContratDSN = this.InstanceId;
            return newBindingObject;
        }

        public UbiDataBindingLinkProperty<SalarieContratTravailDSNPenibiliteBindingObject> SalarieContratTravailDSNPenibilite
        {
            get
            {
                UbiDataBindingLinkProperty<SalarieContratTravailDSNPenibiliteBindingObject> link = new UbiDataBindingLinkProperty<SalarieContratTravailDSNPenibiliteBindingObject>(NewSalarieContratTravailDSNPenibilite);
                // Follows the same pattern as the history link: one fresh wrapper per hardship
                // entry, and an empty link when there is nothing to list.
                UbiList<ISalarieContratTravailDSNPenibilite> instances = this.SalarieContratTravailDSNInstance?.SalarieContratTravailDSNPenibilite;

                if (instances != null)
                {
                    foreach (ISalarieContratTravailDSNPenibilite instance in instances)
                    {
                        SalarieContratTravailDSNPenibiliteBindingObject binding = new SalarieContratTravailDSNPenibiliteBindingObject();
                        binding.SetBusinessObject(instance);
                        link.Add(binding);
                    }
                }

                return link;
            }
        }

        /// <summary>
        /// Creates and binds a new work-place record but assigns no key from this contract; the
        /// link property below is its only caller here.
        /// </summary>
        private SalarieContratTravailDSNLieuTravailBindingObject NewSalarieContratTravailDSNLieuTravail()
        {
            SalarieContratTravailDSNLieuTravailBindingObject newBindingObject = new SalarieContratTravailDSNLieuTravailBindingObject();
            newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
            return newBindingObject;
        }

        public UbiDataBindingLinkProperty<SalarieContratTravailDSNLieuTravailBindingObject> SalarieContratTravailDSNLieuTravail
        {
            get
            {
                UbiDataBindingLinkProperty<SalarieContratTravailDSNLieuTravailBindingObject> link = new UbiDataBindingLinkProperty<SalarieContratTravailDSNLieuTravailBindingObject>(NewSalarieContratTravailDSNLieuTravail);
                // The work place is a single reference, so the link holds at most one item. For
                // example, a contract whose SalarieContratTravailDSNLieuTravail is null yields a
                // link with zero items.
                ISalarieContratTravailDSNLieuTravail instance = this.SalarieContratTravailDSNInstance?.SalarieContratTravailDSNLieuTravail;

                if (instance != null)
                {
                    SalarieContratTravailDSNLieuTravailBindingObject binding = new SalarieContratTravailDSNLieuTravailBindingObject();
                    binding.SetBusinessObject(instance);
                    link.Add(binding);
                }

                return link;
            }
        }

        /// <summary>
        /// Creates and binds a new DADSU employee record. Like the work-place factory, it sets
        /// nothing that points back to this contract.
        /// </summary>
        private SalarieDADSUBindingObject NewSalarieDADSU()
        {
            SalarieDADSUBindingObject newBindingObject = new SalarieDADSUBindingObject();
            newBindingObject.SetBusinessObject(newBindingObject.CreateObject());
            return newBindingObject;
        }

        public UbiDataBindingLinkProperty<SalarieDADSUBindingObject> SalarieDADSU
        {
            get
            {
                UbiDataBindingLinkProperty<SalarieDADSUBindingObject> link = new UbiDataBindingLinkProperty<SalarieDADSUBindingObject>(NewSalarieDADSU);
                // The DADSU employee type is written with its full AlteTra.Model.DeclarationDADSU
                // name because that namespace is not imported. As with the work place, the link
                // holds zero or one wrapper.
                AlteTra.Model.DeclarationDADSU.ISalarieDADSU instance = this.SalarieContratTravailDSNInstance?.SalarieDADSU;

                if (instance != null)
                {
                    SalarieDADSUBindingObject binding = new SalarieDADSUBindingObject();
                    binding.SetBusinessObject(instance);
                    link.Add(binding);
                }

                return link;
            }
        }

        /// <summary>
        /// Performs the same lookup as the manager's SelectObject: it returns null without an
        /// InstanceId key, and otherwise fetches by primary key through the declaration manager.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId")) return null;

            Guid InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetSalarieContratTravailDSNByPK(InstanceId);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Returns true only when the values carry an InstanceId equal to this wrapper's own.
            // Because && short-circuits, a missing key returns false without attempting the Guid
            // cast. For example, values holding this object's InstanceId give true, and a
            // different Guid gives false.
            return ((values.Contains("InstanceId")) && ((Guid)values["InstanceId"] == this.InstanceId));
        }

        /// <summary>
        /// Asks the declaration manager for a new contract business object. The
        /// NewSalarieContratTravailDSN factories of the history and hardship wrappers bind their
        /// new wrappers to this result.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDSNManager.CreateSalarieContratTravailDSN();
        }
    }
}
