using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using AlteTra.Model;
using Valdera.Kernel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// classe générée  -  ne pas effectuer de modifications
    /// répondant au type IParametrageProfilRubrique
    /// </summary>
    public class ParametrageProfilRubriqueBindingManager : PaieDataBindingManager
    {
        #region méthodes publiques
        /// <summary>
        /// Retourne la collection de tous les objet de type IParametrageProfilRubrique
        ///  Attention ce Bchargé directement l'intégralité des données de ce type dans l'objet retour
        /// </summary>
        public override UbiCollection AllObjects()
        {

            // Loads every ParametrageProfilRubrique in one call, with no filter or paging.
            return PaieMainManager.PlanPaieManager.GetAllParametrageProfilRubriques();
        }

        /// <summary>
        /// Crée le ParametrageProfilRubriqueBindingObject correspondant du type approprié
        /// </summary>
        /// <param name="transactable">l'objet métier contenu dans le ParametrageProfilRubriqueBindingObject</param>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The binding object is created first, then given the business object; the caller owns
            // what it gets back.
            UbiDataBindingObject bindingObject = new ParametrageProfilRubriqueBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;

        }

        /// <summary>
        /// Retourne le type de l'objet de BindingObject attendu par cette méthode
        /// </summary>
        public override System.Type DataBindingObjectType
        {
            get { return typeof(ParametrageProfilRubriqueBindingObject);}
        }
 
        /// <summary>
        /// Chargement d'un ParametrageProfilRubriqueBindingObject
        /// </summary>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // A missing InstanceId returns null instead of throwing; a value that is not a Guid
            // makes the cast throw.
            if (! keys.Contains("InstanceId")) return null;

            System.Guid myGuid = ((System.Guid)keys["InstanceId"]);
            return PaieMainManager.PlanPaieManager.GetParametrageProfilRubriqueByPK(myGuid);
        }

        /// <summary>
        /// Retourne la collection de tous les objets de type IParametrageProfilRubrique
        ///  ODssource d'un datasource pour controles asp.net
        /// <misc:dsEntityAttribute staticSelectMethod="SelectObjects" staticInsertMethod="" staticUpdateMethod="" staticDeleteMethod="" />
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<ParametrageProfilRubriqueBindingObject> SelectObjects()
        {
            // The cast is needed because the base returns general binding objects; an item of
            // another type throws InvalidCastException.
            return base.SelectObjects().ConvertAll<ParametrageProfilRubriqueBindingObject>(delegate(UbiDataBindingObject item) { return (ParametrageProfilRubriqueBindingObject)item; });
        }

        /// <summary>
        /// Chargement d'un ParametrageProfilRubriqueBindingObject
        /// ODssource d'un datasource pour controles asp.net
        /// <misc:dsEntityAttribute staticSelectMethod="Select" staticInsertMethod="" staticUpdateMethod="" staticDeleteMethod="" />
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public ParametrageProfilRubriqueBindingObject Select(IDictionary keys)
        {
            // The base result is cast directly; a null from the base stays null.
            return (ParametrageProfilRubriqueBindingObject)base.Select(keys);
        }

        /// <summary>
        /// Odssource d'un datasource pour controles asp.net
        /// retourne le bindingobjet sélectionné par le critère selectCriteria
        /// <misc:dsEntityAttribute staticSelectMethod="SelectObjectsSuchThat" staticInsertMethod="" staticUpdateMethod="" staticDeleteMethod="" />
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<ParametrageProfilRubriqueBindingObject> SelectObjectsSuchThat(System.Collections.IDictionary values, string sortExpression)
        {
            // Filtering and sorting happen in the base; this method only casts the items to the
            // concrete type.
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<ParametrageProfilRubriqueBindingObject>(delegate(UbiDataBindingObject item) { return (ParametrageProfilRubriqueBindingObject)item; });
        }
        #endregion
  
    }
}
