/*
 * Evaluator for a binary operation on two operand values.
 */
namespace Valdera.Script.Expressions
{
    public delegate object BinaryEvalDelegate(object val1, object val2);
}
