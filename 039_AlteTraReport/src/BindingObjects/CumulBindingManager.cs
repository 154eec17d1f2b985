using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;

using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

using AlteTra.Model.PlanPaie;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Declarations;

using Valdera.Kernel.Domains;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Implémentation des gestionnaires de bindings pour la table Cumul.
    /// Il s'agit d'un objet lié, dont la logique est factorisée dans une classe de base.
    /// Ne pas modifier les en-têtes de propriété commençant par //##MAGICDATA_ car ils seront regénérés.
    /// </summary>
    public class CumulBindingManager : CalculBindingManager
    {
        //##MAGICDATA_BEGIN KEY_NAMES
        public static String KeyIdCumul = "IdCumul";
        //##MAGICDATA_END KEY_NAMES

        /// <summary>
        /// Construit une instance CumulBindingManager.
        /// </summary>
        public CumulBindingManager()
        {
        }

        /// <summary>
        /// Every transactable is wrapped as a CumulBindingObject without any type check; a
        /// non-ICumul object gives a wrapper whose CumulInstance is null.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject( UbiTransactable transactable )
        {
            UbiDataBindingObject item = new CumulBindingObject();
            item.SetBusinessObject(transactable);
            return item;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(CumulBindingObject); }
        }

        //##MAGICDATA_BEGIN METHOD_SELECTOBJECT
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Same lookup as CumulBindingObject.SelectObject: a missing InstanceId key gives null,
            // and the key value must be a Guid.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.PlanPaieManager.GetCumulByPK(instanceId);
        }
        //##MAGICDATA_END METHOD_SELECTOBJECT

        //##MAGICDATA_BEGIN METHOD_SELECTIONLISTE
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<CumulBindingObject> SelectObjects()
        {
            // The base list is cast item by item, so an item that is not a CumulBindingObject
            // throws InvalidCastException.
            return base.SelectObjects().ConvertAll<CumulBindingObject>(delegate(CalculBindingObject item) { return (CumulBindingObject)item; });
        }

        /// <summary>
        /// Marked as a default Select method for the data source, next to the parameterless list;
        /// the base result is cast to the Cumul wrapper type.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public CumulBindingObject Select(IDictionary keys)
        {
            return (CumulBindingObject)base.Select(keys);
        }
        //##MAGICDATA_END METHOD_SELECTIONLISTE
    }
}
