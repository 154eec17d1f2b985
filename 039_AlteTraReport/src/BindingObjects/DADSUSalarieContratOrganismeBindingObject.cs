/*
 * Wraps an IDADSUSalarieContratOrganisme business object for binding. Start and end dates are
 * converted between their stored form and nullable DateTime, and it also exposes a Declare value
 * with its localized label and two foreign ids. Getters return null, 0 or Guid.Empty when nothing
 * of the expected type is attached, and setters write straight through. Navigation goes down to
 * the organism periods, whose factory stamps each new period with this InstanceId, and up to the
 * owning DADSUSalarie and the SalarieContratExterne; all are rebuilt on every read. SelectObject,
 * IsPrimaryKeyInValues and CreateObject follow the same "InstanceId" and DeclarationDADSUManager
 * pattern as the salarie binding object.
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
    /// Binding Object that contains the DADSUSalarieContratOrganisme business object.
    /// </summary>
    // PROTECTED REGION ID(Report.BindingObjects.DADSUSalarieContratOrganismeBindingObject) ENABLED START
    [Serializable]
    [UbiDataBindingManagerType(typeof(DADSUSalarieContratOrganismeBindingManager))]
    [UbiDataBindingFactoryName("IDADSUSalarieContratOrganisme")]
    public sealed class DADSUSalarieContratOrganismeBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DADSUSalarieContratOrganismeBindingObject()
        {
            // PROTECTED REGION ID(Report.BindingObjects.DADSUSalarieContratOrganismeBindingObject.DefaultConstructor) ENABLED START
            // PROTECTED REGION END
        }
        /// <summary>
        /// Instance of DADSUSalarieContratOrganisme as a DADSUSalarieContratOrganisme business object
        /// </summary>
        public IDADSUSalarieContratOrganisme DADSUSalarieContratOrganismeInstance
        {
            // Null when unbound or when the attached Transactable is of another type; getters rely
            // on this check, setters do not make it.
            get { return Transactable as IDADSUSalarieContratOrganisme; }
        }

        /// <summary>
        /// Accessor to DateDebut attribute. <see cref="Ubiquis.Kernel.DataBinding.UbiDataBindingObject"/>
        /// </summary>
        #region DateDebut
        public DateTime? DateDebut
        {
            get
            {
                // The null branch makes the whole expression DateTime?, so an unbound row reads as
                // no date; otherwise the stored value goes through UbiDate.ToNullableDateTime.
                return (DADSUSalarieContratOrganismeInstance == null) ? null : UbiDate.ToNullableDateTime(DADSUSalarieContratOrganismeInstance.DateDebut);
            }
            set
            {
                // Converts the other way through UbiDate.FromNullableDateTime before storing; an
                // attached instance is required, as with every setter here.
                DADSUSalarieContratOrganismeInstance.DateDebut = UbiDate.FromNullableDateTime(value);
            }
        }
        #endregion

        /// <summary>
        /// Accessor to DateFin attribute. <see cref="Ubiquis.Kernel.DataBinding.UbiDataBindingObject"/>
        /// </summary>
        #region DateFin
        public DateTime? DateFin
        {
            get
            {
                // DateFin uses the same conversions as DateDebut in both directions.
                return (DADSUSalarieContratOrganismeInstance == null) ? null : UbiDate.ToNullableDateTime(DADSUSalarieContratOrganismeInstance.DateFin);
            }
            set
            {
                DADSUSalarieContratOrganismeInstance.DateFin = UbiDate.FromNullableDateTime(value);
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
                // 0 is the fallback when unbound; DeclareLocalizedLabel below reads this property,
                // so it gets that fallback too.
                return (DADSUSalarieContratOrganismeInstance == null) ? 0 : DADSUSalarieContratOrganismeInstance.Declare;
            }
            set
            {
                DADSUSalarieContratOrganismeInstance.Declare = value;
            }
        }

        public string DeclareLocalizedLabel
        {
            get
            {
                return UbiCSharpEnum.Domain.GetEnumLabel(Declare);
            }
        }
        #endregion

        /// <summary>
        /// Accessor to IdDADSUSalarie attribute. <see cref="Ubiquis.Kernel.DataBinding.UbiDataBindingObject"/>
        /// </summary>
        #region IdDADSUSalarie
        public Guid IdDADSUSalarie
        {
            get
            {
                // Parent id that DADSUSalarieBindingObject.NewDADSUSalarieContratsOrganismes sets
                // on new rows; returns Guid.Empty when unbound.
                return (DADSUSalarieContratOrganismeInstance == null) ? Guid.Empty : DADSUSalarieContratOrganismeInstance.IdDADSUSalarie;
            }
            set
            {
                DADSUSalarieContratOrganismeInstance.IdDADSUSalarie = value;
            }
        }
        #endregion

        /// <summary>
        /// Accessor to IdSalarieContratExterne attribute. <see cref="Ubiquis.Kernel.DataBinding.UbiDataBindingObject"/>
        /// </summary>
        #region IdSalarieContratExterne
        public Guid IdSalarieContratExterne
        {
            get
            {
                // Guid.Empty when unbound; the matching SalarieContratExterne object is exposed by
                // the link property further down.
                return (DADSUSalarieContratOrganismeInstance == null) ? Guid.Empty : DADSUSalarieContratOrganismeInstance.IdSalarieContratExterne;
            }
            set
            {
                DADSUSalarieContratOrganismeInstance.IdSalarieContratExterne = value;
            }
        }
        #endregion
        #region nested databindingObject for dadsuSalarieContratOrganismePeriode

        /// <summary>
        /// Factory method for DADSUSalarieContratOrganismePeriodeBindingObject
        /// </summary> 
        /// <returns></returns>
        public DADSUSalarieContratOrganismePeriodeBindingObject NewDADSUSalarieContratOrganismePeriodes()
        {
          // Factory for new period children, handed to the link property below; once a new
          // business object is attached, this row's InstanceId is copied into the child's
          // IdDADSUSalarieContratOrganisme.
          var dataBindingObject = new DADSUSalarieContratOrganismePeriodeBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
             dataBindingObject.IdDADSUSalarieContratOrganisme = InstanceId;
            return dataBindingObject;
        }

        public UbiDataBindingLinkProperty<DADSUSalarieContratOrganismePeriodeBindingObject> DADSUSalarieContratOrganismePeriodes
        {
            get
            {
                // One wrapper per period in the business object's collection; a null collection or
                // a missing instance gives an empty list, and nothing is cached between reads.
                var list = new UbiDataBindingLinkProperty<DADSUSalarieContratOrganismePeriodeBindingObject>(NewDADSUSalarieContratOrganismePeriodes);
                var value = DADSUSalarieContratOrganismeInstance?.DADSUSalarieContratOrganismePeriodes;
                if (value != null)
                {
                    // foreach casts each element to IDADSUSalarieContratOrganismePeriode, so an
                    // element of another type throws InvalidCastException.
                    foreach (IDADSUSalarieContratOrganismePeriode binded in value)
                    {
                        DADSUSalarieContratOrganismePeriodeBindingObject item = new DADSUSalarieContratOrganismePeriodeBindingObject();
                        item.SetBusinessObject(binded);
                        list.Add(item);
                    }
                }
                return list;
            }
        }
        #endregion nested databindingObject for dadsuSalarieContratOrganismePeriode
         /// <summary>
        /// Factory method for DADSUSalarieBindingObject
        /// </summary>
        /// <returns></returns>
        private DADSUSalarieBindingObject NewDADSUSalarie()
        {
            // Private factory for the parent link; it builds a new DADSUSalarie with its own new
            // business object, not tied to this row.
            DADSUSalarieBindingObject dataBindingObject = new DADSUSalarieBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            return dataBindingObject;
        }

        public UbiDataBindingLinkProperty<DADSUSalarieBindingObject> DADSUSalarie
        {
            get
            {
                // Holds at most one item, the owning salarie when set; navigating from it back to
                // DADSUSalarieContratsOrganismes builds new wrappers around the rows rather than
                // returning this instance.
                var list = new UbiDataBindingLinkProperty<DADSUSalarieBindingObject>(NewDADSUSalarie);
                 var value = DADSUSalarieContratOrganismeInstance?.DADSUSalarie;
                if (value != null)
                {
                    DADSUSalarieBindingObject item = new DADSUSalarieBindingObject();
                    item.SetBusinessObject(value);
                    list.Add(item);
                }
                return list;
            }
        }

        /// <summary>
        /// Factory method for SalarieContratExterneBindingObject
        /// </summary>
        /// <returns></returns>
        private SalarieContratExterneBindingObject NewSalarieContratExterne()
        {
            // Same pattern as NewDADSUSalarie, for the external contract link.
            SalarieContratExterneBindingObject dataBindingObject = new SalarieContratExterneBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            return dataBindingObject;
        }

        public UbiDataBindingLinkProperty<SalarieContratExterneBindingObject> SalarieContratExterne
        {
            get
            {
                // Zero or one wrapped SalarieContratExterne, rebuilt on each read.
                var list = new UbiDataBindingLinkProperty<SalarieContratExterneBindingObject>(NewSalarieContratExterne);
                 var value = DADSUSalarieContratOrganismeInstance?.SalarieContratExterne;
                if (value != null)
                {
                    SalarieContratExterneBindingObject item = new SalarieContratExterneBindingObject();
                    item.SetBusinessObject(value);
                    list.Add(item);
                }
                return list;
            }
        }

        /// <summary>
        /// SelectObject method.
        /// </summary>
        /// <param name="keys">Primary key of transactable to select.</param>
        /// <returns>Selected transactable.</returns>
        // PROTECTED REGION ID(Report.BindingObjects.DADSUSalarieContratOrganismeBindingObject.SelectObject) ENABLED START
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A missing "InstanceId" returns null instead of throwing.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            // The key's value must be a boxed Guid; any other type throws InvalidCastException and
            // null throws NullReferenceException.
            Guid deplacementId = (Guid)keys["InstanceId"];
            // Same lookup as DADSUSalarieContratOrganismeBindingManager.SelectObject.
            return PaieMainManager.DeclarationDADSUManager.GetDADSUSalarieContratOrganismeByPK(deplacementId);
        }

        // PROTECTED REGION END

        /// <summary>
        /// PrimaryKey in values (default behavior: implemented).
        /// </summary>
        /// <param name="values">Binding object values to store.</param>
        /// <returns>Values primary key.</returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // PROTECTED REGION ID(Report.BindingObjects.DADSUSalarieContratOrganismeBindingObject.IsPrimaryKeyInValues) ENABLED START
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
            // PROTECTED REGION END
        }

        /// <summary>
        /// CreateObject method.
        /// </summary>
        /// <returns>Business object of type IDADSUSalarieContratOrganisme.</returns>
        public override UbiTransactable CreateObject()
        {
            // PROTECTED REGION ID(Report.BindingObjects.DADSUSalarieContratOrganismeBindingObject.CreateObject) ENABLED START
            return PaieMainManager.DeclarationDADSUManager.CreateDADSUSalarieContratOrganisme();
            // PROTECTED REGION END
        }
    }
    // PROTECTED REGION END
}
