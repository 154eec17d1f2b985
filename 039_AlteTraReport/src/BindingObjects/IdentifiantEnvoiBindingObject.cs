/*
 * Exposes the fields of an IIdentifiantEnvoi business object as bindable properties, and its DSN
 * ancestor as a one-item link. Getters fall back to an empty string, Guid.Empty or null when no
 * business object is attached, while setters write straight through to it. Lookup and creation go
 * through the DeclarationDSN manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Service;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Main;
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Report.BindingObjects
{
    [Serializable]
    [UbiDataBindingManagerType(typeof(IdentifiantEnvoiBindingManager))] [UbiDataBindingFactoryName("IIdentifiantEnvoi")]
    public sealed class IdentifiantEnvoiBindingObject : PaieDataBindingObject
    {
        public IdentifiantEnvoiBindingObject() { }

        public IIdentifiantEnvoi IdentifiantEnvoiInstance
        {
            get { return Transactable as IIdentifiantEnvoi; }
        }
        public String Identifiant
        {
            get { return IdentifiantEnvoiInstance == null ? "" : IdentifiantEnvoiInstance.Identifiant; }
            // Setters have no null guard, so a business object must be attached with
            // SetBusinessObject before assigning, or a NullReferenceException follows.
            set { IdentifiantEnvoiInstance.Identifiant = value; }
        }
        public Guid InstanceIdDSN
        {
            get { return IdentifiantEnvoiInstance == null ? Guid.Empty : IdentifiantEnvoiInstance.InstanceIdDSN; }
            set { IdentifiantEnvoiInstance.InstanceIdDSN = value; }
        }
        public DateTime? CreationStamp
        {
            // The stored timestamp is converted to and from a nullable DateTime through
            // UbiTimestamp, in both directions.
            get { return IdentifiantEnvoiInstance == null ? null : Valdera.Kernel.DateTime.UbiTimestamp.ToNullableDateTime(IdentifiantEnvoiInstance.CreationStamp); }
            set { IdentifiantEnvoiInstance.CreationStamp = Valdera.Kernel.DateTime.UbiTimestamp.FromNullableDateTime(value); }
        }
        /// <summary>
        /// Builds a new link collection on every read. It is empty when there is no instance or no
        /// ancestor, and otherwise holds one wrapper made by the ancestor type's
        /// NewConcreteBindingObject. No NewDataBindingObject delegate is passed, unlike the version
        /// links.
        /// </summary>
        public UbiDataBindingLinkProperty<DSNAncetreBindingObject> DSNAncetre
        {
            get
            {
                UbiDataBindingLinkProperty<DSNAncetreBindingObject> result = new UbiDataBindingLinkProperty<DSNAncetreBindingObject>();
                IDSNAncetre dSNAncetreObject = (IdentifiantEnvoiInstance == null ? null : IdentifiantEnvoiInstance.DSNAncetre);
                if (dSNAncetreObject != null)
                {
                    DSNAncetreBindingObject dSNAncetreBindingObject = DSNAncetreBindingObject.NewConcreteBindingObject(dSNAncetreObject);
                    dSNAncetreBindingObject.SetBusinessObject(dSNAncetreObject);
                    result.Add(dSNAncetreBindingObject);
                }
                return result;
            }
        }
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains(KeyInstanceId))
                return null;

            Guid instanceId = (Guid)keys[KeyInstanceId];
            return PaieMainManager.DeclarationDSNManager.GetIdentifiantEnvoi(instanceId);
        }
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The order of the checks matters: the Guid cast runs only when the key exists, so a
            // missing key gives false without throwing.
            return values.Contains(KeyInstanceId) && ((Guid)values[KeyInstanceId] == InstanceId);
        }
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDSNManager.CreateIdentifiantEnvoi();
        }
    }
}
