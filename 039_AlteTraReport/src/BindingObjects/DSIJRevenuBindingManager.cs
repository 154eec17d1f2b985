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
using AlteTra.Model.DeclarationDSIJ;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// classe générée  -  ne pas effectuer de modifications
    /// répondant au type IDSIJRevenu
    /// </summary>
    public class DSIJRevenuBindingManager : PaieDataBindingManager
    {
        #region méthodes publiques
        /// <summary>
        /// Retourne la collection de tous les objet de type IDSIJRevenu
        ///  Attention ce Bchargé directement l'intégralité des données de ce type dans l'objet retour
        /// </summary>
        public override UbiCollection AllObjects()
        {

            // Loads every DSIJRevenu in one call, with no filter or paging.
            return PaieMainManager.DeclarationDSIJManager.GetAllDSIJRevenus();
        }

        /// <summary>
        /// Crée le DSIJRevenuBindingObject correspondant du type approprié
        /// </summary>
        /// <param name="transactable">l'objet métier contenu dans le DSIJRevenuBindingObject</param>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // A new wrapper is made for each business object; the caller owns the result.
            UbiDataBindingObject bindingObject = new DSIJRevenuBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;

        }

        /// <summary>
        /// Retourne le type de l'objet de BindingObject attendu par cette méthode
        /// </summary>
        public override System.Type DataBindingObjectType
        {
            get { return typeof(DSIJRevenuBindingObject);}
        }

        /// <summary>
        /// Retourne la liste des DSIJRevenuBindingObject vérifiant le critère suchThat
        /// </summary>
        /// <param name="suchThat">une chaîne définissant le critère de sélection des objets à retourner</param>
        /// <param name="sortExpression">tri souhaité dans le résultat</param>
        /// <returns>la liste des objets métier vérifiant le critère de sélection demandé triés du premier au dernier selon l'expression de tri</returns>
        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            // The second argument is passed as string.Empty; only the criterion and the sort are
            // forwarded.
            return PaieMainManager.DeclarationDSIJManager.GetDSIJRevenus(suchThat, string.Empty, sortExpression);
        }
 
        /// <summary>
        /// Chargement d'un DSIJRevenuBindingObject
        /// </summary>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // A missing InstanceId returns null instead of throwing; a value that is not a Guid
            // makes the cast throw.
            if (! keys.Contains("InstanceId")) return null;

            System.Guid myGuid = ((System.Guid)keys["InstanceId"]);
            return PaieMainManager.DeclarationDSIJManager.GetDSIJRevenuByPK(myGuid);
        }

        /// <summary>
        /// Retourne la collection de tous les objets de type IDSIJRevenu
        ///  ODssource d'un datasource pour controles asp.net
        /// <misc:dsEntityAttribute staticSelectMethod="SelectObjects" staticInsertMethod="" staticUpdateMethod="" staticDeleteMethod="" />
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<DSIJRevenuBindingObject> SelectObjects()
        {
            // The cast is needed because the base returns general binding objects.
            return base.SelectObjects().ConvertAll<DSIJRevenuBindingObject>(delegate(UbiDataBindingObject item) { return (DSIJRevenuBindingObject)item; });
        }

        /// <summary>
        /// Chargement d'un DSIJRevenuBindingObject
        /// ODssource d'un datasource pour controles asp.net
        /// <misc:dsEntityAttribute staticSelectMethod="Select" staticInsertMethod="" staticUpdateMethod="" staticDeleteMethod="" />
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public DSIJRevenuBindingObject Select(IDictionary keys)
        {
            // The base result is cast directly; null stays null.
            return (DSIJRevenuBindingObject)base.Select(keys);
        }

        /// <summary>
        /// Odssource d'un datasource pour controles asp.net
        /// retourne le bindingobjet sélectionné par le critère selectCriteria
        /// <misc:dsEntityAttribute staticSelectMethod="SelectObjectsSuchThat" staticInsertMethod="" staticUpdateMethod="" staticDeleteMethod="" />
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<DSIJRevenuBindingObject> SelectObjectsSuchThat(System.Collections.IDictionary values, string sortExpression)
        {
            // Filtering is done by the base; this method only casts the items.
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<DSIJRevenuBindingObject>(delegate(UbiDataBindingObject item) { return (DSIJRevenuBindingObject)item; });
        }
        #endregion
  
    }
}
