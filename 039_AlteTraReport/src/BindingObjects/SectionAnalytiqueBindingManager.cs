/*
 * Lets data-bound controls use analytical sections. It wraps business objects, loads one through
 * ComptabiliteManager.GetSectionAnalytiqueByPK, and narrows the base selections to
 * SectionAnalytiqueBindingObject.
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
    public class SectionAnalytiqueBindingManager : PaieDataBindingManager
    {
        /// <summary>
        /// The wrapper's Code, Libelle and Active read from the transactable attached here.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject BindingObject = new SectionAnalytiqueBindingObject();
            BindingObject.SetBusinessObject(transactable);
            return BindingObject;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(SectionAnalytiqueBindingObject); }
        }

        /// <summary>
        /// A missing "InstanceId" gives null. When present, the value must be a boxed Guid. For {
        /// InstanceId = g }, the manager is asked for section g.
        /// </summary>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            UbiTransactable transactableRetour = null;

            if(keys.Contains("InstanceId"))
            {
                Guid instanceId = (Guid)keys["InstanceId"];
                transactableRetour = PaieMainManager.ComptabiliteManager.GetSectionAnalytiqueByPK(instanceId);
            }

            return transactableRetour;
        }

        [System.ComponentModel.DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public List<SectionAnalytiqueBindingObject> SelectObjects()
        {
            // Any element of another binding type makes this cast throw InvalidCastException.
            return base.SelectObjects().ConvertAll<SectionAnalytiqueBindingObject>(delegate(UbiDataBindingObject item)
            {
                return (SectionAnalytiqueBindingObject)item;
            });
        }

        [System.ComponentModel.DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public SectionAnalytiqueBindingObject Select(IDictionary keys)
        {
            // A null from base.Select stays null after the cast.
            return (SectionAnalytiqueBindingObject) base.Select(keys);
        }
    }
}
