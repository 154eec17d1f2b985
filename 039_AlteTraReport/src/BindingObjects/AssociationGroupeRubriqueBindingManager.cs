using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Classe de gestion des «BindingObject» correspondant aux affectations de Rubrique à un groupe de 
    /// saisie de variables. 
    /// </summary>
    public class AssociationGroupeRubriqueBindingManager : PaieDataBindingManager
    {
        /// <inheritdoc/>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Builds a new binding object for each business object, with no caching.
            UbiDataBindingObject result = new AssociationGroupeRubriqueBindingObject();
            result.SetBusinessObject(transactable);
            return result;
        }

        /// <inheritdoc/>
        public override Type DataBindingObjectType
        {
            get
            {
                // Must stay in step with NewBindingObject, because the typed selectors cast to
                // this type.
                return typeof(AssociationGroupeRubriqueBindingObject);
            }
        }

        /// <inheritdoc/>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Returns null when the "InstanceId" key is missing.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            // Throws if "InstanceId" holds something other than a Guid.
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetAssociationGroupeRubriqueByPK(instanceId);
        }

        /// <summary>
        /// Méthode de sélection de plusieurs «BindingObject» avec l'attribut «DataObjectMethod» attendu par la couche de 
        /// présentation. 
        /// </summary>
        /// <returns>Une liste d'«AssociationGroupeRubriqueBindingObject».</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<AssociationGroupeRubriqueBindingObject> SelectObjects()
        {
            // Safe only because every item comes from NewBindingObject above.
            return base.SelectObjects().ConvertAll<AssociationGroupeRubriqueBindingObject>(item => (AssociationGroupeRubriqueBindingObject)item);
        }

        /// <summary>
        /// Méthode de sélection d'un «BindingObject» avec l'attribut «DataObjectMethod» attendu par la couche de présentation. 
        /// </summary>
        /// <param name="keys">Clés primaires de l'objet à sélectionner sous forme de «IDictionary» .</param>
        /// <returns>Un «AssociationGroupeRubriqueBindingObject».</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public AssociationGroupeRubriqueBindingObject Select(IDictionary keys)
        {
            // A direct cast, so a base result of another type throws.
            return (AssociationGroupeRubriqueBindingObject)base.Select(keys);
        }
    }
}
