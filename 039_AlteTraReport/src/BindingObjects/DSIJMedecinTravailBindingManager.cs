using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using AlteTra.Model.DeclarationDSIJ;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Manager d'affichage de DSIJMedecinTravailBindingObject
    /// </summary>
    public class DSIJMedecinTravailBindingManager : PaieDataBindingManager
    {

        /// <summary>
        /// Constructeur de base
        /// </summary>
        public DSIJMedecinTravailBindingManager()
        {
        }

        /// <summary>
        /// Permet de sélectionner tous les objets DSIJMedecinTravail fonctionnels de l'application.
        /// </summary>
        /// <returns>un UbiCollection contenant des objets DSIJMedecinTravail associés à des DSIJMedecinTravailBindingObject</returns>
        public override UbiCollection AllObjects()
        {
            // Unfiltered: every occupational doctor record known to the DSIJ manager.
            return PaieMainManager.DeclarationDSIJManager.GetAllDSIJMedecinTravails();
        }

        /// <summary>
        /// Retourne un DSIJMedecinTravailBindingObject contenant une instance de DSIJMedecinTravail.
        /// </summary>
        /// <param name="transactable">une entité DSIJMedecinTravail de Sage.Model</param>
        /// <returns></returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // SetBusinessObject binds the entity; without it all properties return their empty
            // defaults.
            UbiDataBindingObject bindingObject = new DSIJMedecinTravailBindingObject();
            bindingObject.SetBusinessObject(transactable);

            return bindingObject;
        }

        /// <summary>
        /// Retourne le type du DSIJMedecinTravailBindingObject associé à ce manager.
        /// </summary>
        public override Type DataBindingObjectType
        {
            get
            {
                return typeof(DSIJMedecinTravailBindingObject);
            }
        }

        /// <summary>
        /// Fonction pour retourner des objets <T> en fonction d'un WebExpression.
        /// </summary>
        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            // The second argument is passed as an empty string, so only the filter and the sort
            // expression shape the query.
            return PaieMainManager.DeclarationDSIJManager.GetDSIJMedecinTravails(suchThat, string.Empty, sortExpression);
        }

        /// <summary>
        /// Sélection d'un objet DSIJMedecinTravail à partir d'un IDictionary contenant en clé la clé primaire de l'objet.
        /// </summary>
        /// <param name="keys">Liste de paires (clé:valeur)</param>
        /// <returns>un objet DSIJMedecinTravail ou null</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Null when "InstanceId" is absent; a present value must be a Guid or the cast throws.
            if (!keys.Contains("InstanceId"))
                return null;

            Guid id = (Guid)keys["InstanceId"];

            return PaieMainManager.DeclarationDSIJManager.GetDSIJMedecinTravail(id);
        }

        #region méthodes accessibles par le "ObjectDataSource";

        /// <summary>
        /// Méthode contrôleur du bindingObject
        /// </summary>
        /// <returns>Retourne une liste de DSIJMedecinTravailBindingObject.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<DSIJMedecinTravailBindingObject> SelectObjects()
        {
            // Casts each base item to the concrete type for the ObjectDataSource; a foreign item
            // type throws InvalidCastException.
            return
                 base.SelectObjects().ConvertAll<DSIJMedecinTravailBindingObject>(
                                                                                  delegate(UbiDataBindingObject item) { return (DSIJMedecinTravailBindingObject)item; });
        }

        /// <summary>
        /// Méthode contrôleur du bindingObject
        /// </summary>
        /// <returns>Retourne DSIJMedecinTravailBindingObject</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public DSIJMedecinTravailBindingObject Select(IDictionary keys)
        {
            // Null from the base stays null after the cast.
            return (DSIJMedecinTravailBindingObject)base.Select(keys);
        }

        /// <summary>
        /// Méthode contrôleur du bindingObject
        /// </summary>
        /// <returns>Retourne une liste de DSIJMedecinTravailBindingObject.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<DSIJMedecinTravailBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
        {
            // Filtering and sorting happen in the base; this only narrows item types.
            return
                  base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<DSIJMedecinTravailBindingObject>(
                                                                                                                 delegate(UbiDataBindingObject item) { return (DSIJMedecinTravailBindingObject)item; });
        }
        #endregion
    }
}
