using System;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.InfosGlobales;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Collections;

namespace AlteTra.Report.BindingObjects
{ 
    /// <summary>
    /// Décrit un manager de la classe SituationFamilialeBindingManager.
    /// Cette classe fournit les méthodes qui permettent de créer ou de sélectionner une liste d'objet pour un conteneur de la classe SituationFamilialeBindingObject.
    /// </summary>
    public class SituationFamilialeBindingManager : PaieDataBindingManager
    {
        #region Méthodes

        /// <summary>
        /// Création d'une instance de DataBindingObject (spécialisé dans ce cas là) à partir d'un objet métier passé en paramètre
        /// </summary>
        /// <param name="transactable">objet métier stocké en tant qu'instance</param>
        /// <returns>le nouvel objet de binding créé</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Every item from this manager is wrapped as a SituationFamilialeBindingObject, which
            // keeps the cast in SelectObjects valid.
            UbiDataBindingObject result = new SituationFamilialeBindingObject();
            result.SetBusinessObject(transactable);
            return result;
        }

        /// <summary>
        /// Type du DataBindingObject Géré par ce manager (spécialisé dans ce cas là)
        /// </summary>
        /// <value>Type : typeof(SituationFamilialeBindingObject)</value>
        public override Type DataBindingObjectType
        {
            get
            {
                return typeof(SituationFamilialeBindingObject);
            }
        }
        #endregion

        #region Méthodes standardisées

        /// <summary>
        /// Retourne l'objet métier correspondant à la recherche effectuée à partir d'un tableau de clés
        /// Si l'instance n'est pas trouvée renvoi null
        /// </summary>
        /// <param name="keys">Tableau de clés</param>
        /// <returns>Objet métier du binding</returns>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Same lookup as SituationFamilialeBindingObject.SelectObject; keep both in step when
            // the key name changes.
            if (!keys.Contains("InstanceId"))
                return null;

            // Throws InvalidCastException if the key holds anything but a Guid.
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.InfosGlobalesManager.GetSituationFamilialeByPK(instanceId);
        }


        /// <summary>
        /// Retourne une liste de binding objects contenant des objets métier
        /// </summary>
        /// <returns>Liste de binding objects contenant des objets métier</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<SituationFamilialeBindingObject> SelectObjects()
        {
            // The cast relies on the base building its items through NewBindingObject.
            return base.SelectObjects()
                .ConvertAll(
                    delegate(UbiDataBindingObject item)
                    {
                        return (SituationFamilialeBindingObject)item;
                    }
                );
        }

        /// <summary>
        /// Retourne un binding object datasourceable à partir d'une liste d'instances fournie en paramètre
        /// </summary>
        /// <param name="keys">Liste d'instances</param>
        /// <returns>Binding Object datasourceable</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public SituationFamilialeBindingObject Select(System.Collections.IDictionary keys)
        {
            // A null base result stays null through this cast.
            return (SituationFamilialeBindingObject)base.Select(keys);
        }

        #endregion
    }
}
