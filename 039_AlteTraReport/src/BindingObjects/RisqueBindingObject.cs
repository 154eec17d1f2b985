/*
 * Presents an IRisque business object for data binding. Scalar properties pass through to it, with
 * empty or false defaults when none is attached. Link properties wrap its current version and all
 * its versions in RisqueVersionBindingObject instances. NewVersions builds a fresh version already
 * tied to this risk, and the Versions link receives it as its NewDataBindingObject delegate.
 * Lookup and creation go through the PlanPaie manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Service;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Report.BindingObjects
{
    [Serializable]
    [UbiDataBindingManagerType(typeof(RisqueBindingManager))] [UbiDataBindingFactoryName("IRisque")]
    public sealed class RisqueBindingObject : PaieDataBindingObject
    {

        public RisqueBindingObject() { }

        /// <summary>
        /// Null when no business object is attached, or when the attached one is not an IRisque;
        /// every getter below checks this.
        /// </summary>
        public IRisque RisqueInstance
        {
            get { return Transactable as IRisque; }
        }

        public String Code
        {
            get { return (RisqueInstance == null ? "" : RisqueInstance.Code); }
            // Setters dereference RisqueInstance without a check, so they need an attached
            // business object first.
            set { RisqueInstance.Code = value; }
        }
 
        public String Libelle
        {
            get { return (RisqueInstance == null ? "" : RisqueInstance.Libelle); }
            set { RisqueInstance.Libelle = value; }
        }
 
        public bool AffichageDetailCadre
        {
            get { return (RisqueInstance == null ? false : RisqueInstance.AffichageDetailCadre); }
            set { RisqueInstance.AffichageDetailCadre = value; }
        }
 
        public bool AffichageDetailNonCadre
        {
            get { return (RisqueInstance == null ? false : RisqueInstance.AffichageDetailNonCadre); }
            set { RisqueInstance.AffichageDetailNonCadre = value; }
        }
 
        public bool ImpressionBase
        {
            get { return (RisqueInstance == null ? false : RisqueInstance.ImpressionBase); }
            set { RisqueInstance.ImpressionBase = value; }
        }
 
        public bool ImpressionTauxSalarial
        {
            get { return (RisqueInstance == null ? false : RisqueInstance.ImpressionTauxSalarial); }
            set { RisqueInstance.ImpressionTauxSalarial = value; }
        }
        /// <summary>
        /// Rebuilt on each read and holding at most one wrapper. No NewDataBindingObject delegate
        /// is given, unlike Versions.
        /// </summary>
        public UbiDataBindingLinkProperty<RisqueVersionBindingObject> VersionEnCours
        {
            get
            {
                UbiDataBindingLinkProperty<RisqueVersionBindingObject> result = new UbiDataBindingLinkProperty<RisqueVersionBindingObject>();
                IRisqueVersion targetObject = (RisqueInstance == null ? null : RisqueInstance.VersionEnCours);
                if (targetObject != null)
                {
                    RisqueVersionBindingObject dataBindingObject = new RisqueVersionBindingObject();
                    dataBindingObject.SetBusinessObject(targetObject);
                    result.Add(dataBindingObject);
                }
                return result;
            }
        }    
        public bool ImpressionTauxPatronal
        {
            get { return (RisqueInstance == null ? false : RisqueInstance.ImpressionTauxPatronal); }
            set { RisqueInstance.ImpressionTauxPatronal = value; }
        }
        public RisqueVersionBindingObject NewVersions()
        {
            RisqueVersionBindingObject result = new RisqueVersionBindingObject();
            // The business object must be attached before IdRisque is set, because that setter
            // writes through RisqueVersionInstance, which is null until then.
            result.SetBusinessObject(result.CreateObject());
            // Links the new version to this risk by copying this object's InstanceId into its
            // IdRisque.
            result.IdRisque = InstanceId;
            return result;
        }
        public UbiDataBindingLinkProperty<RisqueVersionBindingObject> Versions
        {
            get
            {
                // NewVersions is handed to the link as its NewDataBindingObject delegate. Each
                // read builds a new collection with fresh wrappers in the business list's order,
                // and a null list or missing instance yields an empty collection.
                UbiDataBindingLinkProperty<RisqueVersionBindingObject> result = new UbiDataBindingLinkProperty<RisqueVersionBindingObject>(new UbiDataBindingLinkProperty<RisqueVersionBindingObject>.NewDataBindingObject(NewVersions));
                UbiList<IRisqueVersion> targetListObject=(RisqueInstance == null ? null : RisqueInstance.Versions);
                if (targetListObject != null)
                {
                    foreach (IRisqueVersion item in targetListObject)
                    {
                        RisqueVersionBindingObject dataBindingObject = new RisqueVersionBindingObject();
                        dataBindingObject.SetBusinessObject(item);
                        result.Add(dataBindingObject);
                    }
                }
                return result;
            }
        }
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains(KeyInstanceId))
                return null;

            Guid instanceId = (Guid)keys[KeyInstanceId];
            return PaieMainManager.PlanPaieManager.GetRisque(instanceId);
        }
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // False when the key is absent, without attempting the cast. True only when the stored
            // Guid equals this object's InstanceId.
            return values.Contains(KeyInstanceId) && ((Guid)values[KeyInstanceId] == InstanceId);
        }
        /// <summary>
        /// Only returns the new IRisque; the caller attaches it with SetBusinessObject, as
        /// RisqueVersionBindingObject.NewRisque does.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.PlanPaieManager.CreateRisque();
        }
    }
}
