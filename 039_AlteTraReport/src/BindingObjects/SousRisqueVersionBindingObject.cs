/*
 * Presents an ISousRisqueVersion business object for data binding. Its parent sub-risk, plan
 * update and risk Guids pass through, defaulting to Guid.Empty when nothing is attached. The
 * MiseAJourPlanPaie and SousRisque links each wrap at most one related object and receive, as
 * their NewDataBindingObject delegate, a private factory that creates and attaches a new business
 * object. Lookup and creation go through the PlanPaie manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Service;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Report.BindingObjects
{
    [Serializable]
    [UbiDataBindingManagerType(typeof(SousRisqueVersionBindingManager))] [UbiDataBindingFactoryName("ISousRisqueVersion")]
    public sealed class SousRisqueVersionBindingObject : PaieDataBindingObject
    {
        public SousRisqueVersionBindingObject() { }

        /// <summary>
        /// Null when no business object is attached or it is not an ISousRisqueVersion. Getters
        /// guard against this; setters do not.
        /// </summary>
        public ISousRisqueVersion SousRisqueVersionInstance
        {
            get { return Transactable as ISousRisqueVersion; }
        }

        public Guid IdSousRisque
        {
            get { return (SousRisqueVersionInstance == null ? Guid.Empty : SousRisqueVersionInstance.IdSousRisque); }
            // Requires an attached business object; SousRisqueBindingObject.NewVersions attaches
            // one before assigning this.
            set { SousRisqueVersionInstance.IdSousRisque = value; }
        }
 
        public Guid IdMiseAJourPlanPaie
        {
            get { return (SousRisqueVersionInstance == null ? Guid.Empty : SousRisqueVersionInstance.IdMiseAJourPlanPaie); }
            set { SousRisqueVersionInstance.IdMiseAJourPlanPaie = value; }
        }
 
        public Guid IdRisque
        {
            get { return (SousRisqueVersionInstance == null ? Guid.Empty : SousRisqueVersionInstance.IdRisque); }
            set { SousRisqueVersionInstance.IdRisque = value; }
        }
        /// <summary>
        /// Delegate target for the MiseAJourPlanPaie link. It builds the wrapper, then attaches a
        /// business object from its own CreateObject, with no key set.
        /// </summary>
        private MiseAJourPlanPaieBindingObject NewMiseAJourPlanPaie()
        {
            MiseAJourPlanPaieBindingObject result = new MiseAJourPlanPaieBindingObject();
            result.SetBusinessObject(result.CreateObject());
            return result;
        }
        public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaie
        {
            get
            {
                // Rebuilt on each read. It holds one wrapper when the plan update exists and none
                // otherwise.
                UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> result = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>.NewDataBindingObject(NewMiseAJourPlanPaie));
                IMiseAJourPlanPaie targetObject = (SousRisqueVersionInstance == null ? null : SousRisqueVersionInstance.MiseAJourPlanPaie);
                if (targetObject != null)
                {
                    MiseAJourPlanPaieBindingObject dataBindingObject = new MiseAJourPlanPaieBindingObject();
                    dataBindingObject.SetBusinessObject(targetObject);
                    result.Add(dataBindingObject);
                }
                return result;
            }
        }
        /// <summary>
        /// Delegate target for the SousRisque link; here the new sub-risk gets no IdRisque and no
        /// tie to this version.
        /// </summary>
        private SousRisqueBindingObject NewSousRisque()
        {
            SousRisqueBindingObject result = new SousRisqueBindingObject();
            result.SetBusinessObject(result.CreateObject());
            return result;
        }
        public UbiDataBindingLinkProperty<SousRisqueBindingObject> SousRisque
        {
            get
            {
                UbiDataBindingLinkProperty<SousRisqueBindingObject> result = new UbiDataBindingLinkProperty<SousRisqueBindingObject>(new UbiDataBindingLinkProperty<SousRisqueBindingObject>.NewDataBindingObject(NewSousRisque));
                // Uses the navigation property rather than a lookup by IdSousRisque; a missing
                // instance leaves the link empty.
                ISousRisque targetObject = (SousRisqueVersionInstance == null ? null : SousRisqueVersionInstance.SousRisque);
                if (targetObject != null)
                {
                    SousRisqueBindingObject dataBindingObject = new SousRisqueBindingObject();
                    dataBindingObject.SetBusinessObject(targetObject);
                    result.Add(dataBindingObject);
                }
                return result;
            }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains(KeyInstanceId))
                return null;

            Guid instanceId = (Guid)keys[KeyInstanceId];
            return PaieMainManager.PlanPaieManager.GetSousRisqueVersion(instanceId);
        }
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The Contains test guards the cast, so an absent key returns false; a present
            // non-Guid value throws.
            return values.Contains(KeyInstanceId) && ((Guid)values[KeyInstanceId] == InstanceId);
        }
        public override UbiTransactable CreateObject()
        {
            // Returns the new business object for the caller to attach, as
            // SousRisqueBindingObject.NewVersions does.
            return PaieMainManager.PlanPaieManager.CreateSousRisqueVersion();
        }
    }
}
