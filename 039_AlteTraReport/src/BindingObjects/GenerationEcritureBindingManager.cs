/*
 * Lets data-bound controls use accounting-entry generation objects. It wraps business objects,
 * loads one by "InstanceId" through ComptabiliteManager.GetGenerationEcritureByPK, and narrows the
 * base selection to GenerationEcritureBindingObject.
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
    public class GenerationEcritureBindingManager : PaieDataBindingManager
    {
        /// <summary>
        /// The transactable is attached through SetBusinessObject, so the wrapper's dates and byte
        /// arrays read from it.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject BindingObject = new GenerationEcritureBindingObject();
            BindingObject.SetBusinessObject(transactable);
            return BindingObject;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(GenerationEcritureBindingObject); }
        }

        /// <summary>
        /// A missing "InstanceId" gives null. For { InstanceId = g }, the result is whatever
        /// GetGenerationEcritureByPK returns for g. A value that is not a boxed Guid throws
        /// InvalidCastException.
        /// </summary>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            UbiTransactable transactableRetour = null;

            if(keys.Contains("InstanceId"))
            {
                Guid instanceId = (Guid)keys["InstanceId"];
                transactableRetour = PaieMainManager.ComptabiliteManager.GetGenerationEcritureByPK(instanceId);
            }

            return transactableRetour;
        }

        [System.ComponentModel.DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public List<GenerationEcritureBindingObject> SelectObjects()
        {
            // Throws InvalidCastException on any element that is not a
            // GenerationEcritureBindingObject.
            return base.SelectObjects().ConvertAll<GenerationEcritureBindingObject>(delegate(UbiDataBindingObject item)
            {
                return (GenerationEcritureBindingObject)item;
            });
        }

        [System.ComponentModel.DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public GenerationEcritureBindingObject Select(IDictionary keys)
        {
            // A null from base.Select is returned as null.
            return (GenerationEcritureBindingObject) base.Select(keys);
        }
    }
}
