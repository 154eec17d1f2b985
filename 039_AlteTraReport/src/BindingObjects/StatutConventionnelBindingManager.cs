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
    /// Décrit un manager de la classe StatutConventionnelBindingManager.
    /// Cette classe fournit les méthodes qui permettent de créer ou de sélectionner une liste d'objet pour un conteneur de la classe StatutConventionnelBindingObject.
    /// </summary>
    public class StatutConventionnelBindingManager : PaieDataBindingManager
    {
        /// <summary>
        /// Nom de la clé identifiant un statut conventionnel.
        /// </summary>
        public static string KeyIdStatutConventionnel = "IdStatut";

        #region Constructeur

        /// <summary>
        /// La méthode est transformée en code en dur pour optimiser les appels de type System.Reflection.
        /// </summary>
        public StatutConventionnelBindingManager() 
        {
        }
        #endregion

        #region Méthodes standardisées
        /// <summary>
        /// Méthode permettant de recupérer la collection de statuts conventionnels en fonction de la CC du salarié.
        /// </summary>
        public UbiList<IStatutConventionnel> SelectStatutsPourConvention(UbiDataBindingObject item)
        {
            // The result is always a new collection, empty rather than null when nothing matches.
            var result = AlteTra.Model.Main.PaieUbiList.InfosGlobales.NewStatutConventionnelCollection();
            // Only salary-position items contribute; any other binding type, or null, yields the
            // empty collection.
            if(item is SalariePosteBindingObject)
            {
                // The null-conditional steps below let a missing position, missing parameters or
                // missing main agreement fall through to the empty result.
                var posteSalaire = (AlteTra.Model.Salaries.ISalariePoste)item.Transactable;
                var parametres = posteSalaire?.SalariePosteParametres;
                var conventionCollective = parametres?.ConventionCollectivePrincipale;
                if (conventionCollective != null)
                {
                    // AddIfNewFromCollection skips statuses already present.
                    result.AddIfNewFromCollection(conventionCollective.StatutsConventionnels);
                }
            }
            return result;
        }

        /// <summary>
        /// Méthode permettant de recupérer la collection des statuts conventionnels des conventions utilisées.
        /// </summary>
        public UbiList<IStatutConventionnel> SelectStatutsConventionsUtilisees()
        {
            var result = AlteTra.Model.Main.PaieUbiList.InfosGlobales.NewStatutConventionnelCollection();

            // A status shared by several agreements in use appears once, since
            // AddIfNewFromCollection skips duplicates.
            foreach(IConventionCollective convention in PaieMainManager.InfosGlobalesManager.GetAllConventionsUtilisees())
            {
                result.AddIfNewFromCollection(convention.StatutsConventionnels);
            }

            return result;
        }

        /// <summary>
        /// Création d'une instance de DataBindingObject (spécialisé dans ce cas là) à partir d'un objet métier passé en paramètre
        /// </summary>
        /// <param name="transactable">objet métier stocké en tant qu'instance</param>
        /// <returns>le nouvel objet de binding créé</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Every item is wrapped as a StatutConventionnelBindingObject, which keeps the cast in
            // SelectObjects valid.
            UbiDataBindingObject result = new StatutConventionnelBindingObject();
            result.SetBusinessObject(transactable);
            return result;
        }

        /// <summary>
        /// Type du DataBindingObject Géré par ce manager (spécialisé dans ce cas là)
        /// </summary>
        /// <value>Type : typeof(StatutConventionnelBindingObject)</value>
        public override Type DataBindingObjectType
        {
            get
            {
                return typeof(StatutConventionnelBindingObject);
            }
        }

        /// <summary>
        /// Retourne l'objet métier correspondant à la recherche effectuée à partir d'un tableau de clés
        /// Si l'instance n'est pas trouvée renvoi null
        /// </summary>
        /// <param name="keys">Tableau de clés</param>
        /// <returns>Objet métier du binding</returns>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Same lookup as StatutConventionnelBindingObject.SelectObject; keep both in step when
            // the key name changes.
            if (!keys.Contains("InstanceId"))
                return null;

            // Throws InvalidCastException if the key holds anything but a Guid.
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.InfosGlobalesManager.GetStatutConventionnelByPK(instanceId);
        }


        /// <summary>
        /// Retourne une liste de binding objects contenant des objets métier
        /// </summary>
        /// <returns>Liste de binding objects contenant des objets métier</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<StatutConventionnelBindingObject> SelectObjects()
        {
            // The cast relies on the base building its items through NewBindingObject.
            return base.SelectObjects()
                .ConvertAll(
                    delegate(UbiDataBindingObject item)
                    {
                        return (StatutConventionnelBindingObject)item;
                    }
                );
        }

        /// <summary>
        /// Retourne un binding object datasourceable à partir d'une liste d'instances fournie en paramètre
        /// </summary>
        /// <param name="keys">Liste d'instances</param>
        /// <returns>Binding Object datasourceable</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public StatutConventionnelBindingObject Select(System.Collections.IDictionary keys)
        {
            // A null base result stays null through this cast.
            return (StatutConventionnelBindingObject)base.Select(keys);
        }

        #endregion
    }
}
