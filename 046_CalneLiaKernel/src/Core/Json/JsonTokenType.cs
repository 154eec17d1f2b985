/*
 * JSON token kinds numbered in declaration order, from OpenCurly at 0 to EOF at 11.
 */
namespace CalneLia.Kernel.Core.Json
{
    public enum JsonTokenType : int
    {
        OpenCurly,
        CloseCurly,
        OpenSquare,
        CloseSquare,
        String,
        Number,
        Comma,
        Colon,
        Null,
        True,
        False,
        EOF
    }
}
