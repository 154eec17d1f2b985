/*
 * Exposes one version of a grid ("grille") to the report data-binding layer.
 * GrilleVersionBindingObject wraps the bound IGrilleVersion, passes its scalar fields through with
 * defaults when unbound, and turns model references into link properties. Two of these links are
 * collections, results and tranches. Their public factories create child objects already pointed
 * at this version. GrilleVersionBindingManager, named by the class attribute, builds these
 * wrappers and narrows select results. Both the object and the manager fetch records by the
 * InstanceId Guid through PaieMainManager.PlanPaieManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Permissions;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Binds this wrapper to GrilleVersionBindingManager and registers it under the IGrilleVersion
    /// factory name.
    /// </summary>
    [Serializable][UbiDataBindingManagerType(typeof(GrilleVersionBindingManager))][UbiDataBindingFactoryName(@"IGrilleVersion")]
    public sealed class GrilleVersionBindingObject : PaieDataBindingObject
    {        
        public GrilleVersionBindingObject()
        : base()
        {
        }

//------------------------------------------------------------------------------------
// Propriétés Primitives:
		public IGrilleVersion GrilleVersionInstance
        {
            get
            {
                // Null when nothing is bound or the transactable is not an IGrilleVersion. The
                // getters below test this value.
                return this.Transactable as IGrilleVersion;
            }        
        }

            // Primitives :
		public System.Guid IdGrille
        {
            get
            {
                // Guid.Empty when unbound. The setter below assumes a bound instance.
                return ((GrilleVersionInstance == null) ? System.Guid.Empty : GrilleVersionInstance.IdGrille);
            }
            set {
                this.GrilleVersionInstance.IdGrille = value;
            }
        }
		public System.Guid IdMiseAJourPlanPaie
        {
            get
            {
                // Here the update id is a plain Guid, not nullable. An unbound wrapper reports
                // Guid.Empty.
                return ((GrilleVersionInstance == null) ? System.Guid.Empty : GrilleVersionInstance.IdMiseAJourPlanPaie);
            }
            set {
                this.GrilleVersionInstance.IdMiseAJourPlanPaie = value;
            }
        }
		public UbiVariant Valeur
        {
            get
            {
                return GrilleVersionInstance == null ? null : GrilleVersionInstance.Valeur;
            }
            set {
                this.GrilleVersionInstance.Valeur = value;
            }
        }
		public System.Nullable<System.Int64> ValeurDomaine
        {
            get
            {
                // Read-only here. Null when unbound.
                return ((GrilleVersionInstance == null) ? null : GrilleVersionInstance.ValeurDomaine);
            }
        }
		public object ValeurStockee
        {
            get
            {
                // Gives String.Empty both when unbound and when the stored value is null.
                return GrilleVersionInstance?.ValeurStockee ?? String.Empty;
            }
            set {
                this.GrilleVersionInstance.ValeurStockee = value;
            }
        }


//------------------------------------------------------------------------------------
// Propriétés décrivant les relations :
        // Role "meta" : GrilleVersionGrilleResultat
        public GrilleResultatBindingObject NewGrilleResultats ()
        {
            // Public factory for a new grid result. After the business object is created,
            // IdGrilleVersion is set to this version's InstanceId so the new row belongs to this
            // version. The order matters: the id must be assigned after SetBusinessObject, because
            // that is where the child object is bound.
            GrilleResultatBindingObject BindingObject = new GrilleResultatBindingObject();
            BindingObject.SetBusinessObject(BindingObject.CreateObject());
            BindingObject.IdGrilleVersion = this.InstanceId;
            return BindingObject;
        }

        public UbiDataBindingLinkProperty<GrilleResultatBindingObject> GrilleResultats
        {
            get
            {
                // Built anew on every read. Each model result is wrapped in a new binding object
                // in the list's enumeration order, and an empty or missing list gives an empty
                // link.
                UbiDataBindingLinkProperty<GrilleResultatBindingObject> returnValue = new UbiDataBindingLinkProperty<GrilleResultatBindingObject>(NewGrilleResultats);
                UbiList<IGrilleResultat> GrilleResultats = (this.GrilleVersionInstance == null) ? null : this.GrilleVersionInstance.GrilleResultats;
                if (GrilleResultats != null)
                {
                    foreach(IGrilleResultat GrilleResultatsIterator in GrilleResultats)
                    {
                        GrilleResultatBindingObject GrilleResultatsBindingObject = new GrilleResultatBindingObject();
                        GrilleResultatsBindingObject.SetBusinessObject(GrilleResultatsIterator);
                        returnValue.Add(GrilleResultatsBindingObject);
                    }
                }
                return returnValue;
            }
        }
        // Role "meta" : GrilleVersionGrilleTranche
        public GrilleTrancheBindingObject NewGrilleTranches ()
        {
            // Same as NewGrilleResults but for tranches: the new tranche is tied to this version
            // through IdGrilleVersion.
            GrilleTrancheBindingObject BindingObject = new GrilleTrancheBindingObject();
            BindingObject.SetBusinessObject(BindingObject.CreateObject());
            BindingObject.IdGrilleVersion = this.InstanceId;
            return BindingObject;
        }

        public UbiDataBindingLinkProperty<GrilleTrancheBindingObject> GrilleTranches
        {
            get
            {
                // One wrapper per model tranche, added in enumeration order. It is empty when
                // nothing is bound or the model list is null.
                UbiDataBindingLinkProperty<GrilleTrancheBindingObject> returnValue = new UbiDataBindingLinkProperty<GrilleTrancheBindingObject>(NewGrilleTranches);
                UbiList<IGrilleTranche> GrilleTranches = (this.GrilleVersionInstance == null) ? null : this.GrilleVersionInstance.GrilleTranches;
                if (GrilleTranches != null)
                {
                    foreach(IGrilleTranche GrilleTranchesIterator in GrilleTranches)
                    {
                        GrilleTrancheBindingObject GrilleTranchesBindingObject = new GrilleTrancheBindingObject();
                        GrilleTranchesBindingObject.SetBusinessObject(GrilleTranchesIterator);
                        returnValue.Add(GrilleTranchesBindingObject);
                    }
                }
                return returnValue;
            }
        }
        // Role "meta" : GrilleVersionGrille
        private GrilleBindingObject NewGrille()
        {
            // Private single-item factory. The new grid wrapper gets no back-reference, unlike the
            // collection factories above.
            GrilleBindingObject BindingObject = new GrilleBindingObject();
            BindingObject.SetBusinessObject(BindingObject.CreateObject());
            return BindingObject;
        }

        public UbiDataBindingLinkProperty<GrilleBindingObject> Grille
        {
            get
            {
                // Holds the parent grid wrapper when the model has one, and nothing otherwise.
                UbiDataBindingLinkProperty<GrilleBindingObject> returnValue = new UbiDataBindingLinkProperty<GrilleBindingObject>(NewGrille);
                IGrille Grille = (this.GrilleVersionInstance == null) ? null : this.GrilleVersionInstance.Grille;
                if (Grille != null)
                {
                    GrilleBindingObject GrilleBindingObject = new GrilleBindingObject();
                    GrilleBindingObject.SetBusinessObject(Grille);
                    returnValue.Add(GrilleBindingObject);
                }
                return returnValue;
            }
        }
        // Role "meta" : GrilleVersionMiseAJourPlanPaie
        private MiseAJourPlanPaieBindingObject NewMiseAJourPlanPaie()
        {
            MiseAJourPlanPaieBindingObject BindingObject = new MiseAJourPlanPaieBindingObject();
            BindingObject.SetBusinessObject(BindingObject.CreateObject());
            return BindingObject;
        }

        public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaie
        {
            get
            {
                // Zero or one wrapper, depending on whether the version references a plan update.
                UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> returnValue = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(NewMiseAJourPlanPaie);
                IMiseAJourPlanPaie MiseAJourPlanPaie = (this.GrilleVersionInstance == null) ? null : this.GrilleVersionInstance.MiseAJourPlanPaie;
                if (MiseAJourPlanPaie != null)
                {
                    MiseAJourPlanPaieBindingObject MiseAJourPlanPaieBindingObject = new MiseAJourPlanPaieBindingObject();
                    MiseAJourPlanPaieBindingObject.SetBusinessObject(MiseAJourPlanPaie);
                    returnValue.Add(MiseAJourPlanPaieBindingObject);
                }
                return returnValue;
            }
        }


//------------------------------------------------------------------------------------
// Méthodes :
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Verification des champs primaires
            if (!keys.Contains(@"InstanceId"))
            {
                // Null when the InstanceId key is missing. A value that is present but not a Guid
                // makes the cast throw.
                return null;
            }

            // Lecture de l'instance du metier
            System.Guid id = (System.Guid)keys[@"InstanceId"];
            return PaieMainManager.PlanPaieManager.GetGrilleVersionByPK(id);

        }
        
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Short-circuit keeps the cast from running when the key is absent. The result is true
            // only when the ids match.
            return values.Contains(@"InstanceId") &&
                   ((System.Guid)(values[@"InstanceId"]) == this.InstanceId);
        }

        public override UbiTransactable CreateObject()
        {
            // The plan manager creates the new, unsaved version. The NewX factories call this
            // through the wrapper's CreateObject.
            return PaieMainManager.PlanPaieManager.CreateGrilleVersion();
        }

    }
    public class GrilleVersionBindingManager : PaieDataBindingManager
    {
        // Méthodes surchargées
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Création de l'objet de binding
            UbiDataBindingObject BindingObject = new GrilleVersionBindingObject();
            // Binds the given transactable to a new wrapper. Its Instance property is non-null
            // only for an IGrilleVersion.
            BindingObject.SetBusinessObject(transactable);
            return BindingObject;
        }

        public override Type DataBindingObjectType
        {
            get
            {
                return typeof(GrilleVersionBindingObject);
            }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Verification des champs primaires
            if (!keys.Contains(@"InstanceId"))
            {
                // Same key rule as the binding object's SelectObject.
                return null;
            }

            // Lecture de l'instance du metier
            System.Guid id = (System.Guid)keys[@"InstanceId"];
            return PaieMainManager.PlanPaieManager.GetGrilleVersionByPK(id);

        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public List<GrilleVersionBindingObject> SelectObjects()
        {
            // Casts every base result to this wrapper type. An item of another type throws
            // InvalidCastException.
            return base.SelectObjects().ConvertAll(
                delegate(UbiDataBindingObject item)
                {
                    return (GrilleVersionBindingObject)item;
                }
            );
        }


        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public new GrilleVersionBindingObject Select(IDictionary keys)
        {
			// 'new' hides the base Select for callers typed as this manager. A result of another
			// type makes the cast throw.
			return (GrilleVersionBindingObject)base.Select(keys);
		}
    }
}
