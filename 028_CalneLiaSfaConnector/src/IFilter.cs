/*
 * Generic filter whose Execute returns the same type it receives, so filters can be chained.
 */
namespace CalneLia.SfaConnector
{
    internal interface IFilter<T>
    {
        T Execute(T input);
    }
}
