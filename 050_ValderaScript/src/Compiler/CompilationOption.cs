/*
 * Combinable flags, where Default equals None and sets no option.
 */
using System;


namespace Valdera.Script.Compiler
{
    [Flags]
    public enum CompilationOption
    {
        None = 0x0,
        SafeDivideByZero = 0x1,
        SafeDereference = 0x2,
        Default = None
    }
}
