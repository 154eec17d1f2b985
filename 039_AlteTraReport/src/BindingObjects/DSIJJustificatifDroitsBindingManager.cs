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
    /// Manager d'affichage de DSIJJustificatifDroitsBindingObject
    /// </summary>
    public class DSIJJustificatifDroitsBindingManager : PaieDataBindingManager
    {

        /// <summary>
        /// Constructeur de base
        /// </summary>
        public DSIJJustificatifDroitsBindingManager()
        {
        }

        /// <summary>
        /// Permet de sélectionner tous les objets DSIJJustificatifDroits fonctionnels de l'application.
        /// </summary>
        /// <returns>un UbiCollection contenant des objets DSIJJustificatifDroits associés à des DSIJJustificatifDroitsBindingObject</returns>
        public override UbiCollection AllObjects()
        {
            // Unfiltered list of all entitlement proofs from the DSIJ manager.
            return PaieMainManager.DeclarationDSIJManager.GetAllDSIJJustificatifDroits();
        }

        /// <summary>
        /// Retourne un DSIJJustificatifDroitsBindingObject contenant une instance de DSIJJustificatifDroits.
        /// </summary>
        /// <param name="transactable">une entité DSIJJustificatifDroits de Sage.Model</param>
        /// <returns></returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The entity must be attached before properties return real values.
            UbiDataBindingObject bindingObject = new DSIJJustificatifDroitsBindingObject();
            bindingObject.SetBusinessObject(transactable);

            return bindingObject;
        }

        /// <summary>
        /// Retourne le type du DSIJJustificatifDroitsBindingObject associé à ce manager.
        /// </summary>
        public override Type DataBindingObjectType
        {
            get
            {
                return typeof(DSIJJustificatifDroitsBindingObject);
            }
        }

        /// <summary>
        /// Fonction pour retourner des objets <T> en fonction d'un WebExpression.
        /// </summary>
        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            // The middle argument is always empty here; filter and sort come from the caller.
            return PaieMainManager.DeclarationDSIJManager.GetDSIJJustificatifDroits(suchThat, string.Empty, sortExpression);
        }

        /// <summary>
        /// Sélection d'un objet DSIJJustificatifDroits à partir d'un IDictionary contenant en clé la clé primaire de l'objet.
        /// </summary>
        /// <param name="keys">Liste de paires (clé:valeur)</param>
        /// <returns>un objet DSIJJustificatifDroits ou null</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Missing "InstanceId" gives null; the value must be a Guid or the cast throws.
            if (!keys.Contains("InstanceId"))
                return null;

            Guid id = (Guid)keys["InstanceId"];

            return PaieMainManager.DeclarationDSIJManager.GetDSIJJustificatifDroitsByPK(id);
        }

        #region méthodes accessibles par le "ObjectDataSource";

        /// <summary>
        /// Méthode contrôleur du bindingObject
        /// </summary>
        /// <returns>Retourne une liste de DSIJJustificatifDroitsBindingObject.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<DSIJJustificatifDroitsBindingObject> SelectObjects()
        {
            // Typed copy of the base list; an item of another binding type would throw.
            return
                 base.SelectObjects().ConvertAll<DSIJJustificatifDroitsBindingObject>(
                                                                                  delegate(UbiDataBindingObject item) { return (DSIJJustificatifDroitsBindingObject)item; });
        }

        /// <summary>
        /// Méthode contrôleur du bindingObject
        /// </summary>
        /// <returns>Retourne DSIJJustificatifDroitsBindingObject</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public DSIJJustificatifDroitsBindingObject Select(IDictionary keys)
        {
            // A missing object stays null through the cast.
            return (DSIJJustificatifDroitsBindingObject)base.Select(keys);
        }

        /// <summary>
        /// Méthode contrôleur du bindingObject
        /// </summary>
        /// <returns>Retourne une liste de DSIJJustificatifDroitsBindingObject.</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<DSIJJustificatifDroitsBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
        {
            // The base applies filter and sort; this converts the item type only.
            return
                  base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<DSIJJustificatifDroitsBindingObject>(
                                                                                                                 delegate(UbiDataBindingObject item) { return (DSIJJustificatifDroitsBindingObject)item; });
        }
        #endregion
    }
}
