/*
 * Holds the two literal bounds of a range. Its type, evaluation and compilation all throw, so the
 * node is only usable through FromValue and ToValue.
 */
using System;

using Valdera.Script.Compiler;
using Valdera.Script.Parser;
namespace Valdera.Script.Expressions
{
    internal class RangeExpression : Expression
    {
        private readonly LiteralExpression _from;
        private readonly LiteralExpression _to;
        internal RangeExpression(ParseNode parseNode, LiteralExpression from, LiteralExpression to)
          : base(parseNode)
        {
            _from = from;
            _to = to;
        }
        /// <summary>
        /// Each bound's literal value must be a boxed long; any other boxed type makes the cast
        /// throw.
        /// </summary>
        internal long FromValue => (long)_from.Value;
        internal long ToValue => (long)_to.Value;
        /// <summary>
        /// Asking for the type throws, so a range must not reach code that types expressions.
        /// </summary>
        public override TypeDescriptor Type => throw new System.Exception("invalid access to range type");
        public override object GetValue(EvaluationContext context)
        {
            throw new System.Exception("Invalid call.");
        }

        public override Expression CompileType(TypeCompiler compiler)
        {
            throw new System.Exception("Invalid call.");
        }
        internal override void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            _from?.ClearDebugInformations();
            _to?.ClearDebugInformations();
        }
        protected internal override bool IsConstant => false;
    }
}
