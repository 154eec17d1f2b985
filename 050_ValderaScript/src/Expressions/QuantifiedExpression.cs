/*
 * Represents a collection expression tagged with a quantifier and an optional count; these nodes
 * can wrap one another to form a chain. Compilation types the node as the element type for The and
 * as the collection type otherwise, and coerces the count to an integer argument. At run time only
 * The evaluates directly; the other quantifiers are read through the chain helpers by the nodes
 * that consume them.
 */
using System;
using Valdera.Script.Helpers;
using Valdera.Script.Compiler;
using Valdera.Script.Parser;
namespace Valdera.Script.Expressions
{
    internal class QuantifiedExpression : Expression
    {
        internal QuantifiedExpression(ParseNode parseNode, Expression expression, Quantifier quantifier, Expression quantity)
          : this(parseNode, expression, quantifier, quantity, null)
        {
        }
        private QuantifiedExpression(ParseNode parseNode, Expression expression, Quantifier quantifier, Expression quantity, TypeDescriptor type)
          : base(parseNode)
        {
            Expression = expression;
            Quantifier = quantifier;
            Quantity = quantity;
            Type = type;
        }
        public override TypeDescriptor Type { get; }
        public Expression Expression { get; }
        public Quantifier Quantifier { get; }
        public Expression Quantity { get; }
        public override Expression CompileType(TypeCompiler typeCompiler)
        {
            var expression = Expression.CompileType(typeCompiler);
            // A null type means the operand could not be typed, so the node is returned unchanged
            // rather than rebuilt.
            if (expression.Type == null)
                return this;
            var quantity = Quantity;
            var type = Quantifier == Quantifier.The ? typeCompiler.GetElementType(expression) : expression.Type;
            if (quantity != null)
            {
                quantity = quantity.CompileType(typeCompiler);
                if (quantity.Type == null)
                    return this;
                quantity = typeCompiler.MakeIntegerArg(quantity);
            }
            return new QuantifiedExpression(ParseNode, expression, Quantifier, quantity, type);
        }
        public override object GetValue(EvaluationContext context)
        {
            // "The" is a special case for getting the first element of a collection
            if (Quantifier == Quantifier.The)
            {
                var enumerator = ((System.Collections.IEnumerable)Expression.GetValue(context)).GetEnumerator();
                // An empty collection yields null rather than throwing.
                return enumerator.MoveNext() ? enumerator.Current : null;
            }
            throw new LogicException("invalid call");
        }
        /// <summary>
        /// Follows nested quantified nodes down to the innermost plain expression and evaluates
        /// that.
        /// </summary>
        internal object GetExpressionValue(EvaluationContext context)
        {
            var expr=Expression as QuantifiedExpression;
            if( expr !=null )
                return expr.GetExpressionValue(context);
            return Expression.GetValue(context);
        }
        /// <summary>
        /// Returns the count of the first level in the chain that has this quantifier, 1 when that
        /// level has no count, and -1 when no level has it. The count must evaluate to a boxed long
        /// for the unboxing cast.
        /// </summary>
        internal int GetQuantity(EvaluationContext context, Quantifier quantifier)
        {
            if (Quantifier == quantifier)
                return Quantity!=null ? ((int)(long)Quantity.GetValue(context)) : 1;
            return (Expression as QuantifiedExpression)?.GetQuantity(context, quantifier) ?? -1;
        }
        internal bool HasQuantifier(Quantifier quantifier)
        {
            if (Quantifier == quantifier)
                return true;
            return (Expression as QuantifiedExpression)?.HasQuantifier(quantifier) ?? false;
        }
        /// <summary>
        /// Throws an ApplicationException naming the quantifier when it is not in the allowed list.
        /// </summary>
        internal static void TestQuantifier(Quantifier[] quantifiers, Quantifier quantifier)
        {
            foreach (var q in quantifiers)
                if (q == quantifier)
                    return;
            throw new System.ApplicationException(string.Format(ParserStrings.InvalidKeywordInContext, quantifier));
        }
        /// <summary>
        /// Checks every level of the chain, so one disallowed quantifier anywhere throws.
        /// </summary>
        internal void CheckValidQuantifiers(Quantifier[] quantifiers)
        {
            TestQuantifier(quantifiers, Quantifier);
            (Expression as QuantifiedExpression)?.CheckValidQuantifiers(quantifiers);
        }
        internal override void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            Quantity?.ClearDebugInformations();
            this.Expression?.ClearDebugInformations();
        }
        protected internal override bool IsConstant => false;
    }
}
