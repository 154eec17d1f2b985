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
    /// Classe de gestion des «BindingObject» correspondants aux affectations d'un profil affecté à une rubrique
    /// pour une période de validité. 
    /// </summary>
    public class AssociationProfilRubVersionBindingManager : PaieDataBindingManager
    {
        /// <inheritdoc/>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // A new binding object for each business object, with no sharing.
            UbiDataBindingObject result = new AssociationProfilRubVersionBindingObject();
            result.SetBusinessObject(transactable);
            return result;
        }

        /// <inheritdoc/>
        public override Type DataBindingObjectType
        {
            get
            {
                // Must match NewBindingObject for the typed casts below to hold.
                return typeof(AssociationProfilRubVersionBindingObject);
            }
        }

        /// <inheritdoc/>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Returns null without "InstanceId", the same as the binding object.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            // Throws if the key holds something other than a Guid.
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetAssociationProfilRubVersionByPK(instanceId);
        }

        /// <summary>
        /// Méthode de sélection de plusieurs «BindingObject» avec l'attribut «DataObjectMethod» attendu par la couche de 
        /// présentation. 
        /// </summary>
        /// <returns>Une liste d'«AssociationProfilRubVersionBindingObject».</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<AssociationProfilRubVersionBindingObject> SelectObjects()
        {
            // Each item is cast, which holds because NewBindingObject builds only this type.
            return base.SelectObjects().ConvertAll<AssociationProfilRubVersionBindingObject>(item => (AssociationProfilRubVersionBindingObject)item);
        }

        /// <summary>
        /// Méthode de sélection d'un «BindingObject» avec l'attribut «DataObjectMethod» attendu par la couche de présentation. 
        /// </summary>
        /// <param name="keys">Clés primaires de l'objet à sélectionner sous forme de «IDictionary» .</param>
        /// <returns>Un «AssociationProfilRubVersionBindingObject».</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public AssociationProfilRubVersionBindingObject Select(IDictionary keys)
        {
            // A direct cast of the base result, which throws on any other type.
            return (AssociationProfilRubVersionBindingObject)base.Select(keys);
        }
    }
}
