/*
 * Wraps a declaration-line business object, reached through the inherited Transactable, as a
 * bindable object. Its properties pass straight through to ILigneMSAFacteurRisquePenibilite: a
 * period, an activity period and ten FacteurRisque codes, each paired with an Initial(e)
 * counterpart. Getters tolerate a missing or mismatched business object by returning "" for
 * strings and null for dates, while setters write through without any check. The binding manager
 * builds wrappers and attaches the business object with SetBusinessObject. Both classes look
 * records up by the "InstanceId" key through PaieMainManager.DeclarationMSAManager, and dates go
 * through UbiDate in both directions.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using System.Collections;
using System.ComponentModel;
using AlteTra.Model.DeclarationMSA;


namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Wrapper  LigneMSAFacteurRisquePenibiliteBindingObject
    /// </summary>
    ///
    [Serializable]    
    [UbiDataBindingManagerType(typeof(LigneMSAFacteurRisquePenibiliteBindingManager))]
    [UbiDataBindingFactoryName("ILigneMSAFacteurRisquePenibilite")]
    public sealed class LigneMSAFacteurRisquePenibiliteBindingObject
        : LigneMSASalarieBindingObject
    {

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public LigneMSAFacteurRisquePenibiliteBindingObject()
            : base()
        {
        }

        /// <summary>
         /// Retourne l'instance du service métier 
         /// </summary>
        public ILigneMSAFacteurRisquePenibilite LigneMSAFacteurRisquePenibiliteInstance
        {
            // Nothing is cached: the cast is redone on every access, so the result always follows
            // whichever Transactable is currently attached.
            get
            {
                // The as operator yields null instead of throwing when Transactable is null or
                // does not implement the interface. Every getter below turns that null into a
                // default value, and every setter dereferences it unchecked.
                return Transactable as ILigneMSAFacteurRisquePenibilite;
            }
        }       

        #region Propriétés

        /// <summary>
        /// Propriété UniteGestionMSA
        /// </summary>
       
        public string UniteGestionMSA
        {
            get
            {
                // The ?. returns null when no business object is attached, and ?? maps both that
                // case and a null stored value to "". A bound control therefore never receives
                // null for this field and cannot tell those two cases apart.
                return LigneMSAFacteurRisquePenibiliteInstance?.UniteGestionMSA ?? "";
            }
            set
            {
                // No null check here or in any other setter of this class. Assigning before a
                // matching business object has been attached with SetBusinessObject throws
                // NullReferenceException.
                LigneMSAFacteurRisquePenibiliteInstance.UniteGestionMSA = value;
            }
        }

        /// <summary>
        /// Propriété UniteGestionMSAInitiale
        /// </summary>
       
        public string UniteGestionMSAInitiale
        {
            get
            {
                // Read exactly like UniteGestionMSA, but from the separate Initiale member; this
                // wrapper stores the two values independently and never compares or copies one
                // into the other.
                return LigneMSAFacteurRisquePenibiliteInstance?.UniteGestionMSAInitiale ?? "";
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.UniteGestionMSAInitiale = value;
            }
        }

        /// <summary>
        /// Propriété DateDebutPeriode
        /// </summary> 
        public Nullable<DateTime> DateDebutPeriode
        {
            get
            {
                // When no business object is attached, the conditional returns null directly
                // without calling UbiDate. Otherwise the stored value is converted by
                // UbiDate.ToNullableDateTime.
                return LigneMSAFacteurRisquePenibiliteInstance != null ? Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(LigneMSAFacteurRisquePenibiliteInstance.DateDebutPeriode) : default(Nullable<DateTime>); 
            }
            set
            {
                // The reverse conversion: a null value is handed as is to
                // UbiDate.FromNullableDateTime, and whatever that returns is stored on the
                // business object.
                LigneMSAFacteurRisquePenibiliteInstance.DateDebutPeriode = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Propriété DateDebutPeriodeInitiale
        /// </summary> 
        public Nullable<DateTime> DateDebutPeriodeInitiale
        {
            get
            {
                // Same null-guarded conversion as DateDebutPeriode, applied to the Initiale copy
                // of the period start.
                return LigneMSAFacteurRisquePenibiliteInstance != null ? Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(LigneMSAFacteurRisquePenibiliteInstance.DateDebutPeriodeInitiale) : default(Nullable<DateTime>); 
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.DateDebutPeriodeInitiale = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Propriété DateFinPeriode
        /// </summary> 
        public Nullable<DateTime> DateFinPeriode
        {
            get
            {
                // End of the declared period, handled exactly like its start; the wrapper does not
                // check that the end falls after the start.
                return LigneMSAFacteurRisquePenibiliteInstance != null ? Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(LigneMSAFacteurRisquePenibiliteInstance.DateFinPeriode) : default(Nullable<DateTime>); 
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.DateFinPeriode = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Propriété DateFinPeriodeInitiale
        /// </summary> 
        public Nullable<DateTime> DateFinPeriodeInitiale
        {
            get
            {
                return LigneMSAFacteurRisquePenibiliteInstance != null ? Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(LigneMSAFacteurRisquePenibiliteInstance.DateFinPeriodeInitiale) : default(Nullable<DateTime>); 
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.DateFinPeriodeInitiale = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Propriété DateDebutActivitePenibilite
        /// </summary> 
        public Nullable<DateTime> DateDebutActivitePenibilite
        {
            get
            {
                // The activity dates are separate members from the DateDebutPeriode/DateFinPeriode
                // pair; setting one pair leaves the other untouched.
                return LigneMSAFacteurRisquePenibiliteInstance != null ? Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(LigneMSAFacteurRisquePenibiliteInstance.DateDebutActivitePenibilite) : default(Nullable<DateTime>); 
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.DateDebutActivitePenibilite = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Propriété DateDebutActivitePenibiliteInitiale
        /// </summary> 
        public Nullable<DateTime> DateDebutActivitePenibiliteInitiale
        {
            get
            {
                return LigneMSAFacteurRisquePenibiliteInstance != null ? Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(LigneMSAFacteurRisquePenibiliteInstance.DateDebutActivitePenibiliteInitiale) : default(Nullable<DateTime>); 
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.DateDebutActivitePenibiliteInitiale = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Propriété DateFinActivitePenibilite
        /// </summary> 
        public Nullable<DateTime> DateFinActivitePenibilite
        {
            get
            {
                // As with the period, no ordering between start and end of activity is enforced
                // here.
                return LigneMSAFacteurRisquePenibiliteInstance != null ? Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(LigneMSAFacteurRisquePenibiliteInstance.DateFinActivitePenibilite) : default(Nullable<DateTime>); 
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.DateFinActivitePenibilite = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Propriété DateFinActivitePenibiliteInitiale
        /// </summary> 
        public Nullable<DateTime> DateFinActivitePenibiliteInitiale
        {
            get
            {
                return LigneMSAFacteurRisquePenibiliteInstance != null ? Valdera.Kernel.DateTime.UbiDate.ToNullableDateTime(LigneMSAFacteurRisquePenibiliteInstance.DateFinActivitePenibiliteInitiale) : default(Nullable<DateTime>); 
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.DateFinActivitePenibiliteInitiale = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Propriété FacteurRisque1
        /// </summary>
       
        public string FacteurRisque1
        {
            get
            {
                // FacteurRisque1 through FacteurRisque10 all follow this pattern: a string code
                // read with ?. and ??, so an unset code and a detached wrapper both show as "".
                return LigneMSAFacteurRisquePenibiliteInstance?.FacteurRisque1 ?? "";
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.FacteurRisque1 = value;
            }
        }

        /// <summary>
        /// Propriété FacteurRisque1Initial
        /// </summary>
       
        public string FacteurRisque1Initial
        {
            get
            {
                // Each numbered factor has an Initial twin read and written through its own
                // member; for example, setting FacteurRisque1 to a new code leaves
                // FacteurRisque1Initial unchanged.
                return LigneMSAFacteurRisquePenibiliteInstance?.FacteurRisque1Initial ?? "";
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.FacteurRisque1Initial = value;
            }
        }

        /// <summary>
        /// Propriété FacteurRisque2
        /// </summary>
       
        public string FacteurRisque2
        {
            get
            {
                return LigneMSAFacteurRisquePenibiliteInstance?.FacteurRisque2 ?? "";
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.FacteurRisque2 = value;
            }
        }

        /// <summary>
        /// Propriété FacteurRisque2Initial
        /// </summary>
       
        public string FacteurRisque2Initial
        {
            get
            {
                return LigneMSAFacteurRisquePenibiliteInstance?.FacteurRisque2Initial ?? "";
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.FacteurRisque2Initial = value;
            }
        }

        /// <summary>
        /// Propriété FacteurRisque3
        /// </summary>
       
        public string FacteurRisque3
        {
            get
            {
                return LigneMSAFacteurRisquePenibiliteInstance?.FacteurRisque3 ?? "";
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.FacteurRisque3 = value;
            }
        }

        /// <summary>
        /// Propriété FacteurRisque3Initial
        /// </summary>
       
        public string FacteurRisque3Initial
        {
            get
            {
                return LigneMSAFacteurRisquePenibiliteInstance?.FacteurRisque3Initial ?? "";
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.FacteurRisque3Initial = value;
            }
        }

        /// <summary>
        /// Propriété FacteurRisque4
        /// </summary>
       
        public string FacteurRisque4
        {
            get
            {
                return LigneMSAFacteurRisquePenibiliteInstance?.FacteurRisque4 ?? "";
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.FacteurRisque4 = value;
            }
        }

        /// <summary>
        /// Propriété FacteurRisque4Initial
        /// </summary>
       
        public string FacteurRisque4Initial
        {
            get
            {
                return LigneMSAFacteurRisquePenibiliteInstance?.FacteurRisque4Initial ?? "";
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.FacteurRisque4Initial = value;
            }
        }

        /// <summary>
        /// Propriété FacteurRisque5
        /// </summary>
       
        public string FacteurRisque5
        {
            get
            {
                return LigneMSAFacteurRisquePenibiliteInstance?.FacteurRisque5 ?? "";
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.FacteurRisque5 = value;
            }
        }

        /// <summary>
        /// Propriété FacteurRisque5Initial
        /// </summary>
       
        public string FacteurRisque5Initial
        {
            get
            {
                return LigneMSAFacteurRisquePenibiliteInstance?.FacteurRisque5Initial ?? "";
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.FacteurRisque5Initial = value;
            }
        }

        /// <summary>
        /// Propriété FacteurRisque6
        /// </summary>
       
        public string FacteurRisque6
        {
            get
            {
                return LigneMSAFacteurRisquePenibiliteInstance?.FacteurRisque6 ?? "";
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.FacteurRisque6 = value;
            }
        }

        /// <summary>
        /// Propriété FacteurRisque6Initial
        /// </summary>
       
        public string FacteurRisque6Initial
        {
            get
            {
                return LigneMSAFacteurRisquePenibiliteInstance?.FacteurRisque6Initial ?? "";
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.FacteurRisque6Initial = value;
            }
        }

        /// <summary>
        /// Propriété FacteurRisque7
        /// </summary>
       
        public string FacteurRisque7
        {
            get
            {
                return LigneMSAFacteurRisquePenibiliteInstance?.FacteurRisque7 ?? "";
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.FacteurRisque7 = value;
            }
        }

        /// <summary>
        /// Propriété FacteurRisque7Initial
        /// </summary>
       
        public string FacteurRisque7Initial
        {
            get
            {
                return LigneMSAFacteurRisquePenibiliteInstance?.FacteurRisque7Initial ?? "";
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.FacteurRisque7Initial = value;
            }
        }

        /// <summary>
        /// Propriété FacteurRisque8
        /// </summary>
       
        public string FacteurRisque8
        {
            get
            {
                return LigneMSAFacteurRisquePenibiliteInstance?.FacteurRisque8 ?? "";
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.FacteurRisque8 = value;
            }
        }

        /// <summary>
        /// Propriété FacteurRisque8Initial
        /// </summary>
       
        public string FacteurRisque8Initial
        {
            get
            {
                return LigneMSAFacteurRisquePenibiliteInstance?.FacteurRisque8Initial ?? "";
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.FacteurRisque8Initial = value;
            }
        }

        /// <summary>
        /// Propriété FacteurRisque9
        /// </summary>
       
        public string FacteurRisque9
        {
            get
            {
                return LigneMSAFacteurRisquePenibiliteInstance?.FacteurRisque9 ?? "";
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.FacteurRisque9 = value;
            }
        }

        /// <summary>
        /// Propriété FacteurRisque9Initial
        /// </summary>
       
        public string FacteurRisque9Initial
        {
            get
            {
                return LigneMSAFacteurRisquePenibiliteInstance?.FacteurRisque9Initial ?? "";
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.FacteurRisque9Initial = value;
            }
        }

        /// <summary>
        /// Propriété FacteurRisque10
        /// </summary>
       
        public string FacteurRisque10
        {
            get
            {
                // The tenth and last factor slot; code that enumerates all factors must cover
                // FacteurRisque1 to FacteurRisque10 and their ten Initial twins.
                return LigneMSAFacteurRisquePenibiliteInstance?.FacteurRisque10 ?? "";
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.FacteurRisque10 = value;
            }
        }

        /// <summary>
        /// Propriété FacteurRisque10Initial
        /// </summary>
       
        public string FacteurRisque10Initial
        {
            get
            {
                return LigneMSAFacteurRisquePenibiliteInstance?.FacteurRisque10Initial ?? "";
            }
            set
            {
                LigneMSAFacteurRisquePenibiliteInstance.FacteurRisque10Initial = value;
            }
        }
        
        #endregion

        /// <summary>
        /// Loads a business object by key on behalf of the binding framework. Only the "InstanceId"
        /// entry is used, and any other keys in the dictionary are ignored.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A dictionary without the key yields null rather than an exception; for example, a
            // dictionary holding only "Id" returns null.
            if (!keys.Contains("InstanceId")) return null;
            // This is an unboxing cast: the entry must hold a boxed Guid. A null entry, or the
            // Guid's text as a string, throws at this line.
            Guid id = (Guid)keys["InstanceId"];
            // The lookup itself is delegated to DeclarationMSAManager; what comes back for an id
            // with no record is decided there.
            return PaieMainManager.DeclarationMSAManager.GetLigneMSAFacteurRisquePenibilite(id);
        }

        /// <summary>
        /// Tells the framework whether a values dictionary targets this very record, by comparing
        /// its key with the inherited InstanceId.
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The && short-circuits, so the cast runs only when the key exists. With values
            // holding "InstanceId" = X and this InstanceId also X, the result is true; a missing
            // key or a different Guid gives false.
            return (values.Contains("InstanceId") && ((Guid)(values["InstanceId"])).Equals(InstanceId));
        }

        /// <summary>
        /// Creates a fresh business object through the manager; the new object is returned only and
        /// is not attached to this wrapper here.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationMSAManager.CreateLigneMSAFacteurRisquePenibilite();
        }

    }

    /// <summary>
    /// BindingManager de LigneMSAFacteurRisquePenibiliteBindingObject
    /// </summary>
    public class LigneMSAFacteurRisquePenibiliteBindingManager : LigneMSASalarieBindingManager
    {

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public LigneMSAFacteurRisquePenibiliteBindingManager()
            : base()
        {
        }

        /// <summary>
        /// Factory the binding framework calls to wrap one business object in a new
        /// LigneMSAFacteurRisquePenibiliteBindingObject.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject bindingObject = new LigneMSAFacteurRisquePenibiliteBindingObject();
            // Must follow construction: until this call the new wrapper has no Transactable, so
            // its getters return defaults and its setters throw.
            bindingObject.SetBusinessObject(transactable);
            // The returned object is typed as the base UbiDataBindingObject; callers wanting the
            // concrete properties cast it, as Select and SelectObjects below do.
            return bindingObject;
        }
        
        public override Type DataBindingObjectType
        {
            // Names the wrapper type this manager produces; it mirrors the
            // UbiDataBindingManagerType attribute on the wrapper, which points back to this
            // manager.
            get { return typeof(LigneMSAFacteurRisquePenibiliteBindingObject); }
        }

        /// <summary>
        /// Same key handling as the wrapper's SelectObject: null when "InstanceId" is absent, and
        /// an exception when its value is not a Guid. Both copies need to change together.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId")) return null;
            Guid id = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationMSAManager.GetLigneMSAFacteurRisquePenibilite(id);
        }

        /// <summary>
        /// The System.ComponentModel DataObjectMethod attribute marks this as a default Select
        /// method, so design-time data-source tools can discover it.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new System.Collections.Generic.List<LigneMSAFacteurRisquePenibiliteBindingObject> SelectObjects()
        {
            // Declared with new, so the base method is hidden rather than overridden, and a caller
            // holding a base-typed manager still reaches the base version. ConvertAll returns a
            // new list of the same length, casting each item; any item of another binding type
            // throws InvalidCastException.
            return base.SelectObjects().ConvertAll<LigneMSAFacteurRisquePenibiliteBindingObject>(item => (LigneMSAFacteurRisquePenibiliteBindingObject)item);
        }

        /// <summary>
        /// Also flagged as a default Select method; it takes the same key dictionary as
        /// SelectObject but returns the wrapped binding object instead of the raw business object.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new LigneMSAFacteurRisquePenibiliteBindingObject Select(System.Collections.IDictionary keys)
        {
            // A reference cast: a null from base.Select passes through as null, while a result of
            // another binding type throws InvalidCastException.
            return (LigneMSAFacteurRisquePenibiliteBindingObject)base.Select(keys);
        }

    }
}
