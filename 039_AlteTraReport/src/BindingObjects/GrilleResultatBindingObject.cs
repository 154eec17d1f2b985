/*
 * Exposes a pay-plan grid result to data binding by wrapping the business object held in
 * Transactable as an IGrilleResultat. Getters read through that cast and fall back to an empty
 * string, Guid.Empty or null when nothing of that type is bound, while setters write straight into
 * the bound object. The linked grid version is rebuilt as a link collection on each read.
 * GrilleResultatBindingManager, named in the class attribute, turns transactables into these
 * wrappers and casts base selections back to this type. Both classes fetch a result by its
 * InstanceId through PlanPaieManager.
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
    [UbiDataBindingManagerType(typeof(GrilleResultatBindingManager))]
    [UbiDataBindingFactoryName("IGrilleResultat")]
    [Serializable]
    public sealed class GrilleResultatBindingObject : PaieDataBindingObject
    {
        #region SDK Constructeur
         public GrilleResultatBindingObject() {}
        #endregion
        #region SDK PropertyAccessor

        /// <summary>
        /// Null when Transactable is unset or is not an IGrilleResultat, which is why every getter
        /// below goes through ?. first.
        /// </summary>
        public IGrilleResultat GrilleResultatInstance => Transactable as IGrilleResultat;

        #region CodeGrille

        public string CodeGrille => GrilleResultatInstance?.CodeGrille ?? "";

        #endregion

        #region Valeur

        public UbiVariant Valeur
        {
            get => GrilleResultatInstance?.Valeur ?? null;
            // Unlike the getter, the setter has no null guard, so a business object must be bound
            // before assigning or a NullReferenceException is thrown.
            set { GrilleResultatInstance.Valeur = value; }
        }

        #endregion

        #region ValeurDomaine

        public long? ValeurDomaine => GrilleResultatInstance?.ValeurDomaine ?? default(long?);

        #endregion

        #region ValeurStockee

        public object ValeurStockee
        {
            // With no bound result this yields an empty string rather than null, so a bound
            // control receives text instead of a missing value.
            get => GrilleResultatInstance?.ValeurStockee ?? "";
            set { GrilleResultatInstance.ValeurStockee = value; }
        }

        #endregion

        #region IdGrilleVersion

        public Guid IdGrilleVersion
        {
            get => GrilleResultatInstance?.IdGrilleVersion ?? Guid.Empty;
            set { GrilleResultatInstance.IdGrilleVersion = value; }
        }

        #endregion

        #region IdGrilleTrancheLigneHorizontale

        public Guid? IdGrilleTrancheLigneHorizontale
        {
            get => GrilleResultatInstance?.IdGrilleTrancheLigneHorizontale ?? default(Guid?);
            set { GrilleResultatInstance.IdGrilleTrancheLigneHorizontale = value; }
        }

        #endregion

        #region IdGrilleTrancheLigneVerticale

        public Guid? IdGrilleTrancheLigneVerticale
        {
            get => GrilleResultatInstance?.IdGrilleTrancheLigneVerticale ?? default(Guid?);
            set { GrilleResultatInstance.IdGrilleTrancheLigneVerticale = value; }
        }

        #endregion


        /// <summary>
        /// Factory handed to the GrilleVersion link: the new wrapper gets a freshly created
        /// business object from its own CreateObject before it is returned, so its properties are
        /// usable at once.
        /// </summary>
        private GrilleVersionBindingObject NewGrilleVersion()
        {
            GrilleVersionBindingObject result = new GrilleVersionBindingObject();
            result.SetBusinessObject(result.CreateObject());
            return result;
        }

        public UbiDataBindingLinkProperty<GrilleVersionBindingObject> GrilleVersion
        {
            get
            {
                // Built anew on every read. It holds one wrapper when the result has a version,
                // and it is empty when the version is null or no result is bound.
                UbiDataBindingLinkProperty<GrilleVersionBindingObject> result = new UbiDataBindingLinkProperty<GrilleVersionBindingObject>(this.NewGrilleVersion);
                IGrilleVersion grillevInstance = this.GrilleResultatInstance?.GrilleVersion;
                if (grillevInstance != null)
                {
                    GrilleVersionBindingObject obj = new GrilleVersionBindingObject();
                    obj.SetBusinessObject(grillevInstance);
                    result.Add(obj);
                }
                return result;
            }
        }

        #endregion

        #region SDK DataBinding
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A missing key yields null rather than an exception. A value under InstanceId that is
            // not a Guid makes the cast throw InvalidCastException. For example, keys {InstanceId
            // = g} return GetGrilleResultatByPK(g).
            if (!keys.Contains("InstanceId")) return null;
            Guid instanceId = ((Guid)keys["InstanceId"]);
            return PaieMainManager.PlanPaieManager.GetGrilleResultatByPK(instanceId); 
        }
    
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The && short-circuits, so the cast runs only when the key exists. The result is true
            // only when that Guid equals this wrapper's own InstanceId.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == this.InstanceId; 
        }

        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.PlanPaieManager.CreateGrilleResultat();
        }

        #endregion
    }

    public class GrilleResultatBindingManager : PaieDataBindingManager
    {
        #region SDK Constructeur
        public GrilleResultatBindingManager() { }
        #endregion

        /// <summary>
        /// Wraps a transactable supplied by the binding framework in a new result wrapper, so its
        /// properties read from that object.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject result = new GrilleResultatBindingObject();
            result.SetBusinessObject(transactable);
            return result;
        }

        public override Type DataBindingObjectType => typeof(GrilleResultatBindingObject);

        #region Gestion des clefs et des sélections

        #region SDK Clefs

        /// <summary>
        /// Same lookup as the binding object's SelectObject: null without an InstanceId key,
        /// otherwise the result fetched by that Guid.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId")) return null;
            Guid instanceId = ((Guid)keys["InstanceId"]);
            return PaieMainManager.PlanPaieManager.GetGrilleResultatByPK(instanceId); 
        }

        #endregion

        #region SDK Select

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<GrilleResultatBindingObject> SelectObjects()
        {
            // Each base item is cast, so any item that is not a GrilleResultatBindingObject throws
            // InvalidCastException here.
            return base.SelectObjects().ConvertAll<GrilleResultatBindingObject>(item => (GrilleResultatBindingObject)item);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public GrilleResultatBindingObject Select(IDictionary keys)
        {
            // A null returned by the base passes through the cast as null.
            return (GrilleResultatBindingObject)base.Select(keys);
        }

        #endregion

        #endregion
    }
}
