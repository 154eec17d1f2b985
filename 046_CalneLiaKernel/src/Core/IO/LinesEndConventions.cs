/*
 * Internal int enum valued 1 to 4, so its default of 0 matches no member.
 */
namespace CalneLia.Kernel.Core.IO
{
    internal enum LinesEndConventions : int
    {
        CRLF = 0x01,
        LF = 0x02,
        CR = 0x03,
        Transparent = 0x04
    }
}
