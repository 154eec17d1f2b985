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
    /// Classe de gestion des «BindingObject» correspondant aux affectations d'un Cumul à un groupe de variables. 
    /// </summary>
    public class AssociationGroupeCumulBindingManager : PaieDataBindingManager
    {
        /// <inheritdoc/>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Each business object gets its own new binding object; it is not shared or cached.
            UbiDataBindingObject result = new AssociationGroupeCumulBindingObject();
            result.SetBusinessObject(transactable);
            return result;
        }

        /// <inheritdoc/>
        public override Type DataBindingObjectType
        {
            get
            {
                // The type reported here must match the class built in NewBindingObject, because
                // SelectObjects and Select cast to it.
                return typeof(AssociationGroupeCumulBindingObject);
            }
        }

        /// <inheritdoc/>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Same lookup as the binding object's SelectObject: no "InstanceId" key gives null.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            // The direct cast throws if the key does not hold a Guid.
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetAssociationGroupeCumulByPK(instanceId);
        }

        /// <summary>
        /// Méthode de sélection de plusieurs «BindingObject» avec l'attribut «DataObjectMethod» attendu par la couche de 
        /// présentation. 
        /// </summary>
        /// <returns>Une liste d'«AssociationGroupeCumulBindingObject».</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<AssociationGroupeCumulBindingObject> SelectObjects()
        {
            // The cast holds because NewBindingObject only builds
            // AssociationGroupeCumulBindingObject instances.
            return base.SelectObjects().ConvertAll<AssociationGroupeCumulBindingObject>(item => (AssociationGroupeCumulBindingObject)item);
        }

        /// <summary>
        /// Méthode de sélection d'un «BindingObject» avec l'attribut «DataObjectMethod» attendu par la couche de présentation. 
        /// </summary>
        /// <param name="keys">Clés primaires de l'objet à sélectionner sous forme de «IDictionary» .</param>
        /// <returns>Un «AssociationGroupeCumulBindingObject».</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public AssociationGroupeCumulBindingObject Select(IDictionary keys)
        {
            // The base result is cast directly, so an object of any other type would throw here.
            return (AssociationGroupeCumulBindingObject)base.Select(keys);
        }
    }
}
