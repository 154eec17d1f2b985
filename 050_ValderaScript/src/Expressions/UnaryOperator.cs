/*
 * Unary operators, including a conversion and an emptiness test.
 */
namespace Valdera.Script.Expressions
{
    public enum UnaryOperator
    {
        Not,
        Plus,
        Minus,
        Convert,
        IsEmpty
    }
}
