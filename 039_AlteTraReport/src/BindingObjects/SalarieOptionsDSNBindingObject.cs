/*
 * Maps one employee's stock option record from the DSN model onto flat properties for report lists
 * and sheets, together with the manager that the binding framework reaches through the class
 * attribute. Getters fall back to 0, empty text or null when nothing is attached, and setters
 * write directly into the record. Loading by the InstanceId key and creating new records are both
 * delegated to PaieMainManager.DeclarationDSNManager.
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
    /// Binding wrapper over an ISalarieOptionsDSN business object (stock options of an employee), as the DSN shareholding
    /// list and sheets edit it.
    /// </summary>
    [Serializable]
    [UbiDataBindingManagerType(typeof(SalarieOptionsDSNBindingManager))]
    [UbiDataBindingFactoryName("ISalarieOptionsDSN")]
    public sealed class SalarieOptionsDSNBindingObject : PaieDataBindingObject
    {
        public SalarieOptionsDSNBindingObject()
            : base()
        {
        }

        public ISalarieOptionsDSN SalarieOptionsDSNInstance
        {
            get
            {
                // Resolved on each access from the attached business object; when it is null,
                // every getter falls back to a default and every setter throws
                // NullReferenceException.
                return this.Transactable as ISalarieOptionsDSN;
            }
        }

        public DateTime? DateLeveeOption
        {
            get
            {
                // All three dates cross UbiDate in both directions: ToNullableDateTime when read
                // and FromNullableDateTime when written.
                return (this.SalarieOptionsDSNInstance == null) ? null : UbiDate.ToNullableDateTime(this.SalarieOptionsDSNInstance.DateLeveeOption);
            }

            set
            {
                this.SalarieOptionsDSNInstance.DateLeveeOption = UbiDate.FromNullableDateTime(value);
            }
        }

        public DateTime? DateAttribution
        {
            get
            {
                return (this.SalarieOptionsDSNInstance == null) ? null : UbiDate.ToNullableDateTime(this.SalarieOptionsDSNInstance.DateAttribution);
            }

            set
            {
                this.SalarieOptionsDSNInstance.DateAttribution = UbiDate.FromNullableDateTime(value);
            }
        }

        public DateTime? DateDSN
        {
            get
            {
                return (this.SalarieOptionsDSNInstance == null) ? null : UbiDate.ToNullableDateTime(this.SalarieOptionsDSNInstance.DateDSN);
            }

            set
            {
                this.SalarieOptionsDSNInstance.DateDSN = UbiDate.FromNullableDateTime(value);
            }
        }

        public decimal? FractionGainLeveeOption
        {
            get
            {
                // Null comes back for an absent gain fraction and for an absent record alike.
                return this.SalarieOptionsDSNInstance?.FractionGainLeveeOption;
            }

            set
            {
                this.SalarieOptionsDSNInstance.FractionGainLeveeOption = value;
            }
        }

        public int NombreOptions
        {
            get
            {
                // Example: with no record attached, NombreOptions reads 0 and both
                // ValeurUnitaireAction and PrixSouscriptionTitres read 0m.
                return this.SalarieOptionsDSNInstance?.NombreOptions ?? default(int);
            }

            set
            {
                this.SalarieOptionsDSNInstance.NombreOptions = value;
            }
        }

        public decimal ValeurUnitaireAction
        {
            get
            {
                return this.SalarieOptionsDSNInstance?.ValeurUnitaireAction ?? default(decimal);
            }

            set
            {
                this.SalarieOptionsDSNInstance.ValeurUnitaireAction = value;
            }
        }

        public decimal PrixSouscriptionTitres
        {
            get
            {
                return this.SalarieOptionsDSNInstance?.PrixSouscriptionTitres ?? default(decimal);
            }

            set
            {
                this.SalarieOptionsDSNInstance.PrixSouscriptionTitres = value;
            }
        }

        public string IdentifiantNIR
        {
            get
            {
                // Identifiers read as String.Empty rather than null when they are missing.
                return this.SalarieOptionsDSNInstance?.IdentifiantNIR ?? String.Empty;
            }

            set
            {
                this.SalarieOptionsDSNInstance.IdentifiantNIR = value;
            }
        }

        public string IdentifiantNTT
        {
            get
            {
                return this.SalarieOptionsDSNInstance?.IdentifiantNTT ?? String.Empty;
            }

            set
            {
                this.SalarieOptionsDSNInstance.IdentifiantNTT = value;
            }
        }

        public string MatriculeSalarie
        {
            get
            {
                return this.SalarieOptionsDSNInstance?.MatriculeSalarie ?? String.Empty;
            }

            set
            {
                this.SalarieOptionsDSNInstance.MatriculeSalarie = value;
            }
        }

        public OptionCodeContexte CodeContexte
        {
            get
            {
                // An unattached wrapper reads as the enum's default member, which a report
                // displays as an ordinary value.
                return this.SalarieOptionsDSNInstance?.CodeContexte ?? default(OptionCodeContexte);
            }

            set
            {
                this.SalarieOptionsDSNInstance.CodeContexte = value;
            }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // No InstanceId key means no record. A value that is not a boxed Guid, null included,
            // makes the cast throw.
            if (!keys.Contains("InstanceId")) return null;

            Guid InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetSalarieOptionsDSN(InstanceId);
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Matches only when values carries an InstanceId equal to the attached record's id.
            return ((values.Contains("InstanceId")) && ((Guid)values["InstanceId"] == this.InstanceId));
        }

        public override UbiTransactable CreateObject()
        {
            // Creation is delegated to the DSN manager, the same one used for key lookups.
            return PaieMainManager.DeclarationDSNManager.CreateSalarieOptionsDSN();
        }
    }

    /// <summary>
    /// Manager named in the wrapper's attribute; it turns raw records into wrappers and loads
    /// records by key.
    /// </summary>
    public class SalarieOptionsDSNBindingManager : PaieDataBindingManager
    {
        public SalarieOptionsDSNBindingManager()
            : base()
        {
        }

        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // SetBusinessObject attaches the record before the wrapper is returned, so callers get
            // a wrapper that already reads from it.
            SalarieOptionsDSNBindingObject d = new SalarieOptionsDSNBindingObject();
            d.SetBusinessObject(transactable);
            return d;
        }

        public override Type DataBindingObjectType
        {
            get { return typeof(SalarieOptionsDSNBindingObject); }
        }

        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Same lookup as SalarieOptionsDSNBindingObject.SelectObject, so both paths agree on
            // which record a key selects.
            if (!keys.Contains("InstanceId")) return null;

            Guid InstanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.DeclarationDSNManager.GetSalarieOptionsDSN(InstanceId);
        }
    }
}
