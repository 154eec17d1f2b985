/*
 * Numeric kinds for conversion: Double is 0, Money is 1 and Integer is 2.
 */
namespace CalneLia.Core.Converter
{
    public enum EnumTypeNumberConverter
    {
        Double = 0,
        Money = 1,
        Integer = 2,
    }
}
