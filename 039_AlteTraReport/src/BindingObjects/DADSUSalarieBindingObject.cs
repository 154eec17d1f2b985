/*
 * Exposes an IDADSUSalarie business object to data binding as a sealed PaieDataBindingObject.
 * Scalar properties read through the attached Transactable and fall back to empty defaults when
 * nothing of that type is attached, while setters write straight to the business object.
 * Navigation properties build a fresh UbiDataBindingLinkProperty on every read. Single parents
 * (DADSU, SalarieDADSU) are wrapped singly, and child collections (activity periods, inactivity
 * periods, contract-organism rows) are wrapped item by item. Each link property gets a factory for
 * new items, and the child factories stamp this object's InstanceId as the parent id. Loading goes
 * through SelectObject by the "InstanceId" key, and CreateObject asks the same
 * DeclarationDADSUManager for a new IDADSUSalarie.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;


using System.Collections.Generic;
using AlteTra.Model.DeclarationDADSU;
using System.Runtime.CompilerServices;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Binding Object that contains the DADSUSalarie business object.
    /// </summary>
    // PROTECTED REGION ID(Report.BindingObjects.DADSUSalarieBindingObject) ENABLED START
    [Serializable]
    [UbiDataBindingManagerType(typeof(DADSUSalarieBindingManager))]
    [UbiDataBindingFactoryName("IDADSUSalarie")]
    public sealed class DADSUSalarieBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DADSUSalarieBindingObject()
        {
            // PROTECTED REGION ID(Report.BindingObjects.DADSUSalarieBindingObject.DefaultConstructor) ENABLED START
            // PROTECTED REGION END
        }
        /// <summary>
        /// Instance of DADSUSalarie as a DADSUSalarie business object
        /// </summary>
        public IDADSUSalarie DADSUSalarieInstance
        {
            // The as cast yields null both when no business object is attached and when the
            // attached Transactable is not an IDADSUSalarie; every getter below treats that null
            // as no data and returns a default instead of throwing.
            get { return Transactable as IDADSUSalarie; }
        }

        /// <summary>
        /// Accessor to IdDADSU attribute. <see cref="Ubiquis.Kernel.DataBinding.UbiDataBindingObject"/>
        /// </summary>
        #region IdDADSU
        public Guid IdDADSU
        {
            get
            {
                // With no instance this returns Guid.Empty, so a binding control reading an
                // unbound row sees an empty id rather than an exception.
                return (DADSUSalarieInstance == null) ? Guid.Empty : DADSUSalarieInstance.IdDADSU;
            }
            set
            {
                // Setters have no null guard: an IDADSUSalarie must be attached, otherwise the
                // member access on null throws NullReferenceException.
                DADSUSalarieInstance.IdDADSU = value;
            }
        }
        #endregion

        /// <summary>
        /// Accessor to IdSalarieDADSU attribute. <see cref="Ubiquis.Kernel.DataBinding.UbiDataBindingObject"/>
        /// </summary>
        #region IdSalarieDADSU
        public Guid IdSalarieDADSU
        {
            get
            {
                return (DADSUSalarieInstance == null) ? Guid.Empty : DADSUSalarieInstance.IdSalarieDADSU;
            }
            set
            {
                DADSUSalarieInstance.IdSalarieDADSU = value;
            }
        }
        #endregion

        /// <summary>
        /// Accessor to Declare attribute. <see cref="Ubiquis.Kernel.DataBinding.UbiDataBindingObject"/>
        /// </summary>
        #region Declare
        public DeclareEnum Declare
        {
            get
            {
                // Falls back to 0 when nothing is attached; the constant 0 converts implicitly to
                // DeclareEnum in C#.
                return (DADSUSalarieInstance == null) ? 0 : DADSUSalarieInstance.Declare;
            }
            set
            {
                DADSUSalarieInstance.Declare = value;
            }
        }

        public string DeclareLocalizedLabel
        {
            get
            {
                // Reads through the Declare property above, so an unbound object still yields a
                // label, the one GetEnumLabel gives for the 0 fallback; there is no setter because
                // the label is only derived.
                return UbiCSharpEnum.Domain.GetEnumLabel(Declare);
            }
        }
        #endregion

        /// <summary>
        /// Accessor to CodeSalarie attribute. <see cref="Ubiquis.Kernel.DataBinding.UbiDataBindingObject"/>
        /// </summary>
        #region CodeSalarie
        public string CodeSalarie
        {
            // CodeSalarie, NomSalarie and PrenomSalarie have no setter, so binding can display
            // them but cannot edit them through this object.
            get
            {
                return (DADSUSalarieInstance == null) ? "" : DADSUSalarieInstance.CodeSalarie;
            }
        }
        #endregion

        /// <summary>
        /// Accessor to NomSalarie attribute. <see cref="Ubiquis.Kernel.DataBinding.UbiDataBindingObject"/>
        /// </summary>
        #region NomSalarie
        public string NomSalarie
        {
            get
            {
                return (DADSUSalarieInstance == null) ? "" : DADSUSalarieInstance.NomSalarie;
            }
        }
        #endregion

        /// <summary>
        /// Accessor to PrenomSalarie attribute. <see cref="Ubiquis.Kernel.DataBinding.UbiDataBindingObject"/>
        /// </summary>
        #region PrenomSalarie
        public string PrenomSalarie
        {
            get
            {
                return (DADSUSalarieInstance == null) ? "" : DADSUSalarieInstance.PrenomSalarie;
            }
        }
        #endregion

        /// <summary>
        /// Accessor to PeriodesActivitesPersonnalisees attribute. <see cref="Ubiquis.Kernel.DataBinding.UbiDataBindingObject"/>
        /// </summary>
        #region PeriodesActivitesPersonnalisees
        public bool PeriodesActivitesPersonnalisees
        {
            get
            {
                // Same pattern as the other flags: false when unbound, written straight through to
                // the business object when set.
                return (DADSUSalarieInstance == null) ? false : DADSUSalarieInstance.PeriodesActivitesPersonnalisees;
            }
            set
            {
                DADSUSalarieInstance.PeriodesActivitesPersonnalisees = value;
            }
        }
        #endregion

        /// <summary>
        /// Accessor to PeriodesInactivitesPersonnalisees attribute. <see cref="Ubiquis.Kernel.DataBinding.UbiDataBindingObject"/>
        /// </summary>
        #region PeriodesInactivitesPersonnalisees
        public bool PeriodesInactivitesPersonnalisees
        {
            get
            {
                return (DADSUSalarieInstance == null) ? false : DADSUSalarieInstance.PeriodesInactivitesPersonnalisees;
            }
            set
            {
                DADSUSalarieInstance.PeriodesInactivitesPersonnalisees = value;
            }
        }
        #endregion

        /// <summary>
        /// Accessor to DeclarableDADSU attribute. <see cref="Ubiquis.Kernel.DataBinding.UbiDataBindingObject"/>
        /// </summary>
        #region DeclarableDADSU
        public bool DeclarableDADSU
        {
            get
            {
                return (DADSUSalarieInstance == null) ? false : DADSUSalarieInstance.DeclarableDADSU;
            }
            set
            {
                DADSUSalarieInstance.DeclarableDADSU = value;
            }
        }
        #endregion

        /// <summary>
        /// Accessor to MotifExclusionDsn attribute. <see cref="Ubiquis.Kernel.DataBinding.UbiDataBindingObject"/>
        /// </summary>
        #region MotifExclusionDsn
        public string MotifExclusionDsn
        {
            get
            {
                // Returns an empty string when unbound; a null coming from an attached instance is
                // passed on unchanged.
                return (DADSUSalarieInstance == null) ? "" : DADSUSalarieInstance.MotifExclusionDsn;
            }
            set
            {
                DADSUSalarieInstance.MotifExclusionDsn = value;
            }
        }
        #endregion
         /// <summary>
        /// Factory method for DADSUBindingObject
        /// </summary>
        /// <returns></returns>
        private DADSUBindingObject NewDADSU()
        {
            // Passed to the DADSU link property as its factory; the new binding object gets a
            // business object from its own CreateObject at once, so it is never left without a
            // Transactable.
            DADSUBindingObject dataBindingObject = new DADSUBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            return dataBindingObject;
        }

        public UbiDataBindingLinkProperty<DADSUBindingObject> DADSU
        {
            get
            {
                // A new link property and new wrappers are created on every read and nothing is
                // cached; this single-valued link holds one item when DADSU is set and none when
                // it is null or no salarie is attached.
                var list = new UbiDataBindingLinkProperty<DADSUBindingObject>(NewDADSU);
                 // The null-conditional read covers the unbound case, so this getter, unlike the
                 // setters, does not throw for a missing instance.
                 var value = DADSUSalarieInstance?.DADSU;
                if (value != null)
                {
                    DADSUBindingObject item = new DADSUBindingObject();
                    item.SetBusinessObject(value);
                    list.Add(item);
                }
                return list;
            }
        }

        /// <summary>
        /// Factory method for SalarieDADSUBindingObject
        /// </summary>
        /// <returns></returns>
        private SalarieDADSUBindingObject NewSalarieDADSU()
        {
            // Same construction as NewDADSU, used only as the factory for the SalarieDADSU link,
            // which is why it is private.
            SalarieDADSUBindingObject dataBindingObject = new SalarieDADSUBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            return dataBindingObject;
        }

        public UbiDataBindingLinkProperty<SalarieDADSUBindingObject> SalarieDADSU
        {
            get
            {
                // Mirrors DADSU: zero or one wrapped SalarieDADSU item, rebuilt from the business
                // object on each read.
                var list = new UbiDataBindingLinkProperty<SalarieDADSUBindingObject>(NewSalarieDADSU);
                 var value = DADSUSalarieInstance?.SalarieDADSU;
                if (value != null)
                {
                    SalarieDADSUBindingObject item = new SalarieDADSUBindingObject();
                    item.SetBusinessObject(value);
                    list.Add(item);
                }
                return list;
            }
        }

       #region nested databindingObject for dadsUSalariePeriodeActivite

        /// <summary>
        /// Factory method for DADSUSalariePeriodeActiviteBindingObject
        /// </summary> 
        /// <returns></returns>
        public DADSUSalariePeriodeActiviteBindingObject NewDADSUSalariePeriodesActivite()
        {
          // Public factory handed to the activity-period link property; unlike the single-link
          // factories it also ties the new child to this salarie.
          var dataBindingObject = new DADSUSalariePeriodeActiviteBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
             // Copies the current InstanceId into the child's parent id; Guid is a value type, so
             // a later change to this object's id is not carried over.
             dataBindingObject.IdDADSUSalarie = InstanceId;
            return dataBindingObject;
        }

        public UbiDataBindingLinkProperty<DADSUSalariePeriodeActiviteBindingObject> DADSUSalariePeriodesActivite
        {
            get
            {
                // Collection link: one wrapper per element of DADSUSalariePeriodesActivite in
                // enumeration order; an empty or null collection, or no attached salarie, gives an
                // empty list.
                var list = new UbiDataBindingLinkProperty<DADSUSalariePeriodeActiviteBindingObject>(NewDADSUSalariePeriodesActivite);
                var value = DADSUSalarieInstance?.DADSUSalariePeriodesActivite;
                if (value != null)
                {
                    // foreach casts each element to IDADSUSalariePeriodeActivite, so an element of
                    // another type would throw InvalidCastException.
                    foreach (IDADSUSalariePeriodeActivite binded in value)
                    {
                        DADSUSalariePeriodeActiviteBindingObject item = new DADSUSalariePeriodeActiviteBindingObject();
                        item.SetBusinessObject(binded);
                        list.Add(item);
                    }
                }
                return list;
            }
        }
        #endregion nested databindingObject for dadsUSalariePeriodeActivite

       #region nested databindingObject for dadsUSalariePeriodeInactivite

        /// <summary>
        /// Factory method for DADSUSalariePeriodeInactiviteBindingObject
        /// </summary> 
        /// <returns></returns>
        public DADSUSalariePeriodeInactiviteBindingObject NewDADSUSalariePeriodesInactivite()
        {
          // Same steps as the activity-period factory: create, attach a new business object, then
          // copy this InstanceId into IdDADSUSalarie.
          var dataBindingObject = new DADSUSalariePeriodeInactiviteBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
             dataBindingObject.IdDADSUSalarie = InstanceId;
            return dataBindingObject;
        }

        public UbiDataBindingLinkProperty<DADSUSalariePeriodeInactiviteBindingObject> DADSUSalariePeriodesInactivite
        {
            get
            {
                // Built like DADSUSalariePeriodesActivite, wrapping each inactivity period, and
                // rebuilt on every read.
                var list = new UbiDataBindingLinkProperty<DADSUSalariePeriodeInactiviteBindingObject>(NewDADSUSalariePeriodesInactivite);
                var value = DADSUSalarieInstance?.DADSUSalariePeriodesInactivite;
                if (value != null)
                {
                    foreach (IDADSUSalariePeriodeInactivite binded in value)
                    {
                        DADSUSalariePeriodeInactiviteBindingObject item = new DADSUSalariePeriodeInactiviteBindingObject();
                        item.SetBusinessObject(binded);
                        list.Add(item);
                    }
                }
                return list;
            }
        }
        #endregion nested databindingObject for dadsUSalariePeriodeInactivite

       #region nested databindingObject for dadsuSalarieContratOrganisme

        /// <summary>
        /// Factory method for DADSUSalarieContratOrganismeBindingObject
        /// </summary> 
        /// <returns></returns>
        public DADSUSalarieContratOrganismeBindingObject NewDADSUSalarieContratsOrganismes()
        {
          // Factory for new contract-organism children; each new row gets IdDADSUSalarie set to
          // this salarie's InstanceId.
          var dataBindingObject = new DADSUSalarieContratOrganismeBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
             // Must follow SetBusinessObject: the IdDADSUSalarie setter of
             // DADSUSalarieContratOrganismeBindingObject writes through to its attached instance
             // and has no null guard.
             dataBindingObject.IdDADSUSalarie = InstanceId;
            return dataBindingObject;
        }

        public UbiDataBindingLinkProperty<DADSUSalarieContratOrganismeBindingObject> DADSUSalarieContratsOrganismes
        {
            get
            {
                // Wraps each contract-organism row; each wrapper can navigate further to its
                // periods and back to a DADSUSalarie, and every such step builds new wrapper
                // objects.
                var list = new UbiDataBindingLinkProperty<DADSUSalarieContratOrganismeBindingObject>(NewDADSUSalarieContratsOrganismes);
                var value = DADSUSalarieInstance?.DADSUSalarieContratsOrganismes;
                if (value != null)
                {
                    foreach (IDADSUSalarieContratOrganisme binded in value)
                    {
                        DADSUSalarieContratOrganismeBindingObject item = new DADSUSalarieContratOrganismeBindingObject();
                        item.SetBusinessObject(binded);
                        list.Add(item);
                    }
                }
                return list;
            }
        }
        #endregion nested databindingObject for dadsuSalarieContratOrganisme

        /// <summary>
        /// SelectObject method.
        /// </summary>
        /// <param name="keys">Primary key of transactable to select.</param>
        /// <returns>Selected transactable.</returns>
        // PROTECTED REGION ID(Report.BindingObjects.DADSUSalarieBindingObject.SelectObject) ENABLED START
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Loads only by the "InstanceId" entry; when that key is absent it returns null rather
            // than throwing, and the caller must treat that as not found.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            // The unboxing cast requires a boxed Guid: any other type under the key throws
            // InvalidCastException, and a null value throws NullReferenceException.
            Guid deplacementId = (Guid)keys["InstanceId"];
            // Uses the same DeclarationDADSUManager lookup as
            // DADSUSalarieBindingManager.SelectObject.
            return PaieMainManager.DeclarationDADSUManager.GetDADSUSalarieByPK(deplacementId);
        }

        // PROTECTED REGION END

        /// <summary>
        /// PrimaryKey in values (default behavior: implemented).
        /// </summary>
        /// <param name="values">Binding object values to store.</param>
        /// <returns>Values primary key.</returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // PROTECTED REGION ID(Report.BindingObjects.DADSUSalarieBindingObject.IsPrimaryKeyInValues) ENABLED START
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
            // PROTECTED REGION END
        }

        /// <summary>
        /// CreateObject method.
        /// </summary>
        /// <returns>Business object of type IDADSUSalarie.</returns>
        public override UbiTransactable CreateObject()
        {
            // PROTECTED REGION ID(Report.BindingObjects.DADSUSalarieBindingObject.CreateObject) ENABLED START
            return PaieMainManager.DeclarationDADSUManager.CreateDADSUSalarie();
            // PROTECTED REGION END
        }
    }
    // PROTECTED REGION END
}
