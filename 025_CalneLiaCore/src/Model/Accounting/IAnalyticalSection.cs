/*
 * An analytical section: Axe, code, decimal amount and label; ToString is redeclared here.
 */
namespace CalneLia.Core.Model.Accounting
{
    public interface IAnalyticalSection
    {
        string Axe { get; }

        string Code { get; }

        decimal Amount { get; }

        string Label { get; }
        
        string ToString();
    }
}
