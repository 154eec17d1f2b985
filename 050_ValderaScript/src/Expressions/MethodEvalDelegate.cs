/*
 * Evaluator that calls a method on a target with argument values.
 */
namespace Valdera.Script.Expressions
{
    public delegate object MethodEvalDelegate(object target, object[] args);
}
