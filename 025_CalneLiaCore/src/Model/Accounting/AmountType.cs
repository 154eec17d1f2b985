/*
 * The side of an amount: Debit is 0 and Credit is 1.
 */
namespace CalneLia.Core.Model.Accounting
{
    public enum AmountType
    {
        Debit = 0,
        Credit = 1
    }
}
