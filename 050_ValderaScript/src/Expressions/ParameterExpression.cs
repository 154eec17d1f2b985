
using Valdera.Script.Compiler;
using Valdera.Script.Parser;

namespace Valdera.Script.Expressions
{
    /// <summary>
    /// Represents a "parameter" expression.
    /// </summary>
    internal class ParameterExpression : Expression
    {
        private readonly ParameterDeclaration _declaration;
        /// <summary>
        /// Number of scopes to step outward from the innermost one, for instance past element
        /// scopes pushed by filters and mappings inside the function body.
        /// </summary>
        private readonly int _scopeDepth;

        /// <summary>
        /// Initializes a new instance of <see cref="ParameterExpression"/> class.
        /// </summary>
        internal ParameterExpression(ParseNode parseNode, ParameterDeclaration declaration, int scopeDepth)
            : base(parseNode)
        {
            _declaration = declaration;
            _scopeDepth = scopeDepth;
        }

        #region Properties

        /// <summary>
        /// Gets the type of the corresponding parameter declaration.
        /// </summary>
        /// <remarks>
        /// This is equivalent to <c>Declaration.ParameterType</c>.
        /// </remarks>
        public override TypeDescriptor Type => _declaration.ParameterType;

        #endregion

        #region Overrides of Expression

        public override object GetValue(EvaluationContext context)
        {
            //
            // Get the value from the scope
            //

            return EvaluationScope.GetScope(_scopeDepth).GetValue(_declaration.Index);

        }

        public override Expression CompileType(TypeCompiler compiler)
        {
            return this;
        }

        internal override void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            _declaration?.ClearDebugInformations();
        }

        /// <summary>
        /// Reported constant so that a function whose parameters and body are constant can be
        /// suggested as constant.
        /// </summary>
        protected internal override bool IsConstant => true;

        #endregion
    }
}
