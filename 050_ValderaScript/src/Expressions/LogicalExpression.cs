/*
 * Evaluates And, Or and Xor over operands already converted to boolean. It uses the C# logical
 * operators, so And and Or short-circuit while Xor always evaluates both sides. No evaluation
 * delegate is passed to the base because GetValue is overridden, and the node always reports
 * itself as non-constant.
 */
using Valdera.Script.Compiler;
using Valdera.Script.Parser;

namespace Valdera.Script.Expressions
{
    internal class LogicalExpression : BinaryExpression
    {
        #region Constructors

        internal LogicalExpression(ParseNode parseNode, Expression arg1, Expression arg2, BinaryOperator op)
            : base(parseNode, arg1, arg2, op, BasicTypeDescriptor.Boolean, null)
        {
        }

        #endregion Constructors

        #region Public

        public override object GetValue(EvaluationContext context)
        {
            // CAUTION: Logical operators are short-circuit !
            switch (this.Operator)
            {
                case BinaryOperator.And:
                    // For And, Arg2 is evaluated only when Arg1 is true; for Or, only when Arg1 is
                    // false.
                    return (bool)this.Arg1.GetValue(context) && (bool)this.Arg2.GetValue(context);

                case BinaryOperator.Or:
                    return (bool)this.Arg1.GetValue(context) || (bool)this.Arg2.GetValue(context);

                case BinaryOperator.Xor:
                    return (bool)this.Arg1.GetValue(context) ^ (bool)this.Arg2.GetValue(context);

                default:
                    // Any other operator reaching this node fails at evaluation with an exception
                    // built from the context.
                    throw this.EvaluationException(context, "bad operator: " + this.Operator);
            }
        }

        protected internal override bool IsConstant
        {
            get { return false; }
        }

        #endregion Public
    }
}
