/*
 * Exposes one element-profile-variable version to the report data-binding layer.
 * ElementProfilVariableVersionBindingObject wraps the business object held in Transactable and
 * reads its scalar fields, giving default values when nothing is bound. It turns each model
 * reference into a link property holding at most one freshly built binding object.
 * ElementProfilVariableVersionBindingManager, named by the class attribute, wraps business objects
 * in this type and narrows the base select results to it. Both the object and the manager look
 * records up by the InstanceId Guid through PaieMainManager.PlanPaieManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Permissions;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// The manager attribute ties this wrapper to ElementProfilVariableVersionBindingManager. The
    /// factory name string is the model interface name this wrapper is registered under.
    /// </summary>
    [Serializable][UbiDataBindingManagerType(typeof(ElementProfilVariableVersionBindingManager))][UbiDataBindingFactoryName(@"IElementProfilVariableVersion")]
    public sealed class ElementProfilVariableVersionBindingObject : PaieDataBindingObject
    {        
        public ElementProfilVariableVersionBindingObject()
        : base()
        {
        }

//------------------------------------------------------------------------------------
// Propriètès
            // Métier : LabelProfil
        public string LabelProfil {
            // Walks two link properties in turn: the parent ElementProfilVariable link, then that
            // parent's Profil link. Each step builds a new link list and reads its SingleItem. So
            // a version whose parent or profile is not set depends on what SingleItem yields for
            // an empty link.
            get
            {
                return this.ElementProfilVariable.SingleItem.Profil.SingleItem.Label;
            }
        }

//------------------------------------------------------------------------------------
// Propriétés Primitives:
        public IElementProfilVariableVersion ElementProfilVariableVersionInstance
        {
            get
            {
                // The 'as' cast yields null both when nothing is bound and when the bound
                // transactable is of another type. Every getter below checks for that null.
                return this.Transactable as IElementProfilVariableVersion;
            }        
        }

            // Primitives :
		public System.Guid IdElementProfilVariable
        {
            get
            {
                // When no instance is bound, the getter returns Guid.Empty rather than throwing. A
                // caller therefore cannot tell "unbound" from "empty id" by this value alone.
                return ((ElementProfilVariableVersionInstance == null) ? System.Guid.Empty : ElementProfilVariableVersionInstance.IdElementProfilVariable);
            }
            set {
                // Unlike the getter, the setter has no null fallback, so a business object must be
                // bound before any property is assigned.
                this.ElementProfilVariableVersionInstance.IdElementProfilVariable = value;
            }
        }
		public System.Nullable<System.Guid> IdMiseAJourPlanPaieDebut
        {
            get
            {
                // Both ends of the validity window are optional links to a plan update. The getter
                // yields null both when the instance is unbound and when the instance holds no
                // start update.
                System.Nullable<System.Guid> retour = ((ElementProfilVariableVersionInstance == null) ? null : ElementProfilVariableVersionInstance.IdMiseAJourPlanPaieDebut);
                if (retour == null){ return null; } else {return retour;}
            }
            set {
                this.ElementProfilVariableVersionInstance.IdMiseAJourPlanPaieDebut = value;
            }
        }
		public System.Nullable<System.Guid> IdMiseAJourPlanPaieFin
        {
            get
            {
                // Same rule as the start update: null when the instance is unbound or when no end
                // update is recorded.
                System.Nullable<System.Guid> retour = ((ElementProfilVariableVersionInstance == null) ? null : ElementProfilVariableVersionInstance.IdMiseAJourPlanPaieFin);
                if (retour == null){ return null; } else {return retour;}
            }
            set {
                this.ElementProfilVariableVersionInstance.IdMiseAJourPlanPaieFin = value;
            }
        }
		public UbiVariant Valeur
        {
            get
            {
                // Null here means no bound instance. A bound instance's own Valeur is passed
                // through unchanged.
                return ElementProfilVariableVersionInstance == null ? null : ElementProfilVariableVersionInstance.Valeur;
            }
            set {
                this.ElementProfilVariableVersionInstance.Valeur = value;
            }
        }
		public System.Nullable<System.Int64> ValeurDomaine
        {
            get
            {
                // Read-only in this wrapper, as there is no setter. The value is null when nothing
                // is bound.
                return ((ElementProfilVariableVersionInstance == null) ? null : ElementProfilVariableVersionInstance.ValeurDomaine);
            }
        }
		public object ValeurStockee
        {
            get
            {
                // The ?? operator covers two cases, an unbound instance and a bound instance whose
                // stored value is null. Both give String.Empty, so bound controls never receive
                // null.
                return ElementProfilVariableVersionInstance?.ValeurStockee ?? String.Empty;
            }
            set {
                this.ElementProfilVariableVersionInstance.ValeurStockee = value;
            }
        }

        // Propriétés en provenance de l'interface 'IPeriodeVersion':
        public System.Nullable<System.DateTime> DateDebut
        {
            get
            {
                // The model keeps its own date type. ToNullableDateTime converts it for binding,
                // and the getter yields null when no instance is bound.
                return ((ElementProfilVariableVersionInstance == null) ? null : ElementProfilVariableVersionInstance.DateDebut.ToNullableDateTime());
            }
            set {
                // The reverse conversion, FromNullableDateTime, is applied before storing. That
                // lets a null DateTime from the UI be passed back to the model.
                this.ElementProfilVariableVersionInstance.DateDebut = value.FromNullableDateTime();
            }
        }
        public System.Nullable<System.DateTime> DateFin
        {
            get
            {
                return ((ElementProfilVariableVersionInstance == null) ? null : ElementProfilVariableVersionInstance.DateFin.ToNullableDateTime());
            }
            set {
                this.ElementProfilVariableVersionInstance.DateFin = value.FromNullableDateTime();
            }
        }


//------------------------------------------------------------------------------------
// Propriétés décrivant les relations :
        // Role "meta" : ElementProfilVariableVersionMiseAJourPlanPaieDebut
        private MiseAJourPlanPaieBindingObject NewMiseAJourPlanPaieDebut()
        {
            // Factory handed to the link property, used when a new start update is to be created
            // through binding. The wrapper's own CreateObject builds the business object, which is
            // bound before the wrapper is returned.
            MiseAJourPlanPaieBindingObject BindingObject = new MiseAJourPlanPaieBindingObject();
            BindingObject.SetBusinessObject(BindingObject.CreateObject());
            return BindingObject;
        }

        public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaieDebut
        {
            get
            {
                // A fresh link is built on every read. It holds one wrapper when the model has a
                // start update and none otherwise, so two reads return distinct wrapper objects.
                UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> returnValue = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(NewMiseAJourPlanPaieDebut);
                IMiseAJourPlanPaie MiseAJourPlanPaieDebut = (this.ElementProfilVariableVersionInstance == null) ? null : this.ElementProfilVariableVersionInstance.MiseAJourPlanPaieDebut;
                if (MiseAJourPlanPaieDebut != null)
                {
                    MiseAJourPlanPaieBindingObject MiseAJourPlanPaieDebutBindingObject = new MiseAJourPlanPaieBindingObject();
                    MiseAJourPlanPaieDebutBindingObject.SetBusinessObject(MiseAJourPlanPaieDebut);
                    returnValue.Add(MiseAJourPlanPaieDebutBindingObject);
                }
                return returnValue;
            }
        }
        // Role "meta" : ElementProfilVariableVersionMiseAJourPlanPaieFin
        private MiseAJourPlanPaieBindingObject NewMiseAJourPlanPaieFin()
        {
            // Same pattern as the start-update factory, but for the end update of the version
            // window.
            MiseAJourPlanPaieBindingObject BindingObject = new MiseAJourPlanPaieBindingObject();
            BindingObject.SetBusinessObject(BindingObject.CreateObject());
            return BindingObject;
        }

        public UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> MiseAJourPlanPaieFin
        {
            get
            {
                // Zero or one item: the end-update wrapper is added only when the model reference
                // is set.
                UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject> returnValue = new UbiDataBindingLinkProperty<MiseAJourPlanPaieBindingObject>(NewMiseAJourPlanPaieFin);
                IMiseAJourPlanPaie MiseAJourPlanPaieFin = (this.ElementProfilVariableVersionInstance == null) ? null : this.ElementProfilVariableVersionInstance.MiseAJourPlanPaieFin;
                if (MiseAJourPlanPaieFin != null)
                {
                    MiseAJourPlanPaieBindingObject MiseAJourPlanPaieFinBindingObject = new MiseAJourPlanPaieBindingObject();
                    MiseAJourPlanPaieFinBindingObject.SetBusinessObject(MiseAJourPlanPaieFin);
                    returnValue.Add(MiseAJourPlanPaieFinBindingObject);
                }
                return returnValue;
            }
        }
        // Role "meta" : ElementProfilVariableElementProfilVariableVersion
        private ElementProfilVariableBindingObject NewElementProfilVariable()
        {
            // Builds a new parent element wrapper and binds it to a business object made by that
            // wrapper's CreateObject.
            ElementProfilVariableBindingObject BindingObject = new ElementProfilVariableBindingObject();
            BindingObject.SetBusinessObject(BindingObject.CreateObject());
            return BindingObject;
        }

        public UbiDataBindingLinkProperty<ElementProfilVariableBindingObject> ElementProfilVariable
        {
            get
            {
                // LabelProfil reads this link's SingleItem, so this property's contents decide the
                // label path.
                UbiDataBindingLinkProperty<ElementProfilVariableBindingObject> returnValue = new UbiDataBindingLinkProperty<ElementProfilVariableBindingObject>(NewElementProfilVariable);
                IElementProfilVariable ElementProfilVariable = (this.ElementProfilVariableVersionInstance == null) ? null : this.ElementProfilVariableVersionInstance.ElementProfilVariable;
                if (ElementProfilVariable != null)
                {
                    ElementProfilVariableBindingObject ElementProfilVariableBindingObject = new ElementProfilVariableBindingObject();
                    ElementProfilVariableBindingObject.SetBusinessObject(ElementProfilVariable);
                    returnValue.Add(ElementProfilVariableBindingObject);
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
                // A missing InstanceId key gives null rather than an exception. A key that is
                // present must hold a boxed Guid: any other value makes the unboxing cast throw
                // InvalidCastException, and a null value throws NullReferenceException.
                return null;
            }

            // Lecture de l'instance du metier
            System.Guid id = (System.Guid)keys[@"InstanceId"];
            return PaieMainManager.PlanPaieManager.GetElementProfilVariableVersionByPK(id);

        }
        
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The && short-circuits, so the Guid cast runs only when the key exists. The method
            // returns true only when the supplied id equals this wrapper's InstanceId.
            return values.Contains(@"InstanceId") &&
                   ((System.Guid)(values[@"InstanceId"]) == this.InstanceId);
        }

        public override UbiTransactable CreateObject()
        {
            // Creates a new, unsaved version through the plan manager. The NewX factories in other
            // wrappers follow the same pattern with their own types.
            return PaieMainManager.PlanPaieManager.CreateElementProfilVariableVersion();
        }

    }
    /// <summary>
    /// Manager that the binding framework finds through the attribute on
    /// ElementProfilVariableVersionBindingObject. It wraps business objects and narrows the untyped
    /// results of the base class.
    /// </summary>
    public class ElementProfilVariableVersionBindingManager : PaieDataBindingManager
    {
        // Méthodes surchargées
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Création de l'objet de binding
            UbiDataBindingObject BindingObject = new ElementProfilVariableVersionBindingObject();
            // The wrapper is bound to the given transactable before it is returned, so
            // ElementProfilVariableVersionInstance is non-null afterwards only if that
            // transactable implements IElementProfilVariableVersion.
            BindingObject.SetBusinessObject(transactable);
            return BindingObject;
        }

        public override Type DataBindingObjectType
        {
            get
            {
                return typeof(ElementProfilVariableVersionBindingObject);
            }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Verification des champs primaires
            if (!keys.Contains(@"InstanceId"))
            {
                // Same key rule as in the binding object: null when InstanceId is absent, and a
                // cast failure when its value is not a Guid.
                return null;
            }

            // Lecture de l'instance du metier
            System.Guid id = (System.Guid)keys[@"InstanceId"];
            return PaieMainManager.PlanPaieManager.GetElementProfilVariableVersionByPK(id);

        }

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public List<ElementProfilVariableVersionBindingObject> SelectObjects()
        {
            // Each item from the base select is cast. An item of another wrapper type would throw
            // InvalidCastException instead of being skipped.
            return base.SelectObjects().ConvertAll(
                delegate(UbiDataBindingObject item)
                {
                    return (ElementProfilVariableVersionBindingObject)item;
                }
            );
        }


        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public new ElementProfilVariableVersionBindingObject Select(IDictionary keys)
        {
			// 'new' hides the base Select, so only callers typed as this manager get the typed
			// result. Calls through the base type get the untyped overload.
			return (ElementProfilVariableVersionBindingObject)base.Select(keys);
		}
    }
}
