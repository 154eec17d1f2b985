
/*
 * Wraps a fixed value whose type descriptor is derived from the value itself. Compiling returns
 * the same node and evaluation returns the value, so it is always constant.
 */
using Valdera.Script.Compiler;
using Valdera.Script.Parser;

namespace Valdera.Script.Expressions
{
    /// <summary>
    /// Represents a literal expression.
    /// </summary>
    internal class LiteralExpression : Expression
    {
        internal LiteralExpression(ParseNode parseNode, object val)
            : base(parseNode)
        {
            // A null literal gets the Nothing type; otherwise the descriptor is looked up from the
            // runtime type, for example System.Int32 for 5.
            Type = val == null ? BasicTypeDescriptor.Nothing : BasicTypeDescriptor.Find(val.GetType());
            Value = val;
        }

        public override TypeDescriptor Type { get; }

        #region Properties

        /// <summary>
        /// The literal value of this expression.
        /// </summary>
        public object Value { get; }

        #endregion

        #region Overrides of Expression

        public override Expression CompileType(TypeCompiler typeCompiler) => this;

        public override object GetValue(EvaluationContext context) => Value;

        protected internal override bool IsConstant => true;

        #endregion
    }
}
