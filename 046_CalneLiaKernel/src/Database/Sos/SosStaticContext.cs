/*
 * Holds an assembly-internal static ReadOnly flag that starts as true.
 */
namespace CalneLia.Kernel.Database.Sos
{
    public static class SosStaticContext
    {
        internal static bool ReadOnly = true;
    }
}
