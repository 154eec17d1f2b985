/*
 * Presents an IRisqueVersion business object for data binding. Its key Guids and display flags
 * pass through, defaulting to Guid.Empty or false when nothing is attached. Two link properties
 * wrap the related plan update and the parent risk. Each link is rebuilt on every read and
 * receives, as its NewDataBindingObject delegate, a private factory that creates and attaches a
 * brand-new business object. Lookup and creation go through the PlanPaie manager.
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
    [UbiDataBindingManagerType(typeof(RisqueVersionBindingManager))] [UbiDataBindingFactoryName("IRisqueVersion")]
    public sealed class RisqueVersionBindingObject : PaieDataBindingObject
    {
        public RisqueVersionBindingObject() { }

        /// <summary>
        /// The as-cast makes this null both when no business object is attached and when it is of
        /// another type. Getters test for that; setters do not.
        /// </summary>
        public IRisqueVersion RisqueVersionInstance
        {
            get { return Transactable as IRisqueVersion; }
        }

        public Guid IdRisque
        {
            get { return (RisqueVersionInstance == null ? Guid.Empty : RisqueVersionInstance.IdRisque); }
            // Needs an attached business object. RisqueBindingObject.NewVersions attaches one
            // before setting this, which is why it sets IdRisque second.
            set { RisqueVersionInstance.IdRisque = value; }
        }
 
        public Guid IdMiseAJourPlanPaie
        {
            get { return (RisqueVersionInstance == null ? Guid.Empty : RisqueVersionInstance.IdMiseAJourPlanPaie); }
            set { RisqueVersionInstance.IdMiseAJourPlanPaie = value; }
        }
 
        public bool AffichageDetailCadre
        {
            get { return (RisqueVersionInstance == null ? false : RisqueVersionInstance.AffichageDetailCadre); }
            set { RisqueVersionInstance.AffichageDetailCadre = value; }
        }
 
        public bool AffichageDetailNonCadre
        {
            get { return (RisqueVersionInstance == null ? false : RisqueVersionInstance.AffichageDetailNonCadre); }
            set { RisqueVersionInstance.AffichageDetailNonCadre = value; }
        }
 
        public bool ImpressionBase
        {
            get { return (RisqueVersionInstance == null ? false : RisqueVersionInstance.ImpressionBase); }
            set { RisqueVersionInstance.ImpressionBase = value; }
        }
 
        public bool ImpressionTauxSalarial
        {
            get { return (RisqueVersionInstance == null ? false : RisqueVersionInstance.ImpressionTauxSalarial); }
            set { RisqueVersionInstance.ImpressionTauxSalarial = value; }
        }
 
        public bool ImpressionTauxPatronal
        {
            get { return (RisqueVersionInstance == null ? false : RisqueVersionInstance.ImpressionTauxPatronal); }
            set { RisqueVersionInstance.ImpressionTauxPatronal = value; }
        }
        /// <summary>
        /// Delegate target for the MiseAJourPlanPaie link. CreateObject supplies the new business
        /// object and SetBusinessObject attaches it to the fresh wrapper. It sets no key on the new
        /// object, unlike RisqueBindingObject.NewVersions.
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
                // Holds zero or one wrapper: none when this version or its plan update is missing.
                UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> result = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>.NewDataBindingObject(NewMiseAJourPlanPaie));
                IMiseAJourPlanPaie targetObject = (RisqueVersionInstance == null ? null : RisqueVersionInstance.MiseAJourPlanPaie);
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
        /// Delegate target for the Risque link. It uses RisqueBindingObject.CreateObject, so the
        /// new risk comes from the PlanPaie manager, and nothing here ties it back to this version.
        /// </summary>
        private RisqueBindingObject NewRisque()
        {
            RisqueBindingObject result = new RisqueBindingObject();
            result.SetBusinessObject(result.CreateObject());
            return result;
        }
        public UbiDataBindingLinkProperty<RisqueBindingObject> Risque
        {
            get
            {
                UbiDataBindingLinkProperty<RisqueBindingObject> result = new UbiDataBindingLinkProperty<RisqueBindingObject>(new UbiDataBindingLinkProperty<RisqueBindingObject>.NewDataBindingObject(NewRisque));
                // When no business object is attached, the parent risk is treated as absent and
                // the link stays empty.
                IRisque targetObject = (RisqueVersionInstance == null ? null : RisqueVersionInstance.Risque);
                if (targetObject != null)
                {
                    RisqueBindingObject dataBindingObject = new RisqueBindingObject();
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
            return PaieMainManager.PlanPaieManager.GetRisqueVersion(instanceId);
        }
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The key test runs first, so an absent key returns false without casting; a present
            // non-Guid value throws.
            return values.Contains(KeyInstanceId) && ((Guid)values[KeyInstanceId] == InstanceId);
        }
        /// <summary>
        /// Only returns the new business object; the caller attaches it, as
        /// RisqueBindingObject.NewVersions does before setting IdRisque.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.PlanPaieManager.CreateRisqueVersion();
        }
    }
}
