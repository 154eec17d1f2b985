using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.EtatsDePaie;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Manager d'affichage de EtatPrepaDADSUBindingObject
    /// </summary>
    public class EtatPrepaDADSUBindingManager : PaieDataBindingManager
    {

        /// <summary>
        /// Constructeur de base
        /// </summary>
        public EtatPrepaDADSUBindingManager()
        {
        }

        /// <summary>
        /// Permet de sélectionner tous les objets EtatPrepaDADSU fonctionnels de l'application.
        /// </summary>
        /// <returns>un UbiCollection contenant des objets EtatPrepaDADSU associés à des EtatPrepaDADSUBindingObject</returns>
        public override UbiCollection AllObjects()
        {
            // Every preparation statement held by the payroll states manager, unfiltered.
            return PaieMainManager.EtatsDePaieManager.GetAllEtatPrepaDADSUs();
        }

        /// <summary>
        /// Retourne un EtatPrepaDADSUBindingObject contenant une instance de EtatPrepaDADSU.
        /// </summary>
        /// <param name="transactable">une entité EtatPrepaDADSU de Sage.Model</param>
        /// <returns></returns>
        public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
        {
            // Attaching the entity is required; unbound objects return null for every property.
            UbiDataBindingObject bindingObject = new EtatPrepaDADSUBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        /// <summary>
        /// Retourne le type du EtatPrepaDADSUBindingObject associé à ce manager.
        /// </summary>
        public override Type DataBindingObjectType
        {
            get
            {
                return typeof(EtatPrepaDADSUBindingObject);
            }
        }

        /// <summary>
        /// Fonction pour retourner des objets <T> en fonction d'un WebExpression.
        /// </summary>
        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            // The second argument is always an empty string; only the filter and sort reach the
            // query.
            return PaieMainManager.EtatsDePaieManager.GetEtatPrepaDADSUs(suchThat, string.Empty, sortExpression);
        }

        /// <summary>
        /// Sélection d'un objet EtatPrepaDADSU à partir d'un IDictionary contenant en clé la clé primaire de l'objet.
        /// </summary>
        /// <param name="keys">Liste de paires (clé:valeur)</param>
        /// <returns>un objet EtatPrepaDADSU ou null</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Null if "InstanceId" is missing; the value must be a Guid.
            if (!keys.Contains("InstanceId"))
                return null;

            Guid id = (Guid)keys["InstanceId"];

            return PaieMainManager.EtatsDePaieManager.GetEtatPrepaDADSU(id);
        }

        #region méthodes accessibles par le "ObjectDataSource";

        /// <summary>
        /// Méthode contrôleur du bindingObject
        /// </summary>
        /// <returns>Retourne une liste de EtatPrepaDADSUBindingObject.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<EtatPrepaDADSUBindingObject> SelectObjects()
        {
            // Converts base items to the concrete type for the ObjectDataSource; a foreign type
            // throws.
            return
                 base.SelectObjects().ConvertAll<EtatPrepaDADSUBindingObject>(
                                                                                  delegate(UbiDataBindingObject item) { return (EtatPrepaDADSUBindingObject)item; });
        }

        /// <summary>
        /// Méthode contrôleur du bindingObject
        /// </summary>
        /// <returns>Retourne EtatPrepaDADSUBindingObject</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public EtatPrepaDADSUBindingObject Select(IDictionary keys)
        {
            // A null result passes through the cast unchanged.
            return (EtatPrepaDADSUBindingObject)base.Select(keys);
        }

        /// <summary>
        /// Méthode contrôleur du bindingObject
        /// </summary>
        /// <returns>Retourne une liste de EtatPrepaDADSUBindingObject.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<EtatPrepaDADSUBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
        {
            // Filter and sort run in the base; only the item type changes here.
            return
                  base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<EtatPrepaDADSUBindingObject>(
                                                                                                                 delegate(UbiDataBindingObject item) { return (EtatPrepaDADSUBindingObject)item; });
        }
        #endregion
    }
}
