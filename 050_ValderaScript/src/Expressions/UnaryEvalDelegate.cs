/*
 * Evaluator for a unary operation on one operand value.
 */
namespace Valdera.Script.Expressions
{
    public delegate object UnaryEvalDelegate(object val);
}
