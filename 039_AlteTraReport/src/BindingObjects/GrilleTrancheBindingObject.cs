/*
 * Exposes a pay-plan grid tranche to data binding by wrapping the business object in Transactable
 * as an IGrilleTranche. Getters fall back to empty or default values when none is bound, and
 * setters write through. Two links are rebuilt on each read: the tranche's lines, each wrapped in
 * a GrilleTrancheLigneBindingObject, and its parent grid version. New lines made by the line
 * factory are tied back to this tranche through its InstanceId. GrilleTrancheBindingManager turns
 * transactables into these wrappers and casts selections back, and lookups go through
 * PlanPaieManager by InstanceId.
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
    [UbiDataBindingManagerType(typeof(GrilleTrancheBindingManager))]
    [UbiDataBindingFactoryName("IGrilleTranche")]
    [Serializable]
    public sealed class GrilleTrancheBindingObject : PaieDataBindingObject
    {
        #region SDK Constructeur
         public GrilleTrancheBindingObject() {}
        #endregion
        #region SDK PropertyAccessor

        /// <summary>
        /// Null when nothing is bound or Transactable is another type. Getters guard against this,
        /// but setters dereference it directly and need a bound object.
        /// </summary>
        public IGrilleTranche GrilleTrancheInstance => Transactable as IGrilleTranche;

        #region Libelle

        public string Libelle
        {
            get => GrilleTrancheInstance?.Libelle ?? "";
            set { GrilleTrancheInstance.Libelle = value; }
        }

        #endregion

        #region Operateur

        public TypeOperateurEnum Operateur
        {
            // With nothing bound, the literal 0 converts to TypeOperateurEnum, giving the enum
            // value 0 whether or not a member is named for it.
            get => GrilleTrancheInstance?.Operateur ?? 0;
            set { GrilleTrancheInstance.Operateur = value; }
        }

        /// <summary>
        /// Asks the enum domain for the label of Operateur, so an unbound tranche is labelled as
        /// the value 0.
        /// </summary>
        public string OperateurLocalizedLabel => UbiCSharpEnum.Domain.GetEnumLabel(this.Operateur);

        #endregion

        #region ValeurTestee

        public UbiVariant ValeurTestee
        {
            get => GrilleTrancheInstance?.ValeurTestee ?? null;
            set { GrilleTrancheInstance.ValeurTestee = value; }
        }

        #endregion

        #region ValeurTesteeDomaine

        public long? ValeurTesteeDomaine
        {
            get => GrilleTrancheInstance?.ValeurTesteeDomaine ?? default(long?);
            set { GrilleTrancheInstance.ValeurTesteeDomaine = value; }
        }

        #endregion

        #region ValeurTesteeStockee

        public object ValeurTesteeStockee
        {
            // Falls back to an empty string, not null, when no tranche is bound, matching the
            // other stored-value properties.
            get => GrilleTrancheInstance?.ValeurTesteeStockee ?? "";
            set { GrilleTrancheInstance.ValeurTesteeStockee = value; }
        }

        #endregion

        #region IdGrilleVersion

        public Guid IdGrilleVersion
        {
            // Guid.Empty signals that no tranche is bound, since the property type cannot hold
            // null.
            get => GrilleTrancheInstance?.IdGrilleVersion ?? Guid.Empty;
            set { GrilleTrancheInstance.IdGrilleVersion = value; }
        }

        #endregion


        /// <summary>
        /// Order matters here. IdGrilleTranche writes through the new line's business object, which
        /// exists only after SetBusinessObject, so swapping these steps throws
        /// NullReferenceException. Assigning the id attaches the new line to this tranche.
        /// </summary>
        public GrilleTrancheLigneBindingObject NewGrilleTrancheLignes()
        {
            GrilleTrancheLigneBindingObject result = new GrilleTrancheLigneBindingObject();
            result.SetBusinessObject(result.CreateObject());
            result.IdGrilleTranche = this.InstanceId;
            return result;
        }

        public UbiDataBindingLinkProperty<GrilleTrancheLigneBindingObject> GrilleTrancheLignes
        {
            get
            {
                // Rebuilt on every read. A tranche with three lines gives three wrappers in
                // enumeration order, and a null line collection or an unbound tranche gives an
                // empty link.
                UbiDataBindingLinkProperty<GrilleTrancheLigneBindingObject> result = new UbiDataBindingLinkProperty<GrilleTrancheLigneBindingObject>(this.NewGrilleTrancheLignes);
                var items = this.GrilleTrancheInstance?.GrilleTrancheLignes;
                if (items != null)
                {
                    foreach (var item in items)
                    {
                        GrilleTrancheLigneBindingObject obj = new GrilleTrancheLigneBindingObject();
                        obj.SetBusinessObject(item);
                        result.Add(obj);
                    }
                }
                return result;
            }
        }


        /// <summary>
        /// Factory for the version link: wraps a newly created version business object and returns
        /// it ready for use.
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
                // Holds at most one wrapper: the tranche's version when present, otherwise
                // nothing.
                UbiDataBindingLinkProperty<GrilleVersionBindingObject> result = new UbiDataBindingLinkProperty<GrilleVersionBindingObject>(this.NewGrilleVersion);
                IGrilleVersion grillevInstance = this.GrilleTrancheInstance?.GrilleVersion;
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
            // Returns null without an InstanceId key. Otherwise the key is cast to Guid, which
            // throws if it holds another type, and the tranche is fetched by primary key.
            if (!keys.Contains("InstanceId")) return null;
            Guid instanceId = ((Guid)keys["InstanceId"]);
            return PaieMainManager.PlanPaieManager.GetGrilleTrancheByPK(instanceId); 
        }
    
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The cast runs only after Contains succeeds, and the result is true only for this
            // wrapper's own InstanceId.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"]) == this.InstanceId; 
        }

        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.PlanPaieManager.CreateGrilleTranche();
        }

        #endregion
    }

    public class GrilleTrancheBindingManager : PaieDataBindingManager
    {
        #region SDK Constructeur
        public GrilleTrancheBindingManager() { }
        #endregion

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Produces the wrapper the binding framework asks for by binding the given
            // transactable to a new GrilleTrancheBindingObject.
            UbiDataBindingObject result = new GrilleTrancheBindingObject();
            result.SetBusinessObject(transactable);
            return result;
        }

        public override Type DataBindingObjectType => typeof(GrilleTrancheBindingObject);

        #region Gestion des clefs et des sélections

        #region SDK Clefs

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId")) return null;
            Guid instanceId = ((Guid)keys["InstanceId"]);
            // Same key rule as the binding object: no InstanceId key gives null.
            return PaieMainManager.PlanPaieManager.GetGrilleTrancheByPK(instanceId); 
        }

        #endregion

        #region SDK Select

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<GrilleTrancheBindingObject> SelectObjects()
        {
            // Each base item is cast to GrilleTrancheBindingObject, throwing InvalidCastException
            // on any item of another type.
            return base.SelectObjects().ConvertAll<GrilleTrancheBindingObject>(item => (GrilleTrancheBindingObject)item);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public GrilleTrancheBindingObject Select(IDictionary keys)
        {
            // A null returned by the base passes through the cast unchanged.
            return (GrilleTrancheBindingObject)base.Select(keys);
        }

        #endregion

        #endregion
    }
}
