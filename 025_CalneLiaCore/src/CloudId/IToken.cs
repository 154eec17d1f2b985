/*
 * A token given as its raw string together with its expiry information.
 */
namespace CalneLia.Core.CloudId
{
    public interface IToken
    {
        string RawToken { get; }

        IExpiry Expiry { get; }
    }
}
