/*
 * Connects particular contracts from the global-information model to data binding.
 * ContratParticulierBindingObject wraps one IContratParticulier and forwards Code, Libelle and
 * ZoneAidee to it. ContratParticulierBindingManager creates those wrappers, finds contracts by an
 * "InstanceId" Guid key and lists the contracts flagged ZoneAidee for an establishment. Both
 * classes look up and create contracts through the InfosGlobalesManager of a PaieMainManager. The
 * attributes on the object name its manager type and its binding factory name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    [Serializable]
    [UbiDataBindingManagerType(typeof(ContratParticulierBindingManager))]
    [UbiDataBindingFactoryName("IContratParticulier")]
    public sealed class ContratParticulierBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// Null when nothing is attached or when the transactable is not an IContratParticulier.
        /// </summary>
        public IContratParticulier ContratParticulierInstance
        {
            get { return Transactable as IContratParticulier; }
        }

        public string Code
        {
            // Getters fall back to "" or false when no contract is attached; setters have no such
            // check and assume one is attached.
            get { return ContratParticulierInstance?.Code ?? ""; }
            set { ContratParticulierInstance.Code = value; }
        }

        public string Libelle
        {
            get { return ContratParticulierInstance?.Libelle ?? ""; }
            set { ContratParticulierInstance.Libelle = value; }
        }

        public bool ZoneAidee
        {
            get { return ContratParticulierInstance?.ZoneAidee ?? false; }
            set { ContratParticulierInstance.ZoneAidee = value; }
        }

        #region Cycle de vie de l'objet

        /// <summary>
        /// Keys without "InstanceId" give null; when the key is present, its value must be a boxed
        /// Guid for the cast to succeed.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;
            Guid instanceId = (Guid)keys["InstanceId"];
            return this.PaieMainManager.InfosGlobalesManager.GetContratParticulierByPK(instanceId);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The && stops evaluation when the key is absent, so the cast only runs on a present
            // value; the result is true only if that value equals this object's InstanceId.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            return this.PaieMainManager.InfosGlobalesManager.CreateContratParticulier();
        }

        #endregion
    }

    public class ContratParticulierBindingManager : PaieDataBindingManager
    {
        /// <summary>
        /// Starts with an empty collection and fills it only when item wraps an establishment, so
        /// any other item, or one with no transactable, gives an empty result. For three contracts
        /// of which one has ZoneAidee set, the result holds that one contract.
        /// </summary>
        public UbiList<IContratParticulier> SelectContratsParticuliersPourZoneAideeEtablissement(UbiDataBindingObject item)
        {
            UbiList<IContratParticulier> result = AlteTra.Model.Main.PaieUbiList.InfosGlobales.NewContratParticulierCollection();

            if (item is EtablissementBindingObject)
            {
                IEtablissement etablissement = (IEtablissement)item.Transactable;
                if (etablissement != null)
                {
                    // Contracts come from the establishment's own main manager, not from this
                    // manager's PaieMainManager.
                    var paieMgr = etablissement.MainManager;

                    foreach (var cp in paieMgr.InfosGlobalesManager.GetAllContratParticuliers())
                    {
                        if (cp.ZoneAidee)
                            result.Add(cp);
                    }
                }
            }
            return result;
        }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject result = new ContratParticulierBindingObject();
            result.SetBusinessObject(transactable);
            return result;
        }

        public override Type DataBindingObjectType
        {
            get
            {
                return typeof(ContratParticulierBindingObject);
            }
        }

        /// <summary>
        /// Same "InstanceId" lookup as the binding object's SelectObject, done from the manager
        /// side.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.InfosGlobalesManager.GetContratParticulierByPK(instanceId);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<ContratParticulierBindingObject> SelectObjects()
        {
            // Each element of the base list is cast, so an element of another type throws
            // InvalidCastException.
            return base.SelectObjects().ConvertAll<ContratParticulierBindingObject>(item => (ContratParticulierBindingObject)item);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public ContratParticulierBindingObject Select(IDictionary keys)
        {
            return (ContratParticulierBindingObject)base.Select(keys);
        }
    }
}
