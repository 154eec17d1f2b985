/*
 * Supplies event-nature binding objects, along with a filtered list of natures in use.
 * NewBindingObject wraps a business object in a NatureEvenementBindingObject, and SelectObject
 * fetches one from the plannings manager by its InstanceId key. The typed Select methods cast the
 * base results to that wrapper type. SelectNaturesEvenementUtilisees works on model objects rather
 * than wrappers.
 */
using System;
using System.Collections;
using System.ComponentModel;
using AlteTra.Model.Plannings;
using AlteTra.Model;

using Valdera.Kernel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Collections;

using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
    public class NatureEvenementBindingManager : PaieDataBindingManager
    {
        public NatureEvenementBindingManager()
            : base ()
        {
            
        }

        /// <summary>
        /// Keeps the natures whose Utilisee flag is true, in the order GetAllNaturesEvenement
        /// returns them. For example, natures A, B and C flagged true, false and true give a list
        /// of A and C, and if none is flagged the list is empty.
        /// </summary>
        public UbiList<AlteTra.Model.Plannings.INatureEvenement> SelectNaturesEvenementUtilisees()
        {
            // This list is filled in the loop below, while the list from GetAllNaturesEvenement is
            // only read.
            UbiList<AlteTra.Model.Plannings.INatureEvenement> LstNature = PaieUbiList.Plannings.NewNatureEvenementCollection();

            UbiList<AlteTra.Model.Plannings.INatureEvenement> Natures = PaieMainManager.PlanningsManager.GetAllNaturesEvenement();
            foreach(AlteTra.Model.Plannings.INatureEvenement nature in Natures)
            {
                if(nature.Utilisee)
                    LstNature.Add(nature);
            }
            return LstNature;
        }


        public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
        {
            UbiDataBindingObject bindingObject = new NatureEvenementBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }

        public override System.Type DataBindingObjectType
        {
            get { return typeof(NatureEvenementBindingObject); }
        }

        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Returns null without an InstanceId key, and a value that is not a boxed Guid makes
            // the cast throw.
            if (!keys.Contains("InstanceId"))
                return null;

            System.Guid id = (System.Guid)keys["InstanceId"];
            return PaieMainManager.PlanningsManager.GetNatureEvenementByPK(id);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public System.Collections.Generic.List<NatureEvenementBindingObject> SelectObjects()
        {
            // Each item must be a NatureEvenementBindingObject, or the cast throws
            // InvalidCastException.
            return base.SelectObjects().ConvertAll(delegate(UbiDataBindingObject item)
            {
                return (NatureEvenementBindingObject)item;
            });
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public NatureEvenementBindingObject Select(System.Collections.IDictionary keys)
        {
            return (NatureEvenementBindingObject)base.Select(keys);
        }
    }
}
