/*
 * Establishment AT rates are supplied to report binding here. SelectTauxATPourEtablissement
 * gathers the rates of the establishment reached from a salarie poste binding object. The
 * remaining members follow the same path as the other managers: a key becomes a business object
 * through GetEtablissementTauxATByPK, then an EtablissementTauxATBindingObject wrapper, then typed
 * select results.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Dossier;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;

namespace AlteTra.Report.BindingObjects
{
    public class EtablissementTauxATBindingManager : PaieDataBindingManager
    {
        #region Constructeurs

        public EtablissementTauxATBindingManager()
            : base()
        { 
        }

        #endregion

        #region Traitements spťcifiques

        /// <summary>
        /// A new collection is built on each call. It is filled only when item is a
        /// SalariePosteBindingObject whose poste has an establishment. A null item, any other
        /// binding type, or a poste without establishment gives an empty list. Example: a poste
        /// whose establishment holds two rates yields a list of those two.
        /// </summary>
        public UbiList<IEtablissementTauxAT> SelectTauxATPourEtablissement(UbiDataBindingObject item)
        {
            UbiList<IEtablissementTauxAT> RISKey = PaieUbiList.Dossier.NewEtablissementTauxATCollection();

            if (item is SalariePosteBindingObject)
            {
                // The is-check covers only the binding type; the transactable must also implement
                // ISalariePoste, or this cast throws.
                var spo = (ISalariePoste)item.Transactable;
                var etab = spo.Etablissement;

                if (etab != null)
                {
                    // Rates are added to the fresh RISKey list, so the caller never receives
                    // etab.TauxAT itself.
                    RISKey.AddIfNewFromCollection(etab.TauxAT);
                }
            }

            return RISKey;
        }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject value = new EtablissementTauxATBindingObject();
            value.SetBusinessObject(transactable);
            return value;
        }

       public override Type DataBindingObjectType
        {           //ReadOnly
            get { return typeof(EtablissementTauxATBindingObject); }
        
        }

        /// <summary>
        /// Returns null when "InstanceId" is absent; otherwise its value must be a boxed Guid.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;
                        
            Guid pKValue = (Guid)keys["InstanceId"];

            return PaieMainManager.DossierManager.GetEtablissementTauxATByPK(pKValue);
        }


        #endregion

        #region SelectObjects -------- Select - SelectCount      
        /// <summary>
        /// Extraction des instances
        /// </summary>
        /// <returns>List<UbiDataBindingObject></returns>        
       
        [DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public List<EtablissementTauxATBindingObject> SelectObjects()
        {
            // Each inherited item is cast to the AT rate wrapper; a mismatched item raises
            // InvalidCastException.
            return base.SelectObjects().ConvertAll(item => (EtablissementTauxATBindingObject)item);
			
        }
     
       
        [DataObjectMethodAttribute(DataObjectMethodType.Select, true)]
        public EtablissementTauxATBindingObject Select(IDictionary keys)
        {
            return (EtablissementTauxATBindingObject)base.Select(keys);
        }                     
        #endregion
    }
}
