/*
 * Establishment profiles are exposed to data binding on top of ProfilBindingManager. SelectObject
 * resolves an "InstanceId" key to a profile through the dossier manager, and NewBindingObject
 * wraps any transactable as an EtablissementProfilBindingObject. The typed SelectObjects and
 * Select methods narrow the inherited results to that wrapper.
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
    public class EtablissementProfilBindingManager : ProfilBindingManager
    {
        #region Constructeurs

        public EtablissementProfilBindingManager()
            : base()
        { 
        }

        #endregion

        #region Traitements spťcifiques
        
        /// <summary>
        /// Nothing is cached, so two calls for the same profile give two distinct binding objects
        /// over one business object.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject value = new EtablissementProfilBindingObject();
            value.SetBusinessObject(transactable);
            return value;
        }

       public override Type DataBindingObjectType
        {           //ReadOnly
            get { return typeof(EtablissementProfilBindingObject); }
        
        }

        /// <summary>
        /// Only the "InstanceId" entry is read. Without it the lookup is skipped and null is
        /// returned; with it, the value must unbox to Guid.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;
                        
            Guid pKValue = (Guid)keys["InstanceId"];

            return PaieMainManager.DossierManager.GetEtablissementProfilByPK(pKValue);
        }


        #endregion

        #region SelectObjects -------- Select - SelectCount      
        /// <summary>
        /// Extraction des instances
        /// </summary>
        /// <returns>List<UbiDataBindingObject></returns>        
       
        [DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public List<EtablissementProfilBindingObject> SelectObjects()
        {
            // ConvertAll keeps the order and count of the base list; the cast fails loudly on any
            // other wrapper type.
            return base.SelectObjects().ConvertAll(item => (EtablissementProfilBindingObject)item);
			
        }
     
       
        [DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public EtablissementProfilBindingObject Select(IDictionary keys)
        {
            // A null result from the base passes through this reference cast as null.
            return (EtablissementProfilBindingObject)base.Select(keys);
        }                     
        #endregion
    }
}
