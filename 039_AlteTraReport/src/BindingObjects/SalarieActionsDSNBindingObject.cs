/*
 * Maps one employee's share grant record from the DSN model onto flat, bindable properties, and
 * pairs it with the manager that the class attribute names for the binding framework. Getters read
 * through SalarieActionsDSNInstance and return 0, empty text or null when no record is attached;
 * setters write straight into the record. Key lookup and creation both go through
 * PaieMainManager.DeclarationDSNManager, keyed on the InstanceId Guid from the base class.
 */
namespace AlteTra.Report.BindingObjects
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;

    using Valdera.Kernel.DataBinding;
    using Valdera.Kernel.DateTime;
    using Valdera.Kernel.Meta;

    using AlteTra.Model.DeclarationDSN;

    /// <summary>
    /// Binding wrapper over an ISalarieActionsDSN business object (free shares (actions) granted to an employee), as the DSN shareholding
    /// list and sheets edit it.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(SalarieActionsDSNBindingManager))]
    [UbiDataBindingFactoryName("ISalarieActionsDSN")]
    public sealed class SalarieActionsDSNBindingObject : PaieDataBindingObject
    {
        public SalarieActionsDSNBindingObject()
            : base()
        {
        }

        public ISalarieActionsDSN SalarieActionsDSNInstance
        {
            get
            {
                // 'as' yields null for a missing record or one of another type; the getters below
                // turn that into defaults, while the setters need a record to be present.
                return this.Transactable as ISalarieActionsDSN;
            }
        }

        public ActionCodeContexte CodeContexte
        {
            get
            {
                // With no record attached this falls back to the enum's default member, so a
                // report shows that member rather than a blank.
                return this.SalarieActionsDSNInstance?.CodeContexte ?? default(ActionCodeContexte);
            }

            set
            {
                this.SalarieActionsDSNInstance.CodeContexte = value;
            }
        }

        public int NombreActions
        {
            get
            {
                // Example: with nothing attached, NombreActions reads 0 and ValeurUnitaireAction
                // reads 0m, never null, so a report prints zeros.
                return this.SalarieActionsDSNInstance?.NombreActions ?? default(int);
            }

            set
            {
                this.SalarieActionsDSNInstance.NombreActions = value;
            }
        }

        public decimal ValeurUnitaireAction
        {
            get
            {
                return this.SalarieActionsDSNInstance?.ValeurUnitaireAction ?? default(decimal);
            }

            set
            {
                this.SalarieActionsDSNInstance.ValeurUnitaireAction = value;
            }
        }

        public decimal? FractionGainAcquisitionFr
        {
            get
            {
                // Nullable, so a record with no gain fraction and no record at all both read as
                // null.
                return this.SalarieActionsDSNInstance?.FractionGainAcquisitionFr;
            }

            set
            {
                this.SalarieActionsDSNInstance.FractionGainAcquisitionFr = value;
            }
        }

        public DateTime? DateAttribution
        {
            get
            {
                // Each date goes through UbiDate.ToNullableDateTime when read and
                // UbiDate.FromNullableDateTime when written, so bindings only deal in DateTime?
                // values.
                return (this.SalarieActionsDSNInstance == null) ? null : UbiDate.ToNullableDateTime(this.SalarieActionsDSNInstance.DateAttribution);
            }

            set
            {
                this.SalarieActionsDSNInstance.DateAttribution = UbiDate.FromNullableDateTime(value);
            }
        }

        public DateTime? DateAcquisitionDefinitive
        {
            get
            {
                return (this.SalarieActionsDSNInstance == null) ? null : UbiDate.ToNullableDateTime(this.SalarieActionsDSNInstance.DateAcquisitionDefinitive);
            }

            set
            {
                this.SalarieActionsDSNInstance.DateAcquisitionDefinitive = UbiDate.FromNullableDateTime(value);
            }
        }

        public string MatriculeSalarie
        {
            get
            {
                // Text falls back to String.Empty rather than null, so report formatting needs no
                // null checks.
                return this.SalarieActionsDSNInstance?.MatriculeSalarie ?? String.Empty;
            }

            set
            {
                this.SalarieActionsDSNInstance.MatriculeSalarie = value;
            }
        }

        public string IdentifiantNIR
        {
            get
            {
                return this.SalarieActionsDSNInstance?.IdentifiantNIR ?? String.Empty;
            }

            set
            {
                this.SalarieActionsDSNInstance.IdentifiantNIR = value;
            }
        }

        public string IdentifiantNTT
        {
            get
            {
                return this.SalarieActionsDSNInstance?.IdentifiantNTT ?? String.Empty;
            }

            set
            {
                this.SalarieActionsDSNInstance.IdentifiantNTT = value;
            }
        }

        public DateTime? DateDSN
        {
            get
            {
                return (this.SalarieActionsDSNInstance == null) ? null : UbiDate.ToNullableDateTime(this.SalarieActionsDSNInstance.DateDSN);
            }

            set
            {
                this.SalarieActionsDSNInstance.DateDSN = UbiDate.FromNullableDateTime(value);
            }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A key set without InstanceId selects nothing. A value that is not a Guid, including
            // null, makes the unboxing cast throw.
            if (!keys.Contains("InstanceId")) return null;

            Guid InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetSalarieActionsDSN(InstanceId);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // True only when InstanceId is present and equals the attached record's id; any other
            // keys in values are ignored.
            return ((values.Contains("InstanceId")) && ((Guid)values["InstanceId"] == this.InstanceId));
        }

        public override UbiTransactable CreateObject()
        {
            // New records come from DeclarationDSNManager, the same manager that SelectObject
            // reads from.
            return PaieMainManager.DeclarationDSNManager.CreateSalarieActionsDSN();
        }
    }

    /// <summary>
    /// Manager named in the wrapper's attribute; it wraps raw records and can resolve a key before
    /// any wrapper exists.
    /// </summary>
    public class SalarieActionsDSNBindingManager : PaieDataBindingManager
    {
        public SalarieActionsDSNBindingManager()
            : base()
        {
        }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Every record gets a new wrapper, and SetBusinessObject attaches the record before
            // the wrapper is returned, so its getters read real values.
            SalarieActionsDSNBindingObject d = new SalarieActionsDSNBindingObject();
            d.SetBusinessObject(transactable);
            return d;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(SalarieActionsDSNBindingObject); }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Same lookup as the wrapper's own SelectObject, so a key selects the same record
            // whether it is resolved here or through a wrapper.
            if (!keys.Contains("InstanceId")) return null;

            Guid InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetSalarieActionsDSN(InstanceId);
        }
    }
}
