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
    /// Décrit un manager de la classe StatutConventionnelProfilBindingManager.
    /// Cette classe fournit les méthodes qui permettent de créer ou de sélectionner une liste d'objet pour un conteneur de la classe StatutConventionnelProfilBindingObject.
    /// </summary>
    public class StatutConventionnelProfilBindingManager : ProfilBindingManager
    {
        #region Constructeur

        /// <summary>
        /// La méthode est transformée en code en dur pour optimiser les appels de type System.Reflection.
        /// </summary>
        public StatutConventionnelProfilBindingManager() 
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
            // The caller must pass an IStatutConventionnelProfil, or
            // StatutConventionnelProfilInstance will be null.
            UbiDataBindingObject result = new StatutConventionnelProfilBindingObject();
            result.SetBusinessObject(transactable);
            return result;
        }

        /// <summary>
        /// Type du DataBindingObject Géré par ce manager (spécialisé dans ce cas là)
        /// </summary>
        /// <value>Type : typeof(StatutConventionnelProfilBindingObject)</value>
        public override Type DataBindingObjectType
        {
            get
            {
                return typeof(StatutConventionnelProfilBindingObject);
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
            // Duplicates StatutConventionnelProfilBindingObject.SelectObject and must keep the
            // same key name.
            if (!keys.Contains("InstanceId"))
                return null;

            // Throws InvalidCastException if the key holds anything but a Guid.
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.InfosGlobalesManager.GetStatutConventionnelProfilByPK(instanceId);
        }


        /// <summary>
        /// Retourne une liste de binding objects contenant des objets métier
        /// </summary>
        /// <returns>Liste de binding objects contenant des objets métier</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<StatutConventionnelProfilBindingObject> SelectObjects()
        {
            // The base list here is typed as ProfilBindingObject, which is why the delegate
            // parameter is ProfilBindingObject.
            return base.SelectObjects()
                .ConvertAll(
                    delegate(ProfilBindingObject item)
                    {
                        return (StatutConventionnelProfilBindingObject)item;
                    }
                );
        }

        /// <summary>
        /// Retourne un binding object datasourceable à partir d'une liste d'instances fournie en paramètre
        /// </summary>
        /// <param name="keys">Liste d'instances</param>
        /// <returns>Binding Object datasourceable</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public StatutConventionnelProfilBindingObject Select(System.Collections.IDictionary keys)
        {
            // A null base result stays null through this cast.
            return (StatutConventionnelProfilBindingObject)base.Select(keys);
        }

        #endregion
    }
}
