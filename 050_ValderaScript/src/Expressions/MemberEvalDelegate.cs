/*
 * Evaluator that reads a member value from a target object.
 */
namespace Valdera.Script.Expressions
{
    public delegate object MemberEvalDelegate(object target);
}
