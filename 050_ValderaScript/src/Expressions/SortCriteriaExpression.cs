/*
 * One sort key with its direction. Compilation rejects a key whose type does not implement
 * IComparable by throwing an ApplicationException. Evaluation throws, since the comparer reads the
 * key expression and direction directly.
 */
using System;
using Valdera.Script.Helpers;
using Valdera.Script.Compiler;
using Valdera.Script.Parser;
namespace Valdera.Script.Expressions
{
    internal class SortCriteriaExpression : Expression
    {
        internal SortCriteriaExpression(ParseNode parseNode, Expression expression, SortDirection direction)
          : base(parseNode)
        {
            Expression = expression;
            Direction = direction;
        }
        public override TypeDescriptor Type => Expression.Type;
        public Expression Expression { get; }
        public SortDirection Direction { get; }
        public override Expression CompileType(TypeCompiler typeCompiler)
        {
            var result = Expression.CompileType(typeCompiler);
            // A key that cannot be typed yet leaves the node unchanged and skips the IComparable
            // check.
            if (result.Type == null)
                return this;
            // IComparable is required because the comparer casts each key value to it.
            if (!typeof(System.IComparable).IsAssignableFrom(result.Type.Type))
                throw new System.ApplicationException(string.Format(ParserStrings.InvalidTypeForSort, result.Type.Type));
            return new SortCriteriaExpression(ParseNode, result, Direction);
        }
        public override object GetValue(EvaluationContext context)
        {
            throw new LogicException("invalid call");
        }
        internal override void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            this.Expression?.ClearDebugInformations();
        }
        protected internal override bool IsConstant => false;
    }
}
