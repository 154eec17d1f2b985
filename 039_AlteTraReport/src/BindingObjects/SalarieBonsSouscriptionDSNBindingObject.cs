/*
 * Turns one employee's subscription warrant record from the DSN model into flat, bindable
 * properties, and supplies the manager that the class attribute points the binding framework to.
 * Each getter reads through SalarieBonsSouscriptionDSNInstance and returns 0, empty text or null
 * when no record is attached; each setter writes the value straight into the record. Fetching by
 * key and creating both go through PaieMainManager.DeclarationDSNManager, keyed on the InstanceId
 * Guid that the base class exposes.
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
    /// Binding wrapper over an ISalarieBonsSouscriptionDSN business object (subscription warrants (bons de souscription) of an employee), as the DSN shareholding
    /// list and sheets edit it.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(SalarieBonsSouscriptionDSNBindingManager))]
    [UbiDataBindingFactoryName("ISalarieBonsSouscriptionDSN")]
    public sealed class SalarieBonsSouscriptionDSNBindingObject : PaieDataBindingObject
    {
        public SalarieBonsSouscriptionDSNBindingObject()
            : base()
        {
        }

        public ISalarieBonsSouscriptionDSN SalarieBonsSouscriptionDSNInstance
        {
            get
            {
                // Null for a missing record or one of another type; the getters below map that to
                // defaults, and the setters need a record to be present.
                return this.Transactable as ISalarieBonsSouscriptionDSN;
            }
        }

        public int NombreTitres
        {
            get
            {
                // Example: with nothing attached, NombreTitres reads 0 and both price properties
                // read 0m, so a report shows zeros rather than blanks.
                return this.SalarieBonsSouscriptionDSNInstance?.NombreTitres ?? default(int);
            }

            set
            {
                this.SalarieBonsSouscriptionDSNInstance.NombreTitres = value;
            }
        }

        public decimal PrixAcquisitionTitres
        {
            get
            {
                return this.SalarieBonsSouscriptionDSNInstance?.PrixAcquisitionTitres ?? default(decimal);
            }

            set
            {
                this.SalarieBonsSouscriptionDSNInstance.PrixAcquisitionTitres = value;
            }
        }

        public decimal ValeurUnitaireTitres
        {
            get
            {
                return this.SalarieBonsSouscriptionDSNInstance?.ValeurUnitaireTitres ?? default(decimal);
            }

            set
            {
                this.SalarieBonsSouscriptionDSNInstance.ValeurUnitaireTitres = value;
            }
        }

        public decimal? FractionGain
        {
            get
            {
                // Nullable, so null comes back both for a record with no gain fraction and for no
                // record at all.
                return this.SalarieBonsSouscriptionDSNInstance?.FractionGain;
            }

            set
            {
                this.SalarieBonsSouscriptionDSNInstance.FractionGain = value;
            }
        }

        public DateTime? DateAcquisitionTitres
        {
            get
            {
                // Read through UbiDate.ToNullableDateTime and written through
                // UbiDate.FromNullableDateTime, so bindings only ever see DateTime?.
                return (this.SalarieBonsSouscriptionDSNInstance == null) ? null : UbiDate.ToNullableDateTime(this.SalarieBonsSouscriptionDSNInstance.DateAcquisitionTitres);
            }

            set
            {
                this.SalarieBonsSouscriptionDSNInstance.DateAcquisitionTitres = UbiDate.FromNullableDateTime(value);
            }
        }

        public int DureeExerciceActivite
        {
            get
            {
                // Uses the same zero fallback as NombreTitres, so a duration of 0 cannot be told
                // apart from a missing record.
                return this.SalarieBonsSouscriptionDSNInstance?.DureeExerciceActivite ?? default(int);
            }

            set
            {
                this.SalarieBonsSouscriptionDSNInstance.DureeExerciceActivite = value;
            }
        }

        public string IdentifiantNIR
        {
            get
            {
                // Identifier strings fall back to String.Empty, never null.
                return this.SalarieBonsSouscriptionDSNInstance?.IdentifiantNIR ?? String.Empty;
            }

            set
            {
                this.SalarieBonsSouscriptionDSNInstance.IdentifiantNIR = value;
            }
        }

        public string IdentifiantNTT
        {
            get
            {
                return this.SalarieBonsSouscriptionDSNInstance?.IdentifiantNTT ?? String.Empty;
            }

            set
            {
                this.SalarieBonsSouscriptionDSNInstance.IdentifiantNTT = value;
            }
        }

        public string MatriculeSalarie
        {
            get
            {
                return this.SalarieBonsSouscriptionDSNInstance?.MatriculeSalarie ?? String.Empty;
            }

            set
            {
                this.SalarieBonsSouscriptionDSNInstance.MatriculeSalarie = value;
            }
        }

        public DateTime? DateDSN
        {
            get
            {
                return (this.SalarieBonsSouscriptionDSNInstance == null) ? null : UbiDate.ToNullableDateTime(this.SalarieBonsSouscriptionDSNInstance.DateDSN);
            }

            set
            {
                this.SalarieBonsSouscriptionDSNInstance.DateDSN = UbiDate.FromNullableDateTime(value);
            }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Returns null when the key set lacks InstanceId. The unboxing cast throws for any
            // value that is not a Guid, null included.
            if (!keys.Contains("InstanceId")) return null;

            Guid InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetSalarieBonsSouscriptionDSN(InstanceId);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // True only when InstanceId is present and equals the attached record's id; extra keys
            // in values are ignored.
            return ((values.Contains("InstanceId")) && ((Guid)values["InstanceId"] == this.InstanceId));
        }

        public override UbiTransactable CreateObject()
        {
            // New records come from the same DSN manager that SelectObject reads from.
            return PaieMainManager.DeclarationDSNManager.CreateSalarieBonsSouscriptionDSN();
        }
    }

    /// <summary>
    /// Manager named in the wrapper's attribute; it builds wrappers for raw records and resolves
    /// keys without needing a wrapper first.
    /// </summary>
    public class SalarieBonsSouscriptionDSNBindingManager : PaieDataBindingManager
    {
        public SalarieBonsSouscriptionDSNBindingManager()
            : base()
        {
        }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // One new wrapper per record; SetBusinessObject runs before the wrapper is handed out,
            // otherwise its getters would return only defaults.
            SalarieBonsSouscriptionDSNBindingObject d = new SalarieBonsSouscriptionDSNBindingObject();
            d.SetBusinessObject(transactable);
            return d;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(SalarieBonsSouscriptionDSNBindingObject); }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Mirrors the wrapper's SelectObject, so a key resolves to the same record through
            // either path.
            if (!keys.Contains("InstanceId")) return null;

            Guid InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetSalarieBonsSouscriptionDSN(InstanceId);
        }
    }
}
