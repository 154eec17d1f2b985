/*
 * Lets data-bound controls use the association rows that link a SalariePoste to a
 * SectionAnalytique. It wraps each business object in an
 * AssociationSalariePosteSectionAnalytiqueBindingObject and loads single rows by "InstanceId"
 * through PaieMainManager.ComptabiliteManager. The typed SelectObjects and Select methods narrow
 * the base class's generic results to that concrete type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI.WebControls;

using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Comptabilite;
using Sage.Common.Tools;

namespace AlteTra.Report.BindingObjects
{
    public class AssociationSalariePosteSectionAnalytiqueBindingManager : PaieDataBindingManager
    {
        /// <summary>
        /// Every property of the returned binding object reads and writes through the transactable
        /// attached here by SetBusinessObject.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject BindingObject = new AssociationSalariePosteSectionAnalytiqueBindingObject();
            BindingObject.SetBusinessObject(transactable);
            return BindingObject;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(AssociationSalariePosteSectionAnalytiqueBindingObject); }
        }

        /// <summary>
        /// Returns null when keys has no "InstanceId" entry. When the entry exists it must be a
        /// boxed Guid, or the unboxing cast throws InvalidCastException. For example, { InstanceId
        /// = g } asks ComptabiliteManager for the association with id g.
        /// </summary>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            UbiTransactable transactableRetour = null;

            if(keys.Contains("InstanceId"))
            {
                Guid instanceId = (Guid)keys["InstanceId"];
                transactableRetour = PaieMainManager.ComptabiliteManager.GetAssociationSalariePosteSectionAnalytique(instanceId);
            }

            return transactableRetour;
        }

        [System.ComponentModel.DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public List<AssociationSalariePosteSectionAnalytiqueBindingObject> SelectObjects()
        {
            // Each element is cast back to the concrete binding type. An element of any other type
            // throws InvalidCastException rather than being skipped.
            return base.SelectObjects().ConvertAll<AssociationSalariePosteSectionAnalytiqueBindingObject>(delegate(UbiDataBindingObject item)
            {
                return (AssociationSalariePosteSectionAnalytiqueBindingObject)item;
            });
        }

        [System.ComponentModel.DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public AssociationSalariePosteSectionAnalytiqueBindingObject Select(IDictionary keys)
        {
            // A null result from base.Select passes through the cast and is returned as null.
            return (AssociationSalariePosteSectionAnalytiqueBindingObject) base.Select(keys);
        }
    }
}
