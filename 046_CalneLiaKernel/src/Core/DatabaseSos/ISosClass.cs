/*
 * Pairs a _Create_ factory, which takes an ISosSerializer, with a description string.
 */
namespace CalneLia.Kernel.Core.DatabaseSos
{
    public interface ISosClass
    {
        object _Create_(ISosSerializer sos);
        string _Description();
    }
}
