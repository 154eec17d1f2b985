/*
 * The kind of a correlation-table item: ExcludingTax is 0 and Tax is 1.
 */
namespace CalneLia.Core.Model.Accounting
{
    public enum EInvoicingCorrelationTableItemType
    {
        ExcludingTax = 0,

        Tax = 1
    }
}
