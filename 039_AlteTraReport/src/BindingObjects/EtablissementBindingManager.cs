/*
 * Establishment business objects are exposed to data-bound reports here. SelectObject turns a key
 * dictionary into an establishment through the dossier manager, and NewBindingObject wraps it in
 * an EtablissementBindingObject. The typed Select methods then narrow the base class results to
 * that wrapper type.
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
    public class EtablissementBindingManager : PaieDataBindingManager
    {
        #region Constructeur

        public EtablissementBindingManager() 
        { 

        }
        #endregion

        #region Traitements spťcifiques
        /// <summary>
        /// Holds the key name "IdEtablissement" once for the type, shared by every manager
        /// instance.
        /// </summary>
        public static string KeyIdEtablissement = "IdEtablissement";
        /// <summary>
        /// Builds a fresh wrapper on each call; SetBusinessObject attaches the given transactable,
        /// and the wrapper's properties read through to it.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject value = new EtablissementBindingObject();
            value.SetBusinessObject(transactable);
            return value;
        }

       public override Type DataBindingObjectType
        {           //ReadOnly
            get { return typeof(EtablissementBindingObject); }
        
        }

        /// <summary>
        /// Returns null when the dictionary has no "InstanceId" entry. A present value must be a
        /// boxed Guid, or the unboxing cast throws.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;
                        
            Guid pKValue = (Guid)keys["InstanceId"];

            return PaieMainManager.DossierManager.GetEtablissementByPK(pKValue);
        }

        #endregion

        #region SelectObjects -------- Select - SelectCount      
        /// <summary>
        /// Extraction des instances
        /// </summary>
        /// <returns>List<UbiDataBindingObject></returns>        
       
        [DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public List<EtablissementBindingObject> SelectObjects()
        {
            // Each base item is cast, so an item of another binding type raises
            // InvalidCastException instead of being skipped.
            return base.SelectObjects().ConvertAll(item => (EtablissementBindingObject)item);
			
        }
     
       
        [DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public EtablissementBindingObject Select(IDictionary keys)
        {
            return (EtablissementBindingObject)base.Select(keys);
        }                    
        #endregion
    }
}
