using System;


using Valdera.Script.Compiler;
using Valdera.Script.Helpers;

namespace Valdera.Script.Expressions
{
    /// <summary>
    /// Represents a type conversion expression.
    /// </summary>
    /// <remarks>
    /// If <c>Object</c> is the runtime type of the <see cref="ConversionExpression"/>, 
    /// then the following preserves the semantic of the compiled expression:
    /// <code>
    ///     (Type)Object
    /// </code>
    /// </remarks>
    internal class ConversionExpression : Expression
    {
        /// <summary>
        /// Built only by the type compiler once the argument is already typed, so the node carries
        /// its final type from construction.
        /// </summary>
        private readonly Expression _arg;
        private readonly UnaryEvalDelegate _eval; // evaluation callback

        #region Constructors

        internal ConversionExpression(Expression arg, TypeDescriptor type, UnaryEvalDelegate eval)
            : base (arg.ParseNode)
        {
            _arg  = arg;
            Type  = type;
            _eval = eval;
        }
        #endregion

        #region Implementation of Expression

        public override TypeDescriptor Type { get; }

        /// <summary>
        /// Conversions exist only in compiled trees, so compiling one again is a logic error rather
        /// than a script error.
        /// </summary>
        public override Expression CompileType(TypeCompiler typeCompiler) => throw new LogicException("invalid call");

        /// <summary>
        /// The argument is evaluated first and its value handed to the conversion delegate; any
        /// exception from the delegate propagates unwrapped.
        /// </summary>
        public override object GetValue(EvaluationContext context)
        {
            //
            // Evaluate the value
            //

            object val = _arg.GetValue(context);

            //
            // Convert it
            //

            return _eval(val);
        }

        internal override void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            _arg?.ClearDebugInformations();
        }

        /// <summary>
        /// Never constant, because the conversion delegate may depend on run-time state.
        /// </summary>
        protected internal override bool IsConstant => false;

        #endregion
    }
}
