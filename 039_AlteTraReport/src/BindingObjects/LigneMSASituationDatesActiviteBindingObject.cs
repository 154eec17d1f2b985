/*
 * Exposes one activity-dates line of the MSA declaration to report data binding. The sealed
 * binding object reads and writes the wrapped entity's start and end dates, their initial
 * counterparts and two contract-termination reason strings. Its manager builds such wrappers and
 * looks entities up by key. Every read goes through LigneMSASituationDatesActiviteInstance, a
 * type-checked view of the inherited Transactable, so getters return null or an empty string when
 * nothing of this entity type is wrapped. Dates cross between the entity's representation and
 * DateTime? through UbiDate in both directions. Lookup and creation are delegated to
 * PaieMainManager.DeclarationMSAManager, keyed by a Guid stored under "InstanceId".
 */
using AlteTra.Model.DeclarationMSA;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects {

    /// <summary>
    /// Classe d'encapsulation pour l'entité métier LigneMSASituationDatesActivite
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(LigneMSASituationDatesActiviteBindingManager)), UbiDataBindingFactoryName("ILigneMSASituationDatesActivite")]
    public sealed class LigneMSASituationDatesActiviteBindingObject : LigneMSASalarieBindingObject {

        /// <summary>
        /// Constructeur de LigneMSASituationDatesActiviteBindingObject
        /// </summary>
        public LigneMSASituationDatesActiviteBindingObject() : base() { }

        /// <summary>
        /// Objet métier encapsulé
        /// </summary>
        public ILigneMSASituationDatesActivite LigneMSASituationDatesActiviteInstance => this.Transactable as ILigneMSASituationDatesActivite;

        /// <summary>
        /// Null when no entity of this type is wrapped; otherwise the entity's start date converted
        /// by UbiDate.ToNullableDateTime. Writing converts back with UbiDate.FromNullableDateTime
        /// and needs a wrapped entity, because the setter dereferences the instance with no null
        /// check and throws NullReferenceException without one.
        /// </summary>
        public DateTime? DateDebutActivite
        {
            get
            {
                // The instance property re-runs the as-cast on every access, so this guard is what
                // keeps the conversion from dereferencing a missing entity.
                if (LigneMSASituationDatesActiviteInstance == null) return null;
                return UbiDate.ToNullableDateTime(LigneMSASituationDatesActiviteInstance.DateDebutActivite);
            }
            set => LigneMSASituationDatesActiviteInstance.DateDebutActivite = UbiDate.FromNullableDateTime(value);
        }

        /// <summary>
        /// Same read and write path as DateDebutActivite, applied to the end date; a null written
        /// value is handed to UbiDate as is.
        /// </summary>
        public DateTime? DateFinActivite
        {
            get
            {
                if (LigneMSASituationDatesActiviteInstance == null) return null;
                return UbiDate.ToNullableDateTime(LigneMSASituationDatesActiviteInstance.DateFinActivite);
            }
            set => LigneMSASituationDatesActiviteInstance.DateFinActivite = UbiDate.FromNullableDateTime(value);
        }

        /// <summary>
        /// A separate entity field from DateDebutActivite; through this wrapper, writing one never
        /// changes the other.
        /// </summary>
        public DateTime? DateDebutActiviteInitiale
        {
            get
            {
                if (LigneMSASituationDatesActiviteInstance == null) return null;
                return UbiDate.ToNullableDateTime(LigneMSASituationDatesActiviteInstance.DateDebutActiviteInitiale);
            }
            set => LigneMSASituationDatesActiviteInstance.DateDebutActiviteInitiale = UbiDate.FromNullableDateTime(value);
        }

        /// <summary>
        /// Mirrors DateFinActivite on its own field, with the same null result for an unwrapped
        /// line.
        /// </summary>
        public DateTime? DateFinActiviteInitiale
        {
            get
            {
                if (LigneMSASituationDatesActiviteInstance == null) return null;
                return UbiDate.ToNullableDateTime(LigneMSASituationDatesActiviteInstance.DateFinActiviteInitiale);
            }
            set => LigneMSASituationDatesActiviteInstance.DateFinActiviteInitiale = UbiDate.FromNullableDateTime(value);
        }

        /// <summary>
        /// Read through ?. and ??, so a missing entity and a null stored reason both come out as an
        /// empty string. The written value is passed to the entity unchanged, null included.
        /// </summary>
        public string MotifRuptureContratTravail
        {
            get { return this.LigneMSASituationDatesActiviteInstance?.MotifRuptureContratTravail ?? ""; }
            set
            {
                this.LigneMSASituationDatesActiviteInstance.MotifRuptureContratTravail = value;
            }
        }

        /// <summary>
        /// Has the same empty-string fallback as MotifRuptureContratTravail. For example, a stored
        /// null reads back as "", so a read-then-write round trip stores "" rather than null.
        /// </summary>
        public string MotifRuptureContratTravailInitial
        {
            get { return this.LigneMSASituationDatesActiviteInstance?.MotifRuptureContratTravailInitial ?? ""; }
            set
            {
                this.LigneMSASituationDatesActiviteInstance.MotifRuptureContratTravailInitial = value;
            }
        }

        /// <summary>
        /// Returns null without calling the store when the dictionary lacks "InstanceId". Otherwise
        /// the value is unboxed as a Guid: a value of another type throws InvalidCastException and
        /// a null value throws NullReferenceException. The entity is then loaded by primary key.
        /// The manager's override below has the same body.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            var id = (System.Guid)keys["InstanceId"];

            var ds = PaieMainManager.DeclarationMSAManager.GetLigneMSASituationDatesActiviteByPK(id);
            return ds;
        }

        /// <summary>
        /// Est-ce que la clé se trouve dans l'objet métier ?
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Because && short-circuits, a missing key returns false before the cast runs. With
            // the key present, the result is true only when the Guid equals this object's
            // InstanceId, e.g. the same Guid gives true and any other Guid gives false.
            return values.Contains("InstanceId") && ((System.Guid)values["InstanceId"] == this.InstanceId);
        }

        /// <summary>
        /// Création d'un objet transactable
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            // Obtains a new entity from the declaration manager; this method does not attach it to
            // the current binding object.
            return PaieMainManager.DeclarationMSAManager.CreateLigneMSASituationDatesActivite();
        }
    }

    /// <summary>
    /// Binding manager pour les objets LigneMSASituationDatesActiviteBindingObject
    /// </summary>
    public class LigneMSASituationDatesActiviteBindingManager : LigneMSASalarieBindingManager {

        /// <summary>
        /// Constructeur de LigneMSASituationDatesActiviteBindingManager
        /// </summary>
        public LigneMSASituationDatesActiviteBindingManager() : base() { }

        /// <summary>
        /// Builds a fresh wrapper for an existing entity and hands it the entity through
        /// SetBusinessObject before returning it.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            var instance = new LigneMSASituationDatesActiviteBindingObject();
            instance.SetBusinessObject(transactable);
            return instance;
        }

        /// <summary>
        /// Reports the concrete type that NewBindingObject creates; the two must name the same
        /// class.
        /// </summary>
        public override System.Type DataBindingObjectType
        {
            get
            {
                return typeof(LigneMSASituationDatesActiviteBindingObject);
            }
        }

        /// <summary>
        /// Same lookup as the binding object's SelectObject: null when "InstanceId" is absent,
        /// otherwise the entity for that Guid, with the same cast failures.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            var id = (System.Guid)keys["InstanceId"];

            var ds = PaieMainManager.DeclarationMSAManager.GetLigneMSASituationDatesActiviteByPK(id);
            return ds;
        }

        /// <summary>
        /// Narrows the base list by casting each item. An item of another binding type throws
        /// InvalidCastException, and an empty base list gives an empty list.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<LigneMSASituationDatesActiviteBindingObject> SelectObjects()
        {
            return base.SelectObjects().ConvertAll((item) => (LigneMSASituationDatesActiviteBindingObject)item);
        }

        /// <summary>
        /// A direct cast of the base result. A null result passes through as null, and a wrapper of
        /// another type throws InvalidCastException.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public LigneMSASituationDatesActiviteBindingObject Select(IDictionary keys)
        {
            return (LigneMSASituationDatesActiviteBindingObject)base.Select(keys);
        }
    }
}
