/*
 * A correlation-table item linking an optional rate to an account, typed as tax or excluding tax.
 */
namespace CalneLia.Core.Model.Accounting
{
    public interface IEInvoicingCorrelationTableItem
    {
        double? Rate { get; }

        IAccountingAccount Account { get; }

        EInvoicingCorrelationTableItemType Type { get; }
    }
}
