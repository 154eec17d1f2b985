/*
 * Event codes grouped in numeric blocks: accounting tasks use 1 to 7, billing tasks use 1001 to
 * 1007, billing database operations use 1995 to 1999, and 9999 covers other events. Display goes
 * through the LocalizedEnumConverter type converter attached to the enum.
 */
using CalneLia.Core.Converter;
using System.ComponentModel;

namespace CalneLia.Core.Model.Common
{
    /// <summary>
    ///  Liste des codes des tâches
    /// </summary>
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum EventType
    {
        /// <summary>
        /// Zero is the default of any unset EventType field, so such a field reads as Unknown.
        /// </summary>
        Unknown=0,

        // Comptabilité
        AccountingDefinitiveClosureAccountingPeriod = 1,
        AccountingGenerateFileAccountingLines = 2,
        AccountingImportAccountingLines = 3,
        AccountingValidateAccountingLines = 4,
        AccountingCloseFinancialStatement = 5,
        AccountingDefinitiveClosureOneMonth = 6,
        AccountingDataCorrectionServicing = 7,

        // Facturation
        BillingNumberingBills = 1001,
        BillingAccountingBills = 1002,
        BillingCancelingAccountingBills = 1003,
        BillingDefinitiveClosure = 1004,
        BillingClosingGroup = 1005,
        BillingOpeningGroup = 1006,
        BillingArchiving = 1007,

        /// <summary>
        /// Database operations sit at the top of the billing block, so 1008 to 1994 remain unused.
        /// </summary>
        BillingDatabaseMaintenance = 1995,
        BillingDatabaseAttach = 1996,
        BillingDatabaseDetach = 1997,
        BillingDatabaseBackup = 1998,
        BillingDatabaseRestore = 1999,

        //Divers
        Various = 9999,
    }
}
