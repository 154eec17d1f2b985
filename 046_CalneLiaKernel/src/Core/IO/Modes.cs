/*
 * Internal modes numbered 1 to 4; the default value 0 names no member.
 */
namespace CalneLia.Kernel.Core.IO
{
    internal enum Modes : int
    {
        read = 1,
        write,
        append,
        readwrite
    }
}
