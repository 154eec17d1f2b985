using System;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Core;
using System.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.PlanPaie;
using PaieReportResources = AlteTra.Report.Properties.Resources;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Gestionnaires des VariableVersion pour AlteTra.Report
    /// </summary>
    public class VariableVersionBindingManager : PaieDataBindingManager
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public VariableVersionBindingManager() : base()
        {
        }

        /// <summary>
        /// Crée un DataBindingObject vide 
        /// </summary>
        /// <param name="transactable">Transactable à binder</param>
        /// <returns>DataBindingObject correspondant au transactable</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Wraps a transactable that already exists, without loading it. The caller supplies an
            // IVariableVersion, and any other type makes VariableVersionInstance null.
            UbiDataBindingObject dataBindingObject = new VariableVersionBindingObject();
            dataBindingObject.SetBusinessObject(transactable);
            return dataBindingObject;
        }

        /// <summary>
        /// Type de l'objet de liaison.
        /// </summary>                
        public override Type DataBindingObjectType
        {
            // Tells the binding framework which wrapper type this manager produces. It must match
            // the manager-type attribute on VariableVersionBindingObject.
            get { return typeof(VariableVersionBindingObject); }
        }

        /// <summary>
        /// Sélectionne un VariableVersion.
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
            // Same lookup as VariableVersionBindingObject.SelectObject. A missing "InstanceId"
            // returns null, and a non-Guid value throws on the cast.
            return PaieMainManager.PlanPaieManager.GetVariableVersionByPK(id);
        }

        /// <summary>
        /// Sélectionne une collection d'instance de VariableVersionBindingObject 
        /// </summary>
        /// <returns></returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<VariableVersionBindingObject> SelectObjects()
        {
            // The base class returns untyped binding objects. The hard cast below expects every
            // item to have come from NewBindingObject, so any other item type throws
            // InvalidCastException.
            List<UbiDataBindingObject> liste = base.SelectObjects();
            // ConvertAll keeps the order and count, so an empty base list gives an empty typed
            // list.
            return liste.ConvertAll<VariableVersionBindingObject>(item => (VariableVersionBindingObject)item);
        }

        /// <summary>
        /// Sélectionne un enregistrement pour un objet de liaison retourné par le template équivalent
        /// </summary>   
        /// <param name="keys">Clefs primaires permettant de récupérer l'enregistrement en base de données</param>
        /// <returns>L'enregistrement correspond à l'objet de liaison</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public VariableVersionBindingObject Select(IDictionary keys)
        {
            // The hard cast assumes the base Select returned this manager's wrapper. A null result
            // passes through the cast as null.
            return (VariableVersionBindingObject)base.Select(keys);
        }
    }
}
