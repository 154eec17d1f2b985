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
    /// répondant au type IParametrageDSIJDestinataireReglement
    /// Le ParametrageDSIJDestinataireReglementBindingManager permet de manipuler un objet métier de type IParametrageDSIJDestinataireReglement, les objets métiers de type IParametrageDSIJDestinataireReglement ne doivent pas être utilisés directement
    /// </summary>
    public class ParametrageDSIJDestinataireReglementBindingManager : ParametrageDeclarationEtablissementBindingManager
    {
        #region méthodes publiques
        /// <summary>
        /// Retourne la collection de tous les objet de type IParametrageDSIJDestinataireReglement
        ///  Attention ce Bchargé directement l'intégralité des données de ce type dans l'objet retour
        /// </summary>
        public override UbiCollection AllObjects()
        {
            // Lists the DSIJ payment recipient settings only (the records of this manager's factory).
            return base.AllObjects();
        }
        
        /// <summary>
        /// Récupère le ParametrageDSIJDestinataireReglementBindingObject dont l'objet métier associé est le singleton
        /// ODssource d'un datasource pour controles asp.net
        /// <misc:dsEntityAttribute staticSelectMethod="SelectSingleton" staticInsertMethod="" staticUpdateMethod="" staticDeleteMethod="" />
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public ParametrageDSIJDestinataireReglementBindingObject SelectSingleton()
        {
            // The object is read from DeclarationDSIJManager and is never created here.
            IParametrageDSIJDestinataireReglement singleton =  PaieMainManager.DeclarationDSIJManager.ParametrageDSIJDestinataireReglement;
            // Returns null when no singleton exists yet, rather than creating one.
            if (singleton == null) return null;
            else
            {
                // A new wrapper is made on each call around the same singleton business object.
                ParametrageDSIJDestinataireReglementBindingObject singletonBindingObject = new ParametrageDSIJDestinataireReglementBindingObject();
                singletonBindingObject.SetBusinessObject(singleton);
                return singletonBindingObject;
            }
        }
        /// <summary>
        /// Crée le ParametrageDSIJDestinataireReglementBindingObject correspondant du type approprié
        /// </summary>
        /// <param name="transactable">l'objet métier contenu dans le ParametrageDSIJDestinataireReglementBindingObject</param>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // A new wrapper is made for each business object; the caller owns the result.
            UbiDataBindingObject bindingObject = new ParametrageDSIJDestinataireReglementBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;

        }

        /// <summary>
        /// Retourne le type de l'objet de BindingObject attendu par cette méthode
        /// </summary>
        public override System.Type DataBindingObjectType
        {
            get { return typeof(ParametrageDSIJDestinataireReglementBindingObject);}
        }

        /// <summary>
        /// Retourne la liste des ParametrageDSIJDestinataireReglementBindingObject vérifiant le critère suchThat
        /// </summary>
        /// <param name="suchThat">une chaîne définissant le critère de sélection des objets à retourner</param>
        /// <param name="sortExpression">tri souhaité dans le résultat</param>
        /// <returns>la liste des objets métier vérifiant le critère de sélection demandé triés du premier au dernier selon l'expression de tri</returns>
        public override UbiCollection ObjectsSuchThat(string suchThat, string sortExpression)
        {
            // Filters the DSIJ payment recipient settings only.
            return base.ObjectsSuchThat(suchThat, sortExpression);
        }
 
        /// <summary>
        /// Chargement d'un ParametrageDSIJDestinataireReglementBindingObject
        /// </summary>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // The keys are ignored; the result is always the DeclarationDSIJManager singleton, or
            // null if it does not exist.
            return PaieMainManager.DeclarationDSIJManager.ParametrageDSIJDestinataireReglement;
        }

        /// <summary>
        /// Retourne la collection de tous les objets de type IParametrageDSIJDestinataireReglement
        ///  ODssource d'un datasource pour controles asp.net
        /// <misc:dsEntityAttribute staticSelectMethod="SelectObjects" staticInsertMethod="" staticUpdateMethod="" staticDeleteMethod="" />
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<ParametrageDSIJDestinataireReglementBindingObject> SelectObjects()
        {
            // The base returns items typed as the parent binding object; any item that is not this
            // type makes the cast throw InvalidCastException.
            return base.SelectObjects().ConvertAll<ParametrageDSIJDestinataireReglementBindingObject>(delegate(ParametrageDeclarationEtablissementBindingObject item) { return (ParametrageDSIJDestinataireReglementBindingObject)item; });
        }

        /// <summary>
        /// Chargement d'un ParametrageDSIJDestinataireReglementBindingObject
        /// ODssource d'un datasource pour controles asp.net
        /// <misc:dsEntityAttribute staticSelectMethod="Select" staticInsertMethod="" staticUpdateMethod="" staticDeleteMethod="" />
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public ParametrageDSIJDestinataireReglementBindingObject Select(IDictionary keys)
        {
            // The base result is cast directly; null stays null.
            return (ParametrageDSIJDestinataireReglementBindingObject)base.Select(keys);
        }

        /// <summary>
        /// Odssource d'un datasource pour controles asp.net
        /// retourne le bindingobjet sélectionné par le critère selectCriteria
        /// <misc:dsEntityAttribute staticSelectMethod="SelectObjectsSuchThat" staticInsertMethod="" staticUpdateMethod="" staticDeleteMethod="" />
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<ParametrageDSIJDestinataireReglementBindingObject> SelectObjectsSuchThat(System.Collections.IDictionary values, string sortExpression)
        {
            // The items come from this manager's own query, so each one is of this type.
            return base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<ParametrageDSIJDestinataireReglementBindingObject>(delegate(UbiDataBindingObject item) { return (ParametrageDSIJDestinataireReglementBindingObject)item; });
        }
        #endregion
  
    }
}
