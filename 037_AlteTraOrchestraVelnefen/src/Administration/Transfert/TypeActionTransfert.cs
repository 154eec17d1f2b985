/*
 * Lists the duplicate-handling choices and the combinable transfer actions; for example, Insert |
 * Update is 3, which excludes Delete.
 */
using System;

namespace AlteTra.Orchestra.Velnefen.Administration.Transfert
{
    internal enum TypeActionDoublon
    {
        Rename = 0,
        Delete = 1,
        Ignore = 2
    }

    [Flags]
    internal enum TypeActionTransfert
    {
        Insert = 1,
        Update = 2,
        Delete = 4
    }
}
