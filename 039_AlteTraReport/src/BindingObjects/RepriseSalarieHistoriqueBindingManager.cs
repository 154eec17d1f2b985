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
    /// Gestionnaires des RepriseSalarieHistorique pour AlteTra.Report
    /// </summary>
    public class RepriseSalarieHistoriqueBindingManager : PaieDataBindingManager
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public RepriseSalarieHistoriqueBindingManager() : base()
        {
        }

        /// <summary>
        /// Crée un DataBindingObject vide 
        /// </summary>
        /// <param name="transactable">Transactable à binder</param>
        /// <returns>DataBindingObject correspondant au transactable</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Binds an existing transactable. A type other than IRepriseSalarieHistorique leaves
            // the getters on their defaults.
            UbiDataBindingObject dataBindingObject = new RepriseSalarieHistoriqueBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }

        /// <summary>
        /// Type de l'objet de liaison.
        /// </summary>                
        public override Type DataBindingObjectType
        {
            // Must match the manager-type attribute on RepriseSalarieHistoriqueBindingObject.
            get { return typeof(RepriseSalarieHistoriqueBindingObject); }
        }

        /// <summary>
        /// Sélectionne un RepriseSalarieHistorique.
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
            // Same contract as the binding object: a missing key returns null, and a non-Guid
            // value throws.
            return PaieMainManager.RepriseCielManager.GetRepriseSalarieHistoriqueByPK(id);
        }

        /// <summary>
        /// Sélectionne une collection d'instance de RepriseSalarieHistoriqueBindingObject 
        /// </summary>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<RepriseSalarieHistoriqueBindingObject> SelectObjects()
        {
            // The base list is untyped, and every item must be this manager's wrapper for the cast
            // below.
            List<UbiDataBindingObject> liste = base.SelectObjects();
            // Order and count are kept, and an empty input gives an empty list.
            return liste.ConvertAll<RepriseSalarieHistoriqueBindingObject>(item => (RepriseSalarieHistoriqueBindingObject)item);
        }

        /// <summary>
        /// Sélectionne un enregistrement pour un objet de liaison retourné par le template équivalent
        /// </summary>   
        /// <param name="keys">Clefs primaires permettant de récupérer l'enregistrement en base de données</param>
        /// <returns>L'enregistrement correspond à l'objet de liaison</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public RepriseSalarieHistoriqueBindingObject Select(IDictionary keys)
        {
            // A null result passes through, and a wrong wrapper type throws.
            return (RepriseSalarieHistoriqueBindingObject)base.Select(keys);
        }
    }
}
