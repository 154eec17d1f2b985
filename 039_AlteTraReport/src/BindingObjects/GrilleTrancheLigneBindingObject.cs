/*
 * Exposes one line of a pay-plan grid tranche to data binding by wrapping the business object in
 * Transactable as an IGrilleTrancheLigne. Getters fall back to 0, null, an empty string or
 * Guid.Empty when nothing is bound, and setters write straight through. IdGrilleTranche holds the
 * owning tranche's InstanceId, which GrilleTrancheBindingObject assigns when it creates a line.
 * GrilleTranche exposes that owner as a link rebuilt on each read.
 * GrilleTrancheLigneBindingManager builds these wrappers and casts selections back, with lookups
 * by InstanceId through PlanPaieManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using AlteTra.Model.PlanPaie;

using System.ComponentModel;
namespace AlteTra.Report.BindingObjects
{
    [UbiDataBindingManagerType(typeof(GrilleTrancheLigneBindingManager))]
    [UbiDataBindingFactoryName("IGrilleTrancheLigne")]
    [Serializable]
    public sealed class GrilleTrancheLigneBindingObject : PaieDataBindingObject
    {
        #region SDK Constructeur
         public GrilleTrancheLigneBindingObject() {}
        #endregion
        #region SDK PropertyAccessor

        /// <summary>
        /// Null until a business object of this type is bound, and every setter below requires it
        /// to be non-null.
        /// </summary>
        public IGrilleTrancheLigne GrilleTrancheLigneInstance => Transactable as IGrilleTrancheLigne;

        #region Numero

        public int Numero
        {
            // An unbound line reports Numero 0, which cannot be told apart here from a real line
            // numbered 0.
            get => GrilleTrancheLigneInstance?.Numero ?? default(int);
            set { GrilleTrancheLigneInstance.Numero = value; }
        }

        #endregion

        #region Valeur

        public UbiVariant Valeur
        {
            get => GrilleTrancheLigneInstance?.Valeur ?? null;
            set { GrilleTrancheLigneInstance.Valeur = value; }
        }

        #endregion

        #region ValeurDomaine

        public long? ValeurDomaine => GrilleTrancheLigneInstance?.ValeurDomaine ?? default(long?);

        #endregion

        #region ValeurStockee

        public object ValeurStockee
        {
            // An empty string, not null, stands in for the stored value when no line is bound.
            get => GrilleTrancheLigneInstance?.ValeurStockee ?? "";
            set { GrilleTrancheLigneInstance.ValeurStockee = value; }
        }

        #endregion

        #region IdGrilleTranche

        public Guid IdGrilleTranche
        {
            get => GrilleTrancheLigneInstance?.IdGrilleTranche ?? Guid.Empty;
            // Written by GrilleTrancheBindingObject.NewGrilleTrancheLignes right after creation,
            // which links the line to its tranche. It reads Guid.Empty when nothing is bound.
            set { GrilleTrancheLigneInstance.IdGrilleTranche = value; }
        }

        #endregion


        /// <summary>
        /// Factory for the tranche link: a new tranche wrapper bound to a freshly created tranche,
        /// with no version id set.
        /// </summary>
        private GrilleTrancheBindingObject NewGrilleTranche()
        {
            GrilleTrancheBindingObject result = new GrilleTrancheBindingObject();
            result.SetBusinessObject(result.CreateObject());
            return result;
        }

        public UbiDataBindingLinkProperty<GrilleTrancheBindingObject> GrilleTranche
        {
            get
            {
                // Contains the owning tranche when the line has one, and is empty otherwise or
                // when no line is bound.
                UbiDataBindingLinkProperty<GrilleTrancheBindingObject> result = new UbiDataBindingLinkProperty<GrilleTrancheBindingObject>(this.NewGrilleTranche);
                IGrilleTranche grilletInstance = this.GrilleTrancheLigneInstance?.GrilleTranche;
                if (grilletInstance != null)
                {
                    GrilleTrancheBindingObject obj = new GrilleTrancheBindingObject();
                    obj.SetBusinessObject(grilletInstance);
                    result.Add(obj);
                }
                return result;
            }
        }

        #endregion

        #region SDK DataBinding
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A missing InstanceId key gives null. A non-Guid value under that key throws
            // InvalidCastException in the cast.
            if (!keys.Contains("InstanceId")) return null;
            Guid instanceId = ((Guid)keys["InstanceId"]);
            return PaieMainManager.PlanPaieManager.GetGrilleTrancheLigneByPK(instanceId); 
        }
    
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // True only when the values carry an InstanceId equal to this line's own, and the cast
            // is skipped when the key is absent.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == this.InstanceId; 
        }

        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.PlanPaieManager.CreateGrilleTrancheLigne();
        }

        #endregion
    }

    public class GrilleTrancheLigneBindingManager : PaieDataBindingManager
    {
        #region SDK Constructeur
        public GrilleTrancheLigneBindingManager() { }
        #endregion

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Binds the supplied transactable to a new line wrapper for the binding framework.
            UbiDataBindingObject result = new GrilleTrancheLigneBindingObject();
            result.SetBusinessObject(transactable);
            return result;
        }

        public override Type DataBindingObjectType => typeof(GrilleTrancheLigneBindingObject);

        #region Gestion des clefs et des sélections

        #region SDK Clefs

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId")) return null;
            Guid instanceId = ((Guid)keys["InstanceId"]);
            return PaieMainManager.PlanPaieManager.GetGrilleTrancheLigneByPK(instanceId); 
        }

        #endregion

        #region SDK Select

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<GrilleTrancheLigneBindingObject> SelectObjects()
        {
            // Converts the base selection item by item; an item of any other type throws
            // InvalidCastException.
            return base.SelectObjects().ConvertAll<GrilleTrancheLigneBindingObject>(item => (GrilleTrancheLigneBindingObject)item);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public GrilleTrancheLigneBindingObject Select(IDictionary keys)
        {
            // A null from the base stays null after the cast.
            return (GrilleTrancheLigneBindingObject)base.Select(keys);
        }

        #endregion

        #endregion
    }
}
