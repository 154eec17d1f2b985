namespace CalneLia.Core.Model.Accounting.Injector
{
    /// <summary>
    /// Data of an accounting object sent to the accounting service; the payloads below derive from it.
    /// </summary>
    public interface IAccountingPayload
    {
    }
}
