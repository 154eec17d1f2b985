/*
 * Exposes an employee inactivity period of the DADS-U declaration for data binding. It covers the
 * employee id, the start and end dates, a reason code, the validity date of that reason, and a
 * single-item link to the employee. Getters return null, Guid.Empty or an empty string when no
 * business object is attached, while setters write directly to the business object and need one
 * attached. Dates are converted between UbiDate values and nullable DateTime in both directions.
 * Records are looked up by "InstanceId" and created through
 * PaieMainManager.DeclarationDADSUManager, from both the binding object and its manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDADSU;
using System.ComponentModel;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Binding object UDO (Ubiquis Data Object) de la classe métier DADSUSalariePeriodeInactivite.
    /// </summary>
    
    [Serializable]
    [UbiDataBindingManagerType(typeof(DADSUSalariePeriodeInactiviteBindingManager))]
    [UbiDataBindingFactoryName("IDADSUSalariePeriodeInactivite")]
    public sealed class DADSUSalariePeriodeInactiviteBindingObject : PaieDataBindingObject
    {
        public DADSUSalariePeriodeInactiviteBindingObject()
            : base()
        {
        }

        /// <summary>
        /// The as-cast gives null when nothing is attached or when the attached object is not an
        /// inactivity period, and every getter checks for that.
        /// </summary>
        public IDADSUSalariePeriodeInactivite DADSUSalariePeriodeInactiviteInstance
        {
            get
            {
                return Transactable as IDADSUSalariePeriodeInactivite;
            }
        }

        /// <summary>
        /// Identifiant du salarié associé à la période d'inactivité.
        /// </summary>
        public Guid IdDADSUSalarie
        {
            get
            {
                // Guid.Empty here means that no inactivity period is attached.
                return DADSUSalariePeriodeInactiviteInstance?.IdDADSUSalarie ?? Guid.Empty;
            }

            set
            {
                // Setters have no null check, so SetBusinessObject must have attached an
                // inactivity period first or the assignment throws NullReferenceException.
                DADSUSalariePeriodeInactiviteInstance.IdDADSUSalarie = value;
            }
        }

        /// <summary>
        /// Date de début de période d'inactivité.
        /// </summary>
        public Nullable<DateTime> DateDebut
        {
            get
            {
                // With no instance the date is null; otherwise the stored UbiDate is converted, so
                // an unset date also reads as null.
                if (DADSUSalariePeriodeInactiviteInstance == null)
                    return null;
                else
                    return UbiDate.ToNullableDateTime(DADSUSalariePeriodeInactiviteInstance.DateDebut);
            }

            set
            {
                DADSUSalariePeriodeInactiviteInstance.DateDebut = UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Date de fin de période d'inactivité.
        /// </summary>
        public Nullable<DateTime> DateFin
        {
            get
            {
                if (DADSUSalariePeriodeInactiviteInstance == null)
                    return null;
                else
                    return UbiDate.ToNullableDateTime(DADSUSalariePeriodeInactiviteInstance.DateFin);
            }

            set
            {
                DADSUSalariePeriodeInactiviteInstance.DateFin = UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Code motif d'entrée ou de fin de période d'inactivité.
        /// </summary>
        public string Motif
        {
            get
            {
                // A missing instance and a null code both read as an empty string.
                return DADSUSalariePeriodeInactiviteInstance?.Motif ?? "";
            }

            set
            {
                DADSUSalariePeriodeInactiviteInstance.Motif = value;
            }
        }

        /// <summary>
        /// Date de validité du motif d'entrée ou de fin de période d'emploi indiqué dans la zonne 4443.
        /// </summary>
        public Nullable<DateTime> DateValidite
        {
            get
            {
                // The validity date follows the same null and conversion rules as DateDebut and
                // DateFin.
                if (DADSUSalariePeriodeInactiviteInstance == null)
                    return null;
                else
                    return UbiDate.ToNullableDateTime(DADSUSalariePeriodeInactiviteInstance.DateValidite);
            }

            set
            {
                DADSUSalariePeriodeInactiviteInstance.DateValidite = UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// This is the add factory for the employee link: the new wrapper attaches an employee
        /// business object from its own CreateObject.
        /// </summary>
        private DADSUSalarieBindingObject NewDADSUSalarie()
        {
            DADSUSalarieBindingObject dadsuSalarieBindingObject = new DADSUSalarieBindingObject();
            dadsuSalarieBindingObject.SetBusinessObject(dadsuSalarieBindingObject.CreateObject());
            return dadsuSalarieBindingObject;
        }

        /// <summary>
        /// Référence vers le Salarie.
        /// </summary>
        public UbiDataBindingLinkProperty<DADSUSalarieBindingObject> DADSUSalarie
        {
            get
            {
                // A fresh link is built on each read and holds one wrapper when an employee is
                // referenced, and none when the instance or the reference is null.
                UbiDataBindingLinkProperty<DADSUSalarieBindingObject> myCall =
                    new UbiDataBindingLinkProperty<DADSUSalarieBindingObject>(NewDADSUSalarie);
                IDADSUSalarie value = DADSUSalariePeriodeInactiviteInstance?.DADSUSalarie;
                // Ajoute l'instance à la collection si la valeur est non nulle.
                if (value != null)
                {
                    DADSUSalarieBindingObject bo = new DADSUSalarieBindingObject();
                    bo.SetBusinessObject(value);
                    myCall.Add(bo);
                }

                return myCall;
            }
        }
        /// <summary>
        /// Without an "InstanceId" entry this returns null; a value that is not a boxed Guid, null
        /// included, makes the cast throw.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            Guid instanceId = (Guid) keys["InstanceId"];
            return PaieMainManager.DeclarationDADSUManager.GetDADSUSalariePeriodeInactiviteByPK(instanceId);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The && stops the cast when the key is missing, and the result is true only when the
            // stored Guid equals this object's InstanceId.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            // New inactivity periods are always created by the declaration manager, including the
            // one made by the employee link's factory path.
            return PaieMainManager.DeclarationDADSUManager.CreateDADSUSalariePeriodeInactivite();
        }
    }

    /// <summary>
    /// Classe manager du binding object DADSUSalariePeriodeInactivite.
    /// </summary>
    public class DADSUSalariePeriodeInactiviteBindingManager : PaieDataBindingManager
    {
        public DADSUSalariePeriodeInactiviteBindingManager()
        {
        }


        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // A business object handed over by the base manager is wrapped in an inactivity-period
            // binding object.
            UbiDataBindingObject newBindingObject = new DADSUSalariePeriodeInactiviteBindingObject();
            newBindingObject.SetBusinessObject(transactable);
            return newBindingObject;
        }

        public override Type DataBindingObjectType
        {
            get
            {
                return typeof (DADSUSalariePeriodeInactiviteBindingObject);
            }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            Guid instanceId = (Guid) keys["InstanceId"];
            return PaieMainManager.DeclarationDADSUManager.GetDADSUSalariePeriodeInactiviteByPK(instanceId);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<DADSUSalariePeriodeInactiviteBindingObject> SelectObjects()
        {
            // Each base item is cast, so an item of another binding type raises
            // InvalidCastException.
            return
                base.SelectObjects().ConvertAll<DADSUSalariePeriodeInactiviteBindingObject>(
                    item => (DADSUSalariePeriodeInactiviteBindingObject) item);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public DADSUSalariePeriodeInactiviteBindingObject Select(IDictionary keys)
        {
            // A null returned by base.Select stays null after the cast.
            return (DADSUSalariePeriodeInactiviteBindingObject) base.Select(keys);
        }
    }
}
