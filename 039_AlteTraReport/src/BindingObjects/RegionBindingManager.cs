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
    /// Décrit un manager de la classe RegionBindingManager.
    /// Cette classe fournit les méthodes qui permettent de créer ou de sélectionner une liste d'objet pour un conteneur de la classe RegionBindingObject.
    /// </summary>
    public class RegionBindingManager : PaieDataBindingManager
    {
        /// <summary>
        /// Nom de la clé identifiant une région.
        /// </summary>
        public static string KeyIdRegion = "IdRegion";

        #region Constructeur

        /// <summary>
        /// La méthode est transformée en code en dur pour optimiser les appels de type System.Reflection.
        /// </summary>
        public RegionBindingManager() 
        {
        }
        #endregion
        

        #region Méthodes

        /// <summary>
        /// Création d'une instance de DataBindingObject (spécialisé dans ce cas là) à partir d'un objet métier passé en paramètre
        /// </summary>
        /// <param name="transactable">objet métier stocké en tant qu'instance</param>
        /// <returns>le nouvel objet de binding créé</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Every region handed out by this manager is wrapped in a fresh binding object.
            UbiDataBindingObject result = new RegionBindingObject();
            result.SetBusinessObject(transactable);
            return result;
        }

        /// <summary>
        /// Type du DataBindingObject Géré par ce manager (spécialisé dans ce cas là)
        /// </summary>
        /// <value>Type : typeof(RegionBindingObject)</value>
        public override Type DataBindingObjectType
        {
            get
            {
                return typeof(RegionBindingObject);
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
            // Same lookup as RegionBindingObject.SelectObject; keep both in step when the key name
            // changes.
            if (!keys.Contains("InstanceId"))
                return null;

            // Throws InvalidCastException if the key holds anything but a Guid.
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.InfosGlobalesManager.GetRegionByPK(instanceId);
        }


        /// <summary>
        /// Retourne une liste de binding objects contenant des objets métier
        /// </summary>
        /// <returns>Liste de binding objects contenant des objets métier</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<RegionBindingObject> SelectObjects()
        {
            // The cast cannot fail as long as the base manager builds its items through
            // NewBindingObject, which always produces RegionBindingObject.
            return base.SelectObjects()
                .ConvertAll(
                    delegate(UbiDataBindingObject item)
                    {
                        return (RegionBindingObject)item;
                    }
                );
        }

        /// <summary>
        /// Retourne un binding object datasourceable à partir d'une liste d'instances fournie en paramètre
        /// </summary>
        /// <param name="keys">Liste d'instances</param>
        /// <returns>Binding Object datasourceable</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public RegionBindingObject Select(System.Collections.IDictionary keys)
        {
            // The base result is cast to RegionBindingObject; a null result passes through the
            // cast as null.
            return (RegionBindingObject)base.Select(keys);
        }

        #endregion
    }
}
