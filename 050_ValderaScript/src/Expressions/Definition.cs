
using Valdera.Script.Helpers;

using Valdera.Script.Compiler;
using Valdera.Script.Interface;
using Valdera.Script.Parser;

namespace Valdera.Script.Expressions
{
    /// <summary>
    /// Represents an expression that can be assigned to a definition.
    /// </summary>
    public abstract class Definition : Expression
    {
        #region Fields

        /// <summary>
        /// Starts at None; moves to Compiling and then Compiled, and a Compiling state seen on
        /// re-entry means the definition refers back to itself.
        /// </summary>
        private          CompileState _compileState;
        
        #endregion

        #region Constructors
        
        internal Definition(ParseNode parseNode, string name)
            : base(parseNode)
        {
            Name = name;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the name of the definition.
        /// </summary>
        public string Name { get; }

        #endregion

        /// <summary>
        /// Checks circular reference.
        /// </summary>
        /// <exception cref="CompilationException">a circular reference is found.</exception>
        internal void CheckCircularReference()
        {
            // Only the Compiling state is rejected, so a definition already Compiled may be
            // referenced any number of times.
            if (_compileState == CompileState.Compiling)
                throw CompilationException(null, "Circular reference to " + Name);
        }

        #region Namespace stuffs

        /// <summary>
        /// Determines whenever the given function name is considered as a private function.
        /// </summary>
        /// <remarks>
        /// If true then the function is not registred as a function in contrary to not declared/initialized variables.
        /// </remarks>
        public static bool ConsiderAsPrivate(string functionName)
        {
            // A leading underscore marks a private function; this throws if the name is null.
            return functionName.StartsWith("_");
        }
        #endregion

        #region Overrides of Expression

        /// <summary>
        /// Sealed so every definition goes through the compile-state guard; a definition is
        /// compiled at most once and returns itself.
        /// </summary>
        public sealed override Expression CompileType(TypeCompiler compiler)
        {
            //
            // Already compiled?
            //

            if (_compileState == CompileState.Compiled)
                return this;

            // Must run before the state is set to Compiling, otherwise every first compilation
            // would be reported as circular.
            CheckCircularReference();

            //
            // Compile it
            //

            _compileState = CompileState.Compiling;

            // If this throws, the state stays Compiling, so a later compilation of the same
            // definition reports a circular reference.
            CompileDefinition(compiler);

            _compileState = CompileState.Compiled;

            return this;
        }

        #region Compilation

        /// <summary>
        /// Implements the compilation of this definition
        /// </summary>
        /// <param name="compiler">Type compiler to use.</param>
        protected abstract void CompileDefinition(TypeCompiler compiler);

        private enum CompileState
        {
            None        = 0,
            Compiling   = 1,
            Compiled    = 2
        }
        #endregion

        #endregion
    }
}
