/*
 * Work locations are exposed to report data binding on top of TiersBindingManager. SelectObject
 * maps an "InstanceId" key to a business object through GetLieuTravailByPK, and NewBindingObject
 * wraps it as a LieuTravailBindingObject. The typed SelectObjects and Select methods cast the
 * inherited results to that wrapper for data source controls.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
    public class LieuTravailBindingManager : TiersBindingManager
    {
        #region Constructeurs

        public LieuTravailBindingManager()
            : base()
        { 
        }

        #endregion

        #region Traitements spťcifiques
        
        /// <summary>
        /// Each call creates a new wrapper and attaches the transactable through SetBusinessObject.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject value = new LieuTravailBindingObject();
            value.SetBusinessObject(transactable);
            return value;
        }

       public override Type DataBindingObjectType
        {           //ReadOnly
            get { return typeof(LieuTravailBindingObject); }
        
        }

        /// <summary>
        /// A missing "InstanceId" gives null without any lookup. A value that is not a boxed Guid
        /// makes the unboxing cast throw.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;
                        
            Guid pKValue = (Guid)keys["InstanceId"];

            return PaieMainManager.DossierManager.GetLieuTravailByPK(pKValue);
        }


        #endregion

        #region SelectObjects -------- Select - SelectCount      
        /// <summary>
        /// Extraction des instances
        /// </summary>
        /// <returns>List<UbiDataBindingObject></returns>        
       
        [DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public List<LieuTravailBindingObject> SelectObjects()
        {
            // The order and count of the base list are kept, and every element must already be a
            // LieuTravailBindingObject.
            return base.SelectObjects().ConvertAll(item => (LieuTravailBindingObject)item);
			
        }
     
       
        [DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public LieuTravailBindingObject Select(IDictionary keys)
        {
            // A null result from the base comes back as null.
            return (LieuTravailBindingObject)base.Select(keys);
        }                       
        #endregion
    }
}
