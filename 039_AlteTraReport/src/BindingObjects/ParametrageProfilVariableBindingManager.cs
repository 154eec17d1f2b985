using System;
using System.Collections.Generic;
using System.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using System.ComponentModel;
using Valdera.Kernel.Collections;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Manager d'affichage de ParametrageProfilVariableBindingObject
    /// </summary>
    public class ParametrageProfilVariableBindingManager : PaieDataBindingManager
    {
        /// <summary>
        /// Constructeur de base
        /// </summary>
        public ParametrageProfilVariableBindingManager()
        {
        }

        /// <summary>
        /// Permet de sélectionner tous les objets ParametrageProfilVariable fonctionnels de l'application.
        /// </summary>
        /// <returns>un UbiCollection contenant des objets ParametrageProfilVariable associés à des ParametrageProfilVariableBindingObject</returns>
        public override UbiCollection AllObjects()
        {
            // Returns the full set with no filter, so the report gets every profile variable
            // setting the plan manager holds.
            return PaieMainManager.PlanPaieManager.GetAllParametrageProfilVariables();
        }
        
        /// <summary>
        /// Retourne un ParametrageProfilVariableBindingObject contenant une instance de ParametrageProfilVariable.
        /// </summary>
        /// <param name="transactable">une entité ParametrageProfilVariable de Sage.Model</param>
        /// <returns></returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The binding object starts empty; SetBusinessObject is what attaches the entity that
            // every property reads through.
            UbiDataBindingObject bindingObject = new ParametrageProfilVariableBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }
        
        /// <summary>
        /// Retourne le type du ParametrageProfilVariableBindingObject associé à ce manager.
        /// </summary>
        public override Type DataBindingObjectType
        {
            get
            {
                return typeof(ParametrageProfilVariableBindingObject);
            }
        }

        /// <summary>
        /// Permet de sélectionner un objet ParametrageProfilVariable à partir de sa clé primaire.
        /// </summary>
        /// <param name="keys">Liste de paires (clé:valeur)</param>
        /// <returns>Un objet ParametrageProfilVariable ou null</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A dictionary without the "InstanceId" key yields null rather than an exception, so
            // callers must handle a missing result.
            if (!keys.Contains("InstanceId"))
                return null;
            
            // The value under "InstanceId" must be a boxed Guid; any other type, including a
            // string form of a Guid or null, makes this cast throw.
            Guid instanceId  = (Guid)keys["InstanceId"];                

            return PaieMainManager.PlanPaieManager.GetParametrageProfilVariableByPK(instanceId);
        } 
        
        #region méthodes accessibles par le "ObjectDataSource" ; 
        /*  A noter :
        * les méthodes ci-après ne sont normalement pas censées être appelées en interne
        * (même si elles peuvent l'être) : il est préférable d'utiliser les méthodes publiques exposées
        * précédemment !
        */

        /// <summary>
        /// Fonction de redéfinition de la méthode SelectObjects<T> du parent pour permettre au ObjectDataSource de reconnaître cette méthode-ci.
        /// Permet de sélectionner tous les ParametrageProfilVariableBindingObject fonctionnels de l'application.
        /// </summary>
        /// <returns>
        /// Retourne une liste de ParametrageProfilVariableBindingObject.
        /// </returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<ParametrageProfilVariableBindingObject> SelectObjects()
        {
            // The base list holds UbiDataBindingObject items; each is cast to the concrete type so
            // the data source sees typed properties. An item of another type would throw
            // InvalidCastException here.
            return
                 base.SelectObjects().ConvertAll<ParametrageProfilVariableBindingObject>(
                                                delegate(UbiDataBindingObject item)
                                                { 
                                                    return (ParametrageProfilVariableBindingObject)item;
                                                } );
        }
        
        /// <summary>
        /// Fonction de redéfinition de la fonction Select du parent pour permettre au ObjectDataSource de reconnaître cette méthode-là.
        /// </summary>
        /// <param name="keys">
        /// Liste de paires (clé:valeur)
        /// </param>
        /// <returns>
        /// Retourne un ParametrageProfilVariableBindingObject. Retourne 'null' si l'objet n'existe pas.
        /// </returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public ParametrageProfilVariableBindingObject Select(IDictionary keys)
        {
            // A null from the base passes through the cast unchanged, so a missing object comes
            // back as null.
            return (ParametrageProfilVariableBindingObject) base.Select(keys);
        }
        
        /// <summary>
        /// Fonction de redéfinition de la méthode SelectObjectsSuchThat du parent pour
        /// permettre au ObjectDataSource de reconnaître cette méthode-ci.
        /// </summary>
        /// <param name="values">
        /// Liste de paires (clé:valeur)
        /// </param>
        /// <param name="sortExpression">
        /// Expression de tri utilisée par le contrôle appelant.
        /// </param>
        /// <returns>
        /// Retourne une liste de ParametrageProfilVariableBindingObject filtrée à partir des paires (clé:valeur).
        /// </returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<ParametrageProfilVariableBindingObject> SelectObjectsSuchThat(IDictionary values, string sortExpression)
        {           
            // Same typed conversion as SelectObjects, applied after the base has filtered and
            // sorted by the given pairs and sort expression.
            return
                  base.SelectObjectsSuchThat(values, sortExpression).ConvertAll<ParametrageProfilVariableBindingObject>(
                                                                                               delegate(UbiDataBindingObject item)
                                                                                               {
                                                                                                   return (ParametrageProfilVariableBindingObject)item;
                                                                                               } );
        }
        #endregion
    }
}
