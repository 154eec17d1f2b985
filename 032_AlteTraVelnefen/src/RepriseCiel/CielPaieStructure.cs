/*
 * Declares two enums: one naming CF file kinds numbered from 1, and one listing data types
 * numbered from 0, with 255 marking an unknown type.
 */
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace AlteTra.Velnefen.RepriseCiel
{
    public enum TypeCFx { UNKNOWN = 1, CFF = 2, CFG = 3, CFD = 4, CFV = 5 };

    public enum DataType
    {
        _RawData = 0,
        _uChar,
        _Char,
        _uShort,
        _Short,
        _uLong,
        _Long,
        _Float,
        _Double,
        _CString,
        _Bool,
        _OldDate,
        _TimeOfDay,
        _Time,
        _NativeFunction,
        _PCodeFunction,
        _Void,
        _LDate,
        _UnknownType = 255
    };
};
