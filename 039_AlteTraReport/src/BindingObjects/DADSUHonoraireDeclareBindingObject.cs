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
    /// Binding Object that contains the DADSUHonoraireDeclare business object.
    /// </summary>
    // PROTECTED REGION ID(Report.BindingObjects.DADSUHonoraireDeclareBindingObject) ENABLED START
    [Serializable]
    [UbiDataBindingManagerType(typeof(DADSUHonoraireDeclareBindingManager))]
    [UbiDataBindingFactoryName("IDADSUHonoraireDeclare")]
    public sealed class DADSUHonoraireDeclareBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DADSUHonoraireDeclareBindingObject()
        {
            // PROTECTED REGION ID(Report.BindingObjects.DADSUHonoraireDeclareBindingObject.DefaultConstructor) ENABLED START
            // PROTECTED REGION END
        }
        /// <summary>
        /// Instance of DADSUHonoraireDeclare as a DADSUHonoraireDeclare business object
        /// </summary>
        public IDADSUHonoraireDeclare DADSUHonoraireDeclareInstance
        {
            // The "as" cast yields null when no business object is set or it is of another type,
            // which is why every getter below checks for null.
            get { return Transactable as IDADSUHonoraireDeclare; }
        }

        /// <summary>
        /// Accessor to IdDADSU attribute. <see cref="Ubiquis.Kernel.DataBinding.UbiDataBindingObject"/>
        /// </summary>
        #region IdDADSU
        public Guid IdDADSU
        {
            get
            {
                // Getters return a default when unbound, but setters below dereference the
                // instance and throw NullReferenceException when unbound.
                return (DADSUHonoraireDeclareInstance == null) ? Guid.Empty : DADSUHonoraireDeclareInstance.IdDADSU;
            }
            set
            {
                DADSUHonoraireDeclareInstance.IdDADSU = value;
            }
        }
        #endregion

        /// <summary>
        /// Accessor to IdHonoraireDADSU attribute. <see cref="Ubiquis.Kernel.DataBinding.UbiDataBindingObject"/>
        /// </summary>
        #region IdHonoraireDADSU
        public Guid IdHonoraireDADSU
        {
            get
            {
                return (DADSUHonoraireDeclareInstance == null) ? Guid.Empty : DADSUHonoraireDeclareInstance.IdHonoraireDADSU;
            }
            set
            {
                DADSUHonoraireDeclareInstance.IdHonoraireDADSU = value;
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
                // An unbound object reports the enum member with value 0.
                return (DADSUHonoraireDeclareInstance == null) ? 0 : DADSUHonoraireDeclareInstance.Declare;
            }
            set
            {
                DADSUHonoraireDeclareInstance.Declare = value;
            }
        }

        public string DeclareLocalizedLabel
        {
            get
            {
                // The label is computed from the Declare getter, so an unbound object shows the
                // label of value 0.
                return UbiCSharpEnum.Domain.GetEnumLabel(Declare);
            }
        }
        #endregion
        /// <summary>
        /// Factory method for DADSUBindingObject
        /// </summary>
        /// <returns></returns>
        private DADSUBindingObject NewDADSU()
        {
            DADSUBindingObject dataBindingObject = new DADSUBindingObject();
            // The new DADSU record comes from the DADSU binding object's own CreateObject, not
            // from this declaration.
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            return dataBindingObject;
        }

        public UbiDataBindingLinkProperty<DADSUBindingObject> DADSU
        {
            get
            {
                // The list holds at most one item, because the link is single; it is empty when
                // unbound or when no DADSU is linked.
                var list = new UbiDataBindingLinkProperty<DADSUBindingObject>(NewDADSU);
                 // The null-conditional access keeps the getter from throwing on an unbound
                 // object.
                 var value = DADSUHonoraireDeclareInstance?.DADSU;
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
        /// Factory method for HonoraireDADSUBindingObject
        /// </summary>
        /// <returns></returns>
        private HonoraireDADSUBindingObject NewHonoraireDADSU()
        {
            HonoraireDADSUBindingObject dataBindingObject = new HonoraireDADSUBindingObject();
            // The created fee record is not linked back to this declaration.
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            return dataBindingObject;
        }

        public UbiDataBindingLinkProperty<HonoraireDADSUBindingObject> HonoraireDADSU
        {
            get
            {
                // As with DADSU, this exposes a single link as a list of zero or one item.
                var list = new UbiDataBindingLinkProperty<HonoraireDADSUBindingObject>(NewHonoraireDADSU);
                 var value = DADSUHonoraireDeclareInstance?.HonoraireDADSU;
                if (value != null)
                {
                    HonoraireDADSUBindingObject item = new HonoraireDADSUBindingObject();
                    item.SetBusinessObject(value);
                    list.Add(item);
                }
                return list;
            }
        }

        
        /// <summary>
        /// SelectObject method (default behavior: invalid).
        /// </summary>
        /// <param name="keys">Primary key of transactable to select.</param>
        /// <returns>Selected transactable.</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // PROTECTED REGION ID(Report.BindingObjects.DADSUHonoraireDeclareBindingObject.SelectObject) ENABLED START
            throw new UbiException("Invalid call to DADSUHonoraireDeclareBindingObject.SelectObject() : 'GetByPrimaryKey' manager method is missing.");
            // PROTECTED REGION END
        }

        /// <summary>
        /// PrimaryKey in values (default behavior: implemented).
        /// </summary>
        /// <param name="values">Binding object values to store.</param>
        /// <returns>Values primary key.</returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // PROTECTED REGION ID(Report.BindingObjects.DADSUHonoraireDeclareBindingObject.IsPrimaryKeyInValues) ENABLED START
            return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
            // PROTECTED REGION END
        }

        /// <summary>
        /// CreateObject method.
        /// </summary>
        /// <returns>Business object of type IDADSUHonoraireDeclare.</returns>
        public override UbiTransactable CreateObject()
        {
            // PROTECTED REGION ID(Report.BindingObjects.DADSUHonoraireDeclareBindingObject.CreateObject) ENABLED START
            return PaieMainManager.DeclarationDADSUManager.CreateDADSUHonoraireDeclare();
            // PROTECTED REGION END
        }
    }
    // PROTECTED REGION END
}
