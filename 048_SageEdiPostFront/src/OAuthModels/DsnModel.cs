/*
 * Defines COM-visible DSN enumerations: a filter whose values are distinct powers of two with a
 * separate ordering attribute, plus send mode, nature and status with consecutive values.
 */
using System.Runtime.InteropServices;

namespace Sage.EdiPostFront.OAuthModels
{ 
    [Guid("7B3E7E64-0C0F-43FC-9B57-218BA5052757")]
    [ComVisible(true)]
    public enum DsnFilter
    {
        /// <summary>
        /// Each value is a single bit, so filters can be combined with bitwise OR. EnumOrder runs 1
        /// to 12 separately from these values; for example, UniqueEndOfContract is 1024 but has
        /// Order 5.
        /// </summary>
        [EnumOrder(Order = 1)]
        Monthly = 1,
        [EnumOrder(Order = 2)]
        WorkStopping = 2,
        [EnumOrder(Order = 3)]
        EndOfContract = 4,
        [EnumOrder(Order = 4)]
        BackToWork = 8,
        [EnumOrder(Order = 5)]
        UniqueEndOfContract = 1024,
        [EnumOrder(Order = 6)]
        Priming = 2048,
        [EnumOrder(Order = 7)]
        InProgress = 16,
        [EnumOrder(Order = 8)]
        Faithful = 32,
        [EnumOrder(Order = 9)]
        Accepted = 64,
        [EnumOrder(Order = 10)]
        Rejected = 128,
        [EnumOrder(Order = 11)]
        Real = 256,
        [EnumOrder(Order = 12)]
        Test = 512
    }

    [Guid("F704EFC7-DE84-4A3B-AD4D-1FDBCF8085B3")]
    [ComVisible(true)]
    public enum DsnSendMode
    {
        /// <summary>
        /// Real is implicitly 0 and Test is 1, so reordering these members changes the values that
        /// COM clients see.
        /// </summary>
        Real,
        Test
    }
    [Guid("B8D0F2AC-4BAB-4E89-8994-29899F7408A9")]
    [ComVisible(true)]
    public enum DsnNature : int
    {
        Monthly = 0,
        WorkStopping = 1,
        EndOfContract = 2,
        BackToWork = 3,
        Priming = 4,
        UniqueEndOfContract = 5
    }
    [Guid("2D947641-9280-4B03-9220-04D0E2D9ABF7")]
    [ComVisible(true)]
    public enum DsnStatus : int
    {
        InProgress = 0,
        Faithful = 1,
        Accepted = 2,
        Rejected = 3
    }
}
