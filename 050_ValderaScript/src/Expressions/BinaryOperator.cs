/*
 * Binary operators for logic, arithmetic, comparison and concatenation. Quotient is separate from
 * Divide and Modulo.
 */
namespace Valdera.Script.Expressions
{
    public enum BinaryOperator
    {
        And,
        Or,
        Xor,
        Add,
        Subtract,
        Multiply,
        Divide,
        Modulo,
        Quotient,
        Equal,
        NotEqual,
        LessThan,
        LessOrEqual,
        GreaterThan,
        GreaterOrEqual,
        Concatenate
    }
}
