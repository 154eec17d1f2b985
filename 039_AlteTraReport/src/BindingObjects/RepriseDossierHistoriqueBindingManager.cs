using System;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Core;
using System.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.RepriseCiel;
using PaieReportResources = AlteTra.Report.Properties.Resources;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Gestionnaires des RepriseDossierHistorique pour AlteTra.Report
    /// </summary>
    public class RepriseDossierHistoriqueBindingManager : PaieDataBindingManager
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public RepriseDossierHistoriqueBindingManager() : base()
        {
        }

        /// <summary>
        /// Crée un DataBindingObject vide 
        /// </summary>
        /// <param name="transactable">Transactable à binder</param>
        /// <returns>DataBindingObject correspondant au transactable</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // This binds the given transactable without any lookup. It must implement
            // IRepriseDossierHistorique, or every getter falls back to defaults.
            UbiDataBindingObject dataBindingObject = new RepriseDossierHistoriqueBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }

        /// <summary>
        /// Type de l'objet de liaison.
        /// </summary>                
        public override Type DataBindingObjectType
        {
            // Must agree with the UbiDataBindingManagerType attribute on
            // RepriseDossierHistoriqueBindingObject so the framework can pair the two.
            get { return typeof(RepriseDossierHistoriqueBindingObject); }
        }

        /// <summary>
        /// Sélectionne un RepriseDossierHistorique.
        /// </summary>
        /// <param name="keys">Collection contenant les clefs pour retrouver l'instance désirée</param>
        /// <returns>L'instance désirée.</returns>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Si aucune clé primaire
            if (!keys.Contains("InstanceId"))
                return null;

            // On extrait l'Id
            Guid id = ((Guid)(keys["InstanceId"]));
            // Mirrors the binding object's own SelectObject. No "InstanceId" returns null, and a
            // non-Guid value throws.
            return PaieMainManager.RepriseCielManager.GetRepriseDossierHistoriqueByPK(id);
        }

        /// <summary>
        /// Sélectionne une collection d'instance de RepriseDossierHistoriqueBindingObject 
        /// </summary>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<RepriseDossierHistoriqueBindingObject> SelectObjects()
        {
            // Items come back as the base type, and each one must be a
            // RepriseDossierHistoriqueBindingObject for the cast below to succeed.
            List<UbiDataBindingObject> liste = base.SelectObjects();
            // Order and count are kept, and an empty source gives an empty list.
            return liste.ConvertAll<RepriseDossierHistoriqueBindingObject>(item => (RepriseDossierHistoriqueBindingObject)item);
        }

        /// <summary>
        /// Sélectionne un enregistrement pour un objet de liaison retourné par le template équivalent
        /// </summary>   
        /// <param name="keys">Clefs primaires permettant de récupérer l'enregistrement en base de données</param>
        /// <returns>L'enregistrement correspond à l'objet de liaison</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public RepriseDossierHistoriqueBindingObject Select(IDictionary keys)
        {
            // A null from the base Select stays null. A wrapper of any other type throws on this
            // cast.
            return (RepriseDossierHistoriqueBindingObject)base.Select(keys);
        }
    }
}
