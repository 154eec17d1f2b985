/*
 * Exposes a DADS-U record that links a contract or organism to an activity period, for data
 * binding. It wraps the business object held in Transactable behind two Guid properties and two
 * single-item link properties. Getters handle a missing business object by returning Guid.Empty or
 * an empty link, while setters write straight to the business object. Records are fetched by the
 * "InstanceId" key and created through PaieMainManager.DeclarationDADSUManager, both from the
 * binding object and from the manager class that its UbiDataBindingManagerType attribute names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDADSU;
using System.ComponentModel;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Binding object UDO (Ubiquis Data Object) de la classe métier DADSUSalarieContratOrganismePeriode.
    /// </summary>
    
    [Serializable]
    [UbiDataBindingManagerType(typeof(DADSUSalarieContratOrganismePeriodeBindingManager))]
    [UbiDataBindingFactoryName("IDADSUSalarieContratOrganismePeriode")]
    public sealed class DADSUSalarieContratOrganismePeriodeBindingObject : PaieDataBindingObject
    {
        public DADSUSalarieContratOrganismePeriodeBindingObject()
            : base()
        {
        }

        /// <summary>
        /// The as-cast yields null both when nothing is attached and when the attached object is of
        /// another type, and every getter below tests for that.
        /// </summary>
        public IDADSUSalarieContratOrganismePeriode DADSUSalarieContratOrganismePeriodeInstance
        {
            get
            {
                return Transactable as IDADSUSalarieContratOrganismePeriode;
            }
        }

        /// <summary>
        /// Spécifie l'identifiant d'une période d'activité associée à la déclaration DADS-U.
        /// </summary>
        public Guid IdDADSUSalariePeriodeActivite
        {
            get
            {
                // With no business object attached this returns Guid.Empty instead of throwing, so
                // a bound report field shows an empty identifier.
                return DADSUSalarieContratOrganismePeriodeInstance?.IdDADSUSalariePeriodeActivite ?? Guid.Empty;
            }

            set
            {
                // Unlike the getter, this dereferences the instance directly, so a business object
                // must be attached through SetBusinessObject before any value is assigned.
                DADSUSalarieContratOrganismePeriodeInstance.IdDADSUSalariePeriodeActivite = value;
            }
        }

        /// <summary>
        /// Spécifie l'identifiant du contrat ou de l'organisme associé à la déclaration DADS-U.
        /// </summary>
        public Guid IdDADSUSalarieContratOrganisme
        {
            get
            {
                return DADSUSalarieContratOrganismePeriodeInstance?.IdDADSUSalarieContratOrganisme ?? Guid.Empty;
            }

            set
            {
                DADSUSalarieContratOrganismePeriodeInstance.IdDADSUSalarieContratOrganisme = value;
            }
        }

        /// <summary>
        /// This is the add factory for the contract link: it attaches a business object newly made
        /// by the wrapper's own CreateObject.
        /// </summary>
        private DADSUSalarieContratOrganismeBindingObject NewDADSUSalarieContratOrganisme()
        {
            DADSUSalarieContratOrganismeBindingObject dadsuSalarieContratOrganismeBindingObject =
                new DADSUSalarieContratOrganismeBindingObject();
            dadsuSalarieContratOrganismeBindingObject.SetBusinessObject(
                dadsuSalarieContratOrganismeBindingObject.CreateObject());
            return dadsuSalarieContratOrganismeBindingObject;
        }

        /// <summary>
        /// Référence vers le contrat associé à une déclaration DADS-U.
        /// </summary>
        public UbiDataBindingLinkProperty<DADSUSalarieContratOrganismeBindingObject> DADSUSalarieContratOrganisme
        {
            get
            {
                // A new link property and new wrappers are built on every read, so two reads
                // return distinct objects over the same underlying reference.
                UbiDataBindingLinkProperty<DADSUSalarieContratOrganismeBindingObject> myCall =
                    new UbiDataBindingLinkProperty<DADSUSalarieContratOrganismeBindingObject>(
                        NewDADSUSalarieContratOrganisme);
                // The link holds zero items when this instance or its contract reference is null,
                // and one item otherwise.
                IDADSUSalarieContratOrganisme value = DADSUSalarieContratOrganismePeriodeInstance?.DADSUSalarieContratOrganisme;
                // Ajoute l'instance à la collection si la valeur est non nulle.
                if (value != null)
                {
                    DADSUSalarieContratOrganismeBindingObject bo = new DADSUSalarieContratOrganismeBindingObject();
                    bo.SetBusinessObject(value);
                    myCall.Add(bo);
                }

                return myCall;
            }
        }

        /// <summary>
        /// Same pattern as NewDADSUSalarieContratOrganisme, used as the add factory of the
        /// activity-period link.
        /// </summary>
        private DADSUSalariePeriodeActiviteBindingObject NewDADSUSalariePeriodeActivite()
        {
            DADSUSalariePeriodeActiviteBindingObject dadsuSalariePeriodeActiviteBindingObject =
                new DADSUSalariePeriodeActiviteBindingObject();
            dadsuSalariePeriodeActiviteBindingObject.SetBusinessObject(
                dadsuSalariePeriodeActiviteBindingObject.CreateObject());
            return dadsuSalariePeriodeActiviteBindingObject;
        }

        /// <summary>
        /// Référence vers la période d'activité associée à la déclaration DADS-U.
        /// </summary>
        public UbiDataBindingLinkProperty<DADSUSalariePeriodeActiviteBindingObject> DADSUSalariePeriodeActivite
        {
            get
            {
                UbiDataBindingLinkProperty<DADSUSalariePeriodeActiviteBindingObject> myCall =
                    new UbiDataBindingLinkProperty<DADSUSalariePeriodeActiviteBindingObject>(
                        NewDADSUSalariePeriodeActivite);
                IDADSUSalariePeriodeActivite value = DADSUSalarieContratOrganismePeriodeInstance?.DADSUSalariePeriodeActivite;
                // Ajoute l'instance à la collection si la valeur est non nulle.
                if (value != null)
                {
                    DADSUSalariePeriodeActiviteBindingObject bo = new DADSUSalariePeriodeActiviteBindingObject();
                    bo.SetBusinessObject(value);
                    myCall.Add(bo);
                }

                return myCall;
            }
        }

        /// <summary>
        /// A dictionary without "InstanceId" gives null instead of an error; the value must be a
        /// boxed Guid, since the unboxing cast throws for any other type or for null.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            Guid instanceId = (Guid) keys["InstanceId"];
            return PaieMainManager.DeclarationDADSUManager.GetDADSUSalarieContratOrganismePeriodeByPK(instanceId);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The && short-circuit keeps the cast from running when the key is absent; a
            // dictionary holding this object's InstanceId returns true, and any other Guid returns
            // false.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            // New link-period records come from the declaration manager; the activity-period
            // binding object's child factory also reaches this method.
            return PaieMainManager.DeclarationDADSUManager.CreateDADSUSalarieContratOrganismePeriode();
        }
    }

    /// <summary>
    /// Classe manager du binding object DADSUSalarieContratOrganismePeriode.
    /// </summary>
    public class DADSUSalarieContratOrganismePeriodeBindingManager : PaieDataBindingManager
    {
        public DADSUSalarieContratOrganismePeriodeBindingManager()
        {
        }


        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject newBindingObject = new DADSUSalarieContratOrganismePeriodeBindingObject();
            newBindingObject.SetBusinessObject(transactable);
            return newBindingObject;
        }

        public override Type DataBindingObjectType
        {
            get
            {
                return typeof (DADSUSalarieContratOrganismePeriodeBindingObject);
            }
        }

        /// <summary>
        /// Same key rule as the binding object's SelectObject: no "InstanceId" entry gives null,
        /// and a non-Guid value throws.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            Guid instanceId = (Guid) keys["InstanceId"];
            return PaieMainManager.DeclarationDADSUManager.GetDADSUSalarieContratOrganismePeriodeByPK(instanceId);
        }

        /// <summary>
        /// Each item from the base list is cast, so an item of another binding type would raise
        /// InvalidCastException.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<DADSUSalarieContratOrganismePeriodeBindingObject> SelectObjects()
        {
            return
                base.SelectObjects().ConvertAll<DADSUSalarieContratOrganismePeriodeBindingObject>(
                    item => (DADSUSalarieContratOrganismePeriodeBindingObject) item);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public DADSUSalarieContratOrganismePeriodeBindingObject Select(IDictionary keys)
        {
            // A null result from base.Select passes through the cast as null.
            return (DADSUSalarieContratOrganismePeriodeBindingObject) base.Select(keys);
        }
    }
}
