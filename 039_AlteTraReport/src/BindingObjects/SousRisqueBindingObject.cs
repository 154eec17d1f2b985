/*
 * Presents an ISousRisque business object for data binding. Code, label and parent risk id pass
 * through, defaulting to empty values when nothing is attached. Link properties wrap the current
 * version, the parent risk and all versions. NewVersions and NewRubriques each create a child
 * business object and stamp it with this object's InstanceId, and NewVersions doubles as the
 * Versions link's NewDataBindingObject delegate. Lookup and creation go through the PlanPaie
 * manager.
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
using AlteTra.Model;

namespace AlteTra.Report.BindingObjects
{
    [Serializable]
    [UbiDataBindingManagerType(typeof(SousRisqueBindingManager))] [UbiDataBindingFactoryName("ISousRisque")]
    public sealed class SousRisqueBindingObject : PaieDataBindingObject
    {
        public SousRisqueBindingObject() { }

        /// <summary>
        /// Null if nothing is attached or the attached object is not an ISousRisque. Getters check
        /// for that; setters assume it is set.
        /// </summary>
        public ISousRisque SousRisqueInstance
        {
            get { return Transactable as ISousRisque; }
        }

        public String Code
        {
            get { return (SousRisqueInstance == null ? "" : SousRisqueInstance.Code); }
            set { SousRisqueInstance.Code = value; }
        }
 
        public String Libelle
        {
            get { return (SousRisqueInstance == null ? "" : SousRisqueInstance.Libelle); }
            set { SousRisqueInstance.Libelle = value; }
        }
 
        public Guid IdRisque
        {
            get { return (SousRisqueInstance == null ? Guid.Empty : SousRisqueInstance.IdRisque); }
            set { SousRisqueInstance.IdRisque = value; }
        }
        /// <summary>
        /// Rebuilt on each read with at most one wrapper. No NewDataBindingObject delegate is
        /// passed, unlike Versions.
        /// </summary>
        public UbiDataBindingLinkProperty<SousRisqueVersionBindingObject> VersionEnCours
        {
            get
            {
                UbiDataBindingLinkProperty<SousRisqueVersionBindingObject> result = new UbiDataBindingLinkProperty<SousRisqueVersionBindingObject>();
                ISousRisqueVersion targetObject = (SousRisqueInstance == null ? null : SousRisqueInstance.VersionEnCours);
                if (targetObject != null)
                {
                    SousRisqueVersionBindingObject dataBindingObject = new SousRisqueVersionBindingObject();
                    dataBindingObject.SetBusinessObject(targetObject);
                    result.Add(dataBindingObject);
                }
                return result;
            }
        }    
        public UbiDataBindingLinkProperty<RisqueBindingObject> Risque
        {
            get
            {
                UbiDataBindingLinkProperty<RisqueBindingObject> result = new UbiDataBindingLinkProperty<RisqueBindingObject>();
                // The parent risk comes from the business object's navigation property, not from a
                // lookup by IdRisque.
                IRisque targetObject = (SousRisqueInstance == null ? null : SousRisqueInstance.Risque);
                if (targetObject != null)
                {
                    RisqueBindingObject dataBindingObject = new RisqueBindingObject();
                    dataBindingObject.SetBusinessObject(targetObject);
                    result.Add(dataBindingObject);
                }
                return result;
            }
        }    
        public SousRisqueVersionBindingObject NewVersions()
        {
            SousRisqueVersionBindingObject result = new SousRisqueVersionBindingObject();
            // Attaching the new business object must come first, because the IdSousRisque setter
            // writes through SousRisqueVersionInstance, which is null until SetBusinessObject
            // runs.
            result.SetBusinessObject(result.CreateObject());
            result.IdSousRisque = InstanceId;
            return result;
        }
        public UbiDataBindingLinkProperty<SousRisqueVersionBindingObject> Versions
        {
            get
            {
                // Each read makes a new collection with one fresh wrapper per version, in the
                // business list's order. A null list or missing instance yields an empty
                // collection.
                UbiDataBindingLinkProperty<SousRisqueVersionBindingObject> result = new UbiDataBindingLinkProperty<SousRisqueVersionBindingObject>(new UbiDataBindingLinkProperty<SousRisqueVersionBindingObject>.NewDataBindingObject(NewVersions));
                UbiList<ISousRisqueVersion> targetListObject=(SousRisqueInstance == null ? null : SousRisqueInstance.Versions);
                if (targetListObject != null)
                {
                    foreach (ISousRisqueVersion item in targetListObject)
                    {
                        SousRisqueVersionBindingObject dataBindingObject = new SousRisqueVersionBindingObject();
                        dataBindingObject.SetBusinessObject(item);
                        result.Add(dataBindingObject);
                    }
                }
                return result;
            }
        }    
        public RubriqueBindingObject NewRubriques()
        {
            RubriqueBindingObject result = new RubriqueBindingObject();
            result.SetBusinessObject(result.CreateObject());
            // Same attach-then-stamp order as NewVersions, linking the new rubrique to this
            // sub-risk through its InstanceId.
            result.IdSousRisque = this.InstanceId;
            return result;
        }
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains(KeyInstanceId))
                return null;

            Guid instanceId = (Guid)keys[KeyInstanceId];
            return PaieMainManager.PlanPaieManager.GetSousRisque(instanceId);
        }
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // An absent key gives false without casting; otherwise the result is true only for a
            // Guid equal to this object's InstanceId.
            return values.Contains(KeyInstanceId) && ((Guid)values[KeyInstanceId] == InstanceId);
        }
        /// <summary>
        /// Returns the new business object without attaching it;
        /// SousRisqueVersionBindingObject.NewSousRisque attaches it right after.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.PlanPaieManager.CreateSousRisque();
        }
    }
}
