/*
 * Wraps an employee DADSU record for data binding. It exposes scalar fields and links to the
 * employee, to DADSU declarations and to child records: situation changes, absences, rubriques,
 * DSN groups, DSN work contracts, DSN events and DADSU-employee entries. Scalar reads go through
 * the typed instance from Transactable and fall back to Guid.Empty or an empty string when none is
 * attached. Every link property builds a new list of newly wrapped business objects on each read.
 * Five child lists get a New… callback that creates a child, wraps it and stamps it with this
 * record's InstanceId. Loading and creation use PaieMainManager.DeclarationDADSUManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

using AlteTra.Model.Dossier;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// The attributes name SalarieDADSUBindingManager as the query manager and ISalarieDADSU as the
    /// factory name.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(SalarieDADSUBindingManager))]
    [UbiDataBindingFactoryName("ISalarieDADSU")]
    public sealed class SalarieDADSUBindingObject : PaieDataBindingObject
    {
        #region Constructors

        public SalarieDADSUBindingObject()
            : base()
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Null when no business object is attached or when it is not an ISalarieDADSU; every ?.
        /// fallback below depends on this.
        /// </summary>
        public ISalarieDADSU SalarieDADSUInstance
        {
            get { return Transactable as ISalarieDADSU; }
        }

        public Guid IdSalarie
        {
            get { return SalarieDADSUInstance?.IdSalarie ?? Guid.Empty; }
            // The setter dereferences the instance with no null check, so a business object must
            // be attached before writing.
            set { SalarieDADSUInstance.IdSalarie = value; }
        }

        public string CodeSalarie
        {
            // Read-only, like Nom, Prenom and Label below; each returns an empty string when no
            // instance is attached.
            get { return SalarieDADSUInstance?.CodeSalarie ?? ""; }
        }

        public string Nom
        {
            get { return SalarieDADSUInstance?.Nom ?? ""; }
        }

        public string Prenom
        {
            get { return SalarieDADSUInstance?.Prenom ?? ""; }
        }

        public string Population
        {
            get { return SalarieDADSUInstance?.Population ?? ""; }
            // Population and IdSalarie are the only writable scalar properties here, and both need
            // an attached instance to write.
            set { SalarieDADSUInstance.Population = value; }
        }

        public string Label
        {
            get { return SalarieDADSUInstance?.Label ?? ""; }
        }

        /// <summary>
        /// Public creation callback for the situation-change list. The order matters: the child's
        /// business object is created and attached first, then its IdSalarieDADSU is set to this
        /// record's InstanceId, which ties the new child to this record. The id setter writes
        /// through the attached object, so attaching must come first.
        /// </summary>
        public SalarieChangementSituationDADSUBindingObject NewSalarieChangementsSituationsDADSU()
        {
            SalarieChangementSituationDADSUBindingObject bindingObjectNewLink = new SalarieChangementSituationDADSUBindingObject();
            bindingObjectNewLink.SetBusinessObject(bindingObjectNewLink.CreateObject());
            bindingObjectNewLink.IdSalarieDADSU = this.InstanceId;
            return bindingObjectNewLink;
        }

        /// <summary>
        /// Rebuilt on each read: every child in the instance's collection gets its own new wrapper,
        /// added in enumeration order. A missing instance or collection yields an empty list that
        /// still carries the creation callback.
        /// </summary>
        public UbiDataBindingLinkProperty<SalarieChangementSituationDADSUBindingObject> SalarieChangementsSituationsDADSU
        {
            get
            {
                UbiDataBindingLinkProperty<SalarieChangementSituationDADSUBindingObject> dataBindingList =
                    new UbiDataBindingLinkProperty<SalarieChangementSituationDADSUBindingObject>(NewSalarieChangementsSituationsDADSU);
                UbiList<ISalarieChangementSituationDADSU> collecLink = SalarieDADSUInstance?.SalarieChangementsSituationsDADSU;
                if (collecLink != null)
                {
                    foreach (ISalarieChangementSituationDADSU busObj in collecLink)
                    {
                        SalarieChangementSituationDADSUBindingObject bindingObj = new SalarieChangementSituationDADSUBindingObject();
                        bindingObj.SetBusinessObject(busObj);
                        dataBindingList.Add(bindingObj);
                    }
                }
                return dataBindingList;
            }
        }

        /// <summary>
        /// Same create, attach, then stamp IdSalarieDADSU order as
        /// NewSalarieChangementsSituationsDADSU.
        /// </summary>
        public SalarieAbsenceDADSUBindingObject NewSalarieAbsencesDADSU()
        {
            SalarieAbsenceDADSUBindingObject bindingObjectNewLink = new SalarieAbsenceDADSUBindingObject();
            bindingObjectNewLink.SetBusinessObject(bindingObjectNewLink.CreateObject());
            bindingObjectNewLink.IdSalarieDADSU = this.InstanceId;
            return bindingObjectNewLink;
        }

        /// <summary>
        /// Same shape as SalarieChangementsSituationsDADSU, over the instance's absences.
        /// </summary>
        public UbiDataBindingLinkProperty<SalarieAbsenceDADSUBindingObject> SalarieAbsencesDADSU
        {
            get
            {
                UbiDataBindingLinkProperty<SalarieAbsenceDADSUBindingObject> dataBindingList =
                    new UbiDataBindingLinkProperty<SalarieAbsenceDADSUBindingObject>(NewSalarieAbsencesDADSU);
                UbiList<ISalarieAbsenceDADSU> collecLink = SalarieDADSUInstance?.SalarieAbsencesDADSU;
                if (collecLink != null)
                {
                    foreach (ISalarieAbsenceDADSU busObj in collecLink)
                    {
                        SalarieAbsenceDADSUBindingObject bindingObj = new SalarieAbsenceDADSUBindingObject();
                        bindingObj.SetBusinessObject(busObj);
                        dataBindingList.Add(bindingObj);
                    }
                }
                return dataBindingList;
            }
        }

        /// <summary>
        /// Same create, attach, then stamp order. SalarieDADSURubriqueBindingObject.IdSalarieDADSU
        /// writes through its instance, so attaching first is required there.
        /// </summary>
        public SalarieDADSURubriqueBindingObject NewSalarieDADSURubriques()
        {
            SalarieDADSURubriqueBindingObject bindingObjectNewLink = new SalarieDADSURubriqueBindingObject();
            bindingObjectNewLink.SetBusinessObject(bindingObjectNewLink.CreateObject());
            bindingObjectNewLink.IdSalarieDADSU = this.InstanceId;
            return bindingObjectNewLink;
        }

        /// <summary>
        /// Same shape as SalarieChangementsSituationsDADSU, over the instance's rubrique lines.
        /// </summary>
        public UbiDataBindingLinkProperty<SalarieDADSURubriqueBindingObject> SalarieDADSURubriques
        {
            get
            {
                UbiDataBindingLinkProperty<SalarieDADSURubriqueBindingObject> dataBindingList =
                    new UbiDataBindingLinkProperty<SalarieDADSURubriqueBindingObject>(NewSalarieDADSURubriques);
                UbiList<ISalarieDADSURubrique> collecLink = SalarieDADSUInstance?.SalarieDADSURubriques;
                if (collecLink != null)
                {
                    foreach (ISalarieDADSURubrique busObj in collecLink)
                    {
                        SalarieDADSURubriqueBindingObject bindingObj = new SalarieDADSURubriqueBindingObject();
                        bindingObj.SetBusinessObject(busObj);
                        dataBindingList.Add(bindingObj);
                    }
                }
                return dataBindingList;
            }
        }

        /// <summary>
        /// Same create, attach, then stamp order, for DSN employee groups.
        /// </summary>
        public DSNGroupeSalarieBindingObject NewDSNGroupesSalaries()
        {
            DSNGroupeSalarieBindingObject bindingObjectNewLink = new DSNGroupeSalarieBindingObject();
            bindingObjectNewLink.SetBusinessObject(bindingObjectNewLink.CreateObject());
            bindingObjectNewLink.IdSalarieDADSU = this.InstanceId;
            return bindingObjectNewLink;
        }

        public UbiDataBindingLinkProperty<DSNGroupeSalarieBindingObject> DSNGroupesSalaries
        {
            get
            {
                UbiDataBindingLinkProperty<DSNGroupeSalarieBindingObject> dataBindingList =
                    new UbiDataBindingLinkProperty<DSNGroupeSalarieBindingObject>(NewDSNGroupesSalaries);
                UbiList<IDSNGroupeSalarie> collecLink = SalarieDADSUInstance?.DSNGroupesSalaries;
                if (collecLink != null)
                {
                    foreach (IDSNGroupeSalarie busObj in collecLink)
                    {
                        DSNGroupeSalarieBindingObject bindingObj = new DSNGroupeSalarieBindingObject();
                        bindingObj.SetBusinessObject(busObj);
                        dataBindingList.Add(bindingObj);
                    }
                }
                return dataBindingList;
            }
        }

        /// <summary>
        /// Same create, attach, then stamp order, for DSN work contracts.
        /// </summary>
        public SalarieContratTravailDSNBindingObject NewSalarieContratsTravailDSN()
        {
            SalarieContratTravailDSNBindingObject bindingObjectNewLink = new SalarieContratTravailDSNBindingObject();
            bindingObjectNewLink.SetBusinessObject(bindingObjectNewLink.CreateObject());
            bindingObjectNewLink.IdSalarieDADSU = this.InstanceId;
            return bindingObjectNewLink;
        }

        public UbiDataBindingLinkProperty<SalarieContratTravailDSNBindingObject> SalarieContratsTravailDSN
        {
            get
            {
                UbiDataBindingLinkProperty<SalarieContratTravailDSNBindingObject> dataBindingList =
                    new UbiDataBindingLinkProperty<SalarieContratTravailDSNBindingObject>(NewSalarieContratsTravailDSN);
                UbiList<ISalarieContratTravailDSN> collecLink = SalarieDADSUInstance?.SalarieContratsTravailDSN;
                if (collecLink != null)
                {
                    foreach (ISalarieContratTravailDSN busObj in collecLink)
                    {
                        SalarieContratTravailDSNBindingObject bindingObj = new SalarieContratTravailDSNBindingObject();
                        bindingObj.SetBusinessObject(busObj);
                        dataBindingList.Add(bindingObj);
                    }
                }
                return dataBindingList;
            }
        }

        /// <summary>
        /// Unlike the other child lists, this one is built without a creation callback. Each
        /// event's wrapper comes from SalarieEvenementDSNBindingObject.NewConcreteBindingObject,
        /// which is given the event, rather than from a fixed constructor. SetBusinessObject is
        /// then called on that wrapper with the same event.
        /// </summary>
        public UbiDataBindingLinkProperty<SalarieEvenementDSNBindingObject> SalarieSignalementsDSN
        {
            get
            {
                UbiDataBindingLinkProperty<SalarieEvenementDSNBindingObject> dataBindingList =
                    new UbiDataBindingLinkProperty<SalarieEvenementDSNBindingObject>();
                UbiList<ISalarieEvenementDSN> collecLink = SalarieDADSUInstance?.SalarieSignalementsDSN;
                if (collecLink != null)
                {
                    foreach (ISalarieEvenementDSN busObj in collecLink)
                    {
                        SalarieEvenementDSNBindingObject bindingObj = SalarieEvenementDSNBindingObject.NewConcreteBindingObject(busObj);
                        bindingObj.SetBusinessObject(busObj);
                        dataBindingList.Add(bindingObj);
                    }
                }
                return dataBindingList;
            }
        }

        /// <summary>
        /// Creation callback for the Salarie link. It creates and wraps a new employee but, unlike
        /// the child callbacks, writes no id back to this record.
        /// </summary>
        private SalarieBindingObject NewSalarie()
        {
            SalarieBindingObject bindingObectNewLink = new SalarieBindingObject();
            bindingObectNewLink.SetBusinessObject(bindingObectNewLink.CreateObject());
            return bindingObectNewLink;
        }

        /// <summary>
        /// Holds zero or one item: the linked employee when the instance has one.
        /// </summary>
        public UbiDataBindingLinkProperty<SalarieBindingObject> Salarie
        {
            get
            {
                UbiDataBindingLinkProperty<SalarieBindingObject> dataBindingList =
                new UbiDataBindingLinkProperty<SalarieBindingObject>(NewSalarie);
                ISalarie linkedBusObj = SalarieDADSUInstance?.Salarie;
                if (linkedBusObj != null)
                {
                    SalarieBindingObject bindingObj = new SalarieBindingObject();
                    bindingObj.SetBusinessObject(linkedBusObj);
                    dataBindingList.Add(bindingObj);
                }
                return dataBindingList;
            }
        }

        /// <summary>
        /// No creation callback is passed here, unlike DADSUSalaries, so this list only wraps the
        /// DADSU declarations the instance already returns.
        /// </summary>
        public UbiDataBindingLinkProperty<DADSUBindingObject> DADSUs
        {
            get
            {
                UbiDataBindingLinkProperty<DADSUBindingObject> dataBindingList =
                    new UbiDataBindingLinkProperty<DADSUBindingObject>();
                UbiList<IDADSU> collecLink = SalarieDADSUInstance?.DADSUs;
                if (collecLink != null)
                {
                    foreach (IDADSU busObj in collecLink)
                    {
                        DADSUBindingObject bindingObj = new DADSUBindingObject();
                        bindingObj.SetBusinessObject(busObj);
                        dataBindingList.Add(bindingObj);
                    }
                }
                return dataBindingList;
            }
        }

        /// <summary>
        /// Same create, attach, then stamp IdSalarieDADSU order as the other child callbacks.
        /// </summary>
        public DADSUSalarieBindingObject NewDADSUSalaries()
        {
            DADSUSalarieBindingObject bindingObjectNewLink = new DADSUSalarieBindingObject();
            bindingObjectNewLink.SetBusinessObject(bindingObjectNewLink.CreateObject());
            bindingObjectNewLink.IdSalarieDADSU = this.InstanceId;
            return bindingObjectNewLink;
        }

        /// <summary>
        /// Same shape as SalarieChangementsSituationsDADSU, over the instance's DADSU-employee
        /// entries.
        /// </summary>
        public UbiDataBindingLinkProperty<DADSUSalarieBindingObject> DADSUSalaries
        {
            get
            {
                UbiDataBindingLinkProperty<DADSUSalarieBindingObject> dataBindingList =
                    new UbiDataBindingLinkProperty<DADSUSalarieBindingObject>(NewDADSUSalaries);
                UbiList<IDADSUSalarie> collecLink = SalarieDADSUInstance?.DADSUSalaries;
                if (collecLink != null)
                {
                    foreach (IDADSUSalarie busObj in collecLink)
                    {
                        DADSUSalarieBindingObject bindingObj = new DADSUSalarieBindingObject();
                        bindingObj.SetBusinessObject(busObj);
                        dataBindingList.Add(bindingObj);
                    }
                }
                return dataBindingList;
            }
        }
        #endregion Properties

        #region UbiDataBindingObject implementation
        /// <summary>
        /// Returns null when there is no InstanceId entry; the entry must be a boxed Guid, or the
        /// unboxing cast throws.
        /// </summary>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId")) return null;
            Guid InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDADSUManager.GetSalarieDADSUByPK(InstanceId);
        }

        /// <summary>
        /// A missing InstanceId gives false without reaching the cast, because &amp;&amp;
        /// short-circuits.
        /// </summary>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
        }

        /// <summary>
        /// SalarieDADSURubriqueBindingObject.NewSalarieDADSU takes its new business object from
        /// here before wrapping it.
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationDADSUManager.CreateSalarieDADSU();
        }
        #endregion UbiDataBindingObject implementation
    }
}
