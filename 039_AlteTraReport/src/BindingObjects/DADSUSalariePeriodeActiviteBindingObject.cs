/*
 * Exposes an employee activity period of the DADS-U declaration for data binding. It covers the
 * period's start and end dates, its fiscal dates, its entry and exit reasons and the employee id,
 * plus a link to the employee and a collection of the contract/organism periods that belong to it.
 * Dates move between the business object's UbiDate values and nullable DateTime through UbiDate
 * conversions in both directions. Children are wrapped one by one on each read, and new children
 * made through the collection's factory receive this period's InstanceId as their parent id.
 * Lookup and creation go through PaieMainManager.DeclarationDADSUManager from both the binding
 * object and its manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDADSU;
using System.ComponentModel;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Binding object UDO (Ubiquis Data Object) de la classe métier DADSUSalariePeriodeActivite.
    /// </summary>
    
    [Serializable]
    [UbiDataBindingManagerType(typeof(DADSUSalariePeriodeActiviteBindingManager))]
    [UbiDataBindingFactoryName("IDADSUSalariePeriodeActivite")]
    public sealed class DADSUSalariePeriodeActiviteBindingObject : PaieDataBindingObject
    {
        public DADSUSalariePeriodeActiviteBindingObject()
            : base()
        {
        }

        /// <summary>
        /// The as-cast returns null when nothing is attached or when the attached object is not an
        /// activity period, and every getter tests this first.
        /// </summary>
        public IDADSUSalariePeriodeActivite DADSUSalariePeriodeActiviteInstance
        {
            get
            {
                return Transactable as IDADSUSalariePeriodeActivite;
            }
        }

        /// <summary>
        /// Spécifie la date de début d'une période d'activité.
        /// </summary>
        public Nullable<DateTime> DateDebut
        {
            get
            {
                // A missing business object yields null, the same result as a converted unset
                // date, so a bound date field simply shows empty.
                if (DADSUSalariePeriodeActiviteInstance == null)
                    return null;
                else
                    return UbiDate.ToNullableDateTime(DADSUSalariePeriodeActiviteInstance.DateDebut);
            }

            set
            {
                // A null value goes through UbiDate.FromNullableDateTime like any other value, but
                // the instance must already be attached or this throws NullReferenceException.
                DADSUSalariePeriodeActiviteInstance.DateDebut = UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Spécifie la date de fin d'une période d'activité.
        /// </summary>
        public Nullable<DateTime> DateFin
        {
            get
            {
                if (DADSUSalariePeriodeActiviteInstance == null)
                    return null;
                else
                    return UbiDate.ToNullableDateTime(DADSUSalariePeriodeActiviteInstance.DateFin);
            }

            set
            {
                DADSUSalariePeriodeActiviteInstance.DateFin = UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Spécifie le motif d'entrée en contrat d'un salarié.
        /// </summary>
        public string MotifDebut
        {
            get
            {
                // Both a missing instance and a null reason come back as an empty string, so bound
                // text fields never receive null.
                return DADSUSalariePeriodeActiviteInstance?.MotifDebut ?? "";
            }

            set
            {
                DADSUSalariePeriodeActiviteInstance.MotifDebut = value;
            }
        }

        /// <summary>
        /// Spécifie le motif de fin de contrat d'un salarié.
        /// </summary>
        public string MotifFin
        {
            get
            {
                return DADSUSalariePeriodeActiviteInstance?.MotifFin ?? "";
            }

            set
            {
                DADSUSalariePeriodeActiviteInstance.MotifFin = value;
            }
        }

        /// <summary>
        /// Spécifie l'identifiant de identifiant du salarié.
        /// </summary>
        public Guid IdDADSUSalarie
        {
            get
            {
                // Guid.Empty here means that no activity period is attached.
                return DADSUSalariePeriodeActiviteInstance?.IdDADSUSalarie ?? Guid.Empty;
            }

            set
            {
                DADSUSalariePeriodeActiviteInstance.IdDADSUSalarie = value;
            }
        }

        /// <summary>
        /// Spécifie la date de début fiscale d'une période d'activité.
        /// </summary>
        public Nullable<DateTime> DateDebutFiscal
        {
            get
            {
                // The fiscal dates follow the same conversion and null rules as DateDebut and
                // DateFin.
                if (DADSUSalariePeriodeActiviteInstance == null)
                    return null;
                else
                    return UbiDate.ToNullableDateTime(DADSUSalariePeriodeActiviteInstance.DateDebutFiscal);
            }

            set
            {
                DADSUSalariePeriodeActiviteInstance.DateDebutFiscal = UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Spécifie la date de fin fiscale d'une période d'activité.
        /// </summary>
        public Nullable<DateTime> DateFinFiscal
        {
            get
            {
                if (DADSUSalariePeriodeActiviteInstance == null)
                    return null;
                else
                    return UbiDate.ToNullableDateTime(DADSUSalariePeriodeActiviteInstance.DateFinFiscal);
            }

            set
            {
                DADSUSalariePeriodeActiviteInstance.DateFinFiscal = UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// This public factory creates a new contract/organism period, then stores this period's
        /// InstanceId in the child's IdDADSUSalariePeriodeActivite. The order matters, because that
        /// setter dereferences the child's business object and would throw if it ran before
        /// SetBusinessObject.
        /// </summary>
        public DADSUSalarieContratOrganismePeriodeBindingObject NewDADSUSalarieContratOrganismePeriodes()
        {
            DADSUSalarieContratOrganismePeriodeBindingObject dadsuSalarieContratOrganismePeriodeBindingObject =
                new DADSUSalarieContratOrganismePeriodeBindingObject();
            dadsuSalarieContratOrganismePeriodeBindingObject.SetBusinessObject(
                dadsuSalarieContratOrganismePeriodeBindingObject.CreateObject());
            // Affecte la valeur de la primary key au binding object parent.
            dadsuSalarieContratOrganismePeriodeBindingObject.IdDADSUSalariePeriodeActivite = InstanceId;
            return dadsuSalarieContratOrganismePeriodeBindingObject;
        }

        /// <summary>
        /// Collection des enfants DADSUSalarieContratOrganismePeriode.
        /// </summary>
        public UbiDataBindingLinkProperty<DADSUSalarieContratOrganismePeriodeBindingObject>
            DADSUSalarieContratOrganismePeriodes
        {
            get
            {
                // A new link is built on each read, with NewDADSUSalarieContratOrganismePeriodes
                // as its add factory, so items added through the link are already tied to this
                // period.
                UbiDataBindingLinkProperty<DADSUSalarieContratOrganismePeriodeBindingObject> myCall =
                    new UbiDataBindingLinkProperty<DADSUSalarieContratOrganismePeriodeBindingObject>(
                        NewDADSUSalarieContratOrganismePeriodes);
                // This is null when no instance is attached or when the business object holds no
                // list, and in either case the link is returned empty.
                UbiList<IDADSUSalarieContratOrganismePeriode> list = DADSUSalariePeriodeActiviteInstance?.DADSUSalarieContratOrganismePeriodes;
                if (list != null)
                {
                    // The loop builds one wrapper per child, in list order; a period with three
                    // contract/organism periods yields a link of three items.
                    foreach (IDADSUSalarieContratOrganismePeriode value in list)
                    {
                        DADSUSalarieContratOrganismePeriodeBindingObject bo =
                            new DADSUSalarieContratOrganismePeriodeBindingObject();
                        bo.SetBusinessObject(value);
                        myCall.Add(bo);
                    }
                }

                return myCall;
            }
        }

        /// <summary>
        /// This is the add factory for the employee link: it attaches a new employee business
        /// object made by that binding object's CreateObject.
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
                // The link holds zero items when no employee is referenced and one otherwise, and
                // a new link is built on every read.
                UbiDataBindingLinkProperty<DADSUSalarieBindingObject> myCall =
                    new UbiDataBindingLinkProperty<DADSUSalarieBindingObject>(NewDADSUSalarie);
                IDADSUSalarie value = DADSUSalariePeriodeActiviteInstance?.DADSUSalarie;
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
        /// A missing "InstanceId" gives null; a value that is not a boxed Guid, including null,
        /// makes the unboxing cast throw.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            Guid instanceId = (Guid) keys["InstanceId"];
            return PaieMainManager.DeclarationDADSUManager.GetDADSUSalariePeriodeActiviteByPK(instanceId);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // The short-circuit runs the cast only when the key exists, and the result is true
            // only for a Guid equal to this object's InstanceId.
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
        }

        public override UbiTransactable CreateObject()
        {
            // This is also reached through NewDADSUSalariePeriodeActivite in the contract/organism
            // period binding object, which attaches the result to a new wrapper.
            return PaieMainManager.DeclarationDADSUManager.CreateDADSUSalariePeriodeActivite();
        }
    }

    /// <summary>
    /// Classe manager du binding object DADSUSalariePeriodeActivite.
    /// </summary>
    public class DADSUSalariePeriodeActiviteBindingManager : PaieDataBindingManager
    {
        public DADSUSalariePeriodeActiviteBindingManager()
        {
        }


        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // The business object supplied by the base manager is wrapped in an activity-period
            // binding object.
            UbiDataBindingObject newBindingObject = new DADSUSalariePeriodeActiviteBindingObject();
            newBindingObject.SetBusinessObject(transactable);
            return newBindingObject;
        }

        public override Type DataBindingObjectType
        {
            get
            {
                return typeof (DADSUSalariePeriodeActiviteBindingObject);
            }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
                return null;

            Guid instanceId = (Guid) keys["InstanceId"];
            return PaieMainManager.DeclarationDADSUManager.GetDADSUSalariePeriodeActiviteByPK(instanceId);
        }

        /// <summary>
        /// Each item from the base list is cast to this binding type, so an item of another type
        /// would raise InvalidCastException.
        /// </summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<DADSUSalariePeriodeActiviteBindingObject> SelectObjects()
        {
            return
                base.SelectObjects().ConvertAll<DADSUSalariePeriodeActiviteBindingObject>(
                    item => (DADSUSalariePeriodeActiviteBindingObject) item);
        }

        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public DADSUSalariePeriodeActiviteBindingObject Select(IDictionary keys)
        {
            // A null from base.Select stays null through the cast.
            return (DADSUSalariePeriodeActiviteBindingObject) base.Select(keys);
        }
    }
}
