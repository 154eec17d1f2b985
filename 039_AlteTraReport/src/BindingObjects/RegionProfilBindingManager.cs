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
    /// Décrit un manager de la classe RegionProfilBindingManager.
    /// Cette classe fournit les méthodes qui permettent de créer ou de sélectionner une liste d'objet pour un conteneur de la classe RegionProfilBindingObject.
    /// </summary>
    public class RegionProfilBindingManager : ProfilBindingManager
    {
        #region Constructeur

        /// <summary>
        /// La méthode est transformée en code en dur pour optimiser les appels de type System.Reflection.
        /// </summary>
        public RegionProfilBindingManager() 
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
            // Wraps any transactable; the caller must pass an IRegionProfil, or
            // RegionProfilInstance will be null.
            UbiDataBindingObject result = new RegionProfilBindingObject();
            result.SetBusinessObject(transactable);
            return result;
        }

        /// <summary>
        /// Type du DataBindingObject Géré par ce manager (spécialisé dans ce cas là)
        /// </summary>
        /// <value>Type : typeof(RegionProfilBindingObject)</value>
        public override Type DataBindingObjectType
        {
            get
            {
                return typeof(RegionProfilBindingObject);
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
            // Duplicates RegionProfilBindingObject.SelectObject and must keep the same key name.
            if (!keys.Contains("InstanceId"))
                return null;

            // Throws InvalidCastException if the key holds anything but a Guid.
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.InfosGlobalesManager.GetRegionProfilByPK(instanceId);
        }


        /// <summary>
        /// Retourne une liste de binding objects contenant des objets métier
        /// </summary>
        /// <returns>Liste de binding objects contenant des objets métier</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<RegionProfilBindingObject> SelectObjects()
        {
            // The base list here is typed as ProfilBindingObject, which is why the delegate
            // parameter differs from the region manager's.
            return base.SelectObjects()
                .ConvertAll(
                    delegate(ProfilBindingObject item)
                    {
                        return (RegionProfilBindingObject)item;
                    }
                );
        }

        /// <summary>
        /// Retourne un binding object datasourceable à partir d'une liste d'instances fournie en paramètre
        /// </summary>
        /// <param name="keys">Liste d'instances</param>
        /// <returns>Binding Object datasourceable</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public RegionProfilBindingObject Select(System.Collections.IDictionary keys)
        {
            // A null base result stays null through this cast.
            return (RegionProfilBindingObject)base.Select(keys);
        }

        #endregion
    }
}
