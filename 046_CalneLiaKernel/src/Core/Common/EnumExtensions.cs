/*
 * Breaks an enum value into the declared members whose bits it contains. GetFlags matches against
 * every member, and GetIndividualFlags matches only against the single-bit members. Both pass
 * their candidate array to one private matcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalneLia.Kernel.Core.Common;
internal static class EnumExtensions
{
    public static IEnumerable<Enum> GetFlags(this Enum value) => GetFlags(value, Enum.GetValues(value.GetType()).Cast<Enum>().ToArray());

    public static IEnumerable<Enum> GetIndividualFlags(this Enum value) => GetFlags(value, GetFlagValues(value.GetType()).ToArray());

    /// <summary>
    /// Walks the members from the highest index down and subtracts each member whose bits are all
    /// still present, so later composite members win over single bits. Leftover bits give an empty
    /// result. Example: A=1, B=2, C=4 and value 3 collect B, then A, and return A, B.
    /// </summary>
    private static IEnumerable<Enum> GetFlags(Enum value, Enum[] values)
    {
        ulong bits = Convert.ToUInt64(value);
        List<Enum> results = new List<Enum>();
        for (int i = values.Length - 1; i >= 0; i--)
        {
            ulong mask = Convert.ToUInt64(values[i]);
            // A zero member at index 0 would match any value, so it is skipped here.
            if (i == 0 && mask == 0L)
            {
                break;
            }
            if ((bits & mask) == mask)
            {
                results.Add(values[i]);
                bits -= mask;
            }
        }
        if (bits != 0L)
        {
            return Enumerable.Empty<Enum>();
        }
        if (Convert.ToUInt64(value) != 0L)
        {
            return Enumerable.Reverse(results);
        }
        // A zero value yields only the first member, and only when that member is zero.
        if (bits == Convert.ToUInt64(value) && values.Length != 0 && Convert.ToUInt64(values[0]) == 0L)
        {
            return values.Take(1);
        }
        return Enumerable.Empty<Enum>();
    }

    private static IEnumerable<Enum> GetFlagValues(Type enumType)
    {
        ulong flag = 1uL;
        foreach (Enum value in Enum.GetValues(enumType).Cast<Enum>())
        {
            ulong bits = Convert.ToUInt64(value);
            // Raises the power of two up to the member value and keeps only members equal to one.
            // This relies on GetValues returning members in ascending order.
            while (flag < bits)
            {
                flag <<= 1;
            }
            if (flag == bits)
            {
                yield return value;
            }
        }
    }
}
