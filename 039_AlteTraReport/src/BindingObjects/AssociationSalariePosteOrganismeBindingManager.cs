using System;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Core;
using System.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.Salaries;
using PaieReportResources = AlteTra.Report.Properties.Resources;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Gestionnaires des AssociationSalariePosteOrganisme pour AlteTra.Report
    /// </summary>
    public class AssociationSalariePosteOrganismeBindingManager : PaieDataBindingManager
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public AssociationSalariePosteOrganismeBindingManager() : base()
        {
        }

        /// <summary>
        /// Crée un DataBindingObject vide 
        /// </summary>
        /// <param name="transactable">Transactable à binder</param>
        /// <returns>DataBindingObject correspondant au transactable</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Binds an existing transactable, which must implement
            // IAssociationSalariePosteOrganisme for the getters to see its data.
            UbiDataBindingObject dataBindingObject = new AssociationSalariePosteOrganismeBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }

        /// <summary>
        /// Type de l'objet de liaison.
        /// </summary>                
        public override Type DataBindingObjectType
        {
            // Must match the manager-type attribute on
            // AssociationSalariePosteOrganismeBindingObject.
            get { return typeof(AssociationSalariePosteOrganismeBindingObject); }
        }

        /// <summary>
        /// Sélectionne un AssociationSalariePosteOrganisme.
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
            // Same contract as the binding object's SelectObject.
            return PaieMainManager.SalariesManager.GetAssociationSalariePosteOrganisme(id);
        }

        /// <summary>
        /// Sélectionne une collection d'instance de AssociationSalariePosteOrganismeBindingObject 
        /// </summary>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<AssociationSalariePosteOrganismeBindingObject> SelectObjects()
        {
            // Every item must be an AssociationSalariePosteOrganismeBindingObject for the cast
            // below.
            List<UbiDataBindingObject> liste = base.SelectObjects();
            // Order and count are kept, and an empty input gives an empty list.
            return liste.ConvertAll<AssociationSalariePosteOrganismeBindingObject>(item => (AssociationSalariePosteOrganismeBindingObject)item);
        }

        /// <summary>
        /// Sélectionne un enregistrement pour un objet de liaison retourné par le template équivalent
        /// </summary>   
        /// <param name="keys">Clefs primaires permettant de récupérer l'enregistrement en base de données</param>
        /// <returns>L'enregistrement correspond à l'objet de liaison</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public AssociationSalariePosteOrganismeBindingObject Select(IDictionary keys)
        {
            // A null result passes through, and another wrapper type throws InvalidCastException.
            return (AssociationSalariePosteOrganismeBindingObject)base.Select(keys);
        }
    }
}
