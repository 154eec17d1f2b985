using System;


using Valdera.Script.Compiler;
using Valdera.Script.Helpers;
using Valdera.Script.Parser;

namespace Valdera.Script.Expressions
{
    /// <summary>
    /// Represents an expression.
    /// </summary>
    /// <remarks>
    /// This is the base type for all evaluable nodes.
    /// </remarks>
    public abstract class Expression : CompileNode
    {
        #region Fields

        /// <summary>
        /// Unused by the members shown here.
        /// </summary>
        private const int NearStringHalfLength = 16;
        private ParseNode _parseNode;
        #endregion

        #region Properties

        /// <summary>
        /// Gets the type of the expression's value.
        /// </summary>
        /// <remarks>This property may be undefined until compilation is performed.</remarks>
        public abstract TypeDescriptor Type { get;  }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the value this expression evaluates to.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public abstract object GetValue(EvaluationContext context);

        /// <summary>
        /// Compiles this expression and returns the actual expression corresponding to the given context.
        /// </summary>
        /// <param name="compiler">The type compiler to use.</param>
        /// <returns>New, typed expression.</returns>
        /// <remarks>Compiling an expression will lead to a new expression tree so don't use the current one anymore.</remarks>
        public abstract Expression CompileType(TypeCompiler compiler);
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="Expression"/> class.
        /// </summary>
        /// <param name="parseNode">The <see cref="ParseNode"/> associated to this expressions.</param>
        protected Expression(ParseNode parseNode)
        {
            _parseNode = parseNode;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the <see cref="ParseNode"/> associated to this expression.
        /// </summary>
        public ParseNode ParseNode { get { return _parseNode; } }
        
        /// <summary>
        /// Sealed so error messages built from expressions always show the parse node text, or
        /// "node" once debug information is cleared.
        /// </summary>
        public sealed override string ToString()
        {
            if (_parseNode == null)
                return "node";

            return _parseNode.ToString();
        }
        #endregion

        /// <summary>
        /// An empty array of expression.
        /// </summary>
        public static readonly Expression[] EmptyArray = new Expression[0];

        /// <summary>
        /// Sets the value of the current expression based on the current <paramref name="context"/>.
        /// </summary>
        /// <param name="context">Context to use when setting value.</param>
        /// <param name="val">Value to set.</param>
        public void SetValue(EvaluationContext context, object val)
        {
            // Every expression shown here is read-only; this always throws.
            throw EvaluationException(context, "cannot set value: readonly expression");
        }

        #region Exception stuffs

        /// <summary>
        /// With no parse node, for instance after debug information is cleared, the exception is
        /// built without a source location.
        /// </summary>
        private Exception _buildException(string format, string message, Exception innerException)
        {
            string msg = string.Format(format, message);
            if (_parseNode == null)
                return ParseNode.ExceptionWithoutDebugInfos(msg, innerException);

            return _parseNode.Exception(msg, innerException);
        }

        /// <summary>
        /// Gets a compilation exception regarding this expression.
        /// </summary>
        /// <param name="message">Exception message</param>
        /// <returns></returns>
        public Exception CompilationException(string message)
        {
            return _buildException(ParserStrings.CompilationError, message, null);
        }
        /// <summary>
        /// Gets a compilation exception regarding this expression.
        /// </summary>
        /// <param name="context">Context where this exception occured.</param>
        /// <param name="message">Exception message</param>
        /// <returns></returns>
        public Exception CompilationException(CompilationContext context, string message)
        {
            // The context is not used; the message is the same as for the overload without it.
            return _buildException(ParserStrings.CompilationError, message, null);
        }

        /// <summary>
        /// Creates an evaluation exception regarding this expression.
        /// </summary>
        /// <param name="context">Context where the exception occured.</param>
        /// <param name="message">Exception message.</param>
        /// <returns>An exception.</returns>
        public Exception EvaluationException(EvaluationContext context, string message)
        {
            return _buildException(ParserStrings.EvaluationError, message, null);
        }

        /// <summary>
        /// Creates an evaluation exception regarding this expression.
        /// </summary>
        /// <param name="context">Context where the exception occured.</param>
        /// <param name="message">Exception message.</param>
        /// <param name="inner">Inner exception.</param>
        /// <returns>An exception.</returns>
        public Exception EvaluationException(EvaluationContext context, string message, Exception inner)
        {
            return _buildException(ParserStrings.EvaluationError, message, inner);
        }

        /// <summary>
        /// The parse node is dropped after being cleared, so later errors from this node carry no
        /// location.
        /// </summary>
        internal override void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            if (_parseNode != null)
            {
                _parseNode.ClearDebugInformations();
                _parseNode = null;
            }
        }
        #endregion
    }
    
}
