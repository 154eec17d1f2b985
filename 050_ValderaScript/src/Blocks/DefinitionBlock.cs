/*
 * Holds one parsed definition block: its named functions, its import directives and a cache of
 * compiled expressions. The grammar fills it through AddFunction and AddImport. Compile then
 * stores the compiler and type-compiles every function, and only after that can CompileExpression
 * compile free text against the block. ResolveFunction is the name lookup the compiler uses, and
 * it hides private names while CompileExpression runs with private access turned off.
 */
using System.Collections.Generic;

using Sage.Common.Tools.Services;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.Meta;
using Valdera.Script.Compiler;
using Valdera.Script.Expressions;
using Valdera.Script.Helpers;
using Valdera.Script.Parser;


namespace Valdera.Script.Blocks
{
    public class DefinitionBlock : CompileNode
    {
        /// <summary>
        /// Function names are unique within a block, because AddFunction rejects a second
        /// definition with the same name.
        /// </summary>
        private readonly Dictionary<string, FunctionDefinition> _functions = new Dictionary<string, FunctionDefinition>();
        /// <summary>
        /// Cache for CompileExpression. Each key is "+" or "-" for the private-access flag,
        /// followed by the expression text.
        /// </summary>
        private readonly Dictionary<string, Expression> _expressions = new Dictionary<string, Expression>();
        /// <summary>
        /// Set by Compile. CompileExpression asserts that it is non-null, so Compile must run
        /// first.
        /// </summary>
        private DefinitionBlockCompiler _compiler;

        /// <summary>
        /// Registers a creator for the monitor service once per process, before any block is built,
        /// so the service Compile reaches through SbfScriptMonitorService.Instance is registered.
        /// </summary>
        static DefinitionBlock()
        {
            SbfServiceContainer.Instance.RegisterWellKnownService<SbfScriptMonitorService>(new WellKnownServiceCreator(() => new SbfScriptMonitorService()));
        }

        internal DefinitionBlock(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Null until the first DefinitionBlockCompiler is constructed for this block, which
        /// computes the list once and stores it here for later compilers to reuse.
        /// </summary>
        internal List<DefinitionBlock> ImportedBlocks { get; set; }

        public string Name { get; }

        public ICollection<FunctionDefinition> Functions => _functions.Values;

        public void Compile(DefinitionBlockCompiler compiler)
        {
            // Opens a timing section that the EndMonitorSection call below closes after all
            // functions are compiled.
            Valdera.Kernel.Diagnostics.MonitorService.SbfMonitorCk monitor = SbfScriptMonitorService.Instance.StartMonitorSection();

            ScriptPerfMonitor.Initialize();

            ScriptPerfMonitor.IncrementCompiledModuleCount();

            // Kept so that later CompileExpression calls compile against the same compiler.
            _compiler = compiler;

            foreach (var function in _functions.Values)
            {
                function.CompileType(compiler);
            }

            SbfScriptMonitorService.Instance.EndMonitorSection(monitor, SbfScriptMonitorService.Instance.Compile, 1);
        }

        internal void AddFunction(FunctionDefinition functionExpression)
        {
            if (_functions.ContainsKey(functionExpression.Name))
            {
                // Example: "f := 1" followed by "f := 2" in one block throws here when the second
                // is added.
                throw functionExpression.CompilationException(null, "duplicate function: " + functionExpression.Name);
            }

            _functions[functionExpression.Name] = functionExpression;
        }

        /// <summary>
        /// True only during the compile step of CompileExpression. While it is set, ResolveFunction
        /// returns null for names that Definition.ConsiderAsPrivate treats as private.
        /// </summary>
        bool _hidePrivateMembers = false;

        /// <summary>
        /// Returns null when the name is unknown or hidden. Otherwise it type-compiles the function
        /// with a compiler scoped to this block, so an imported function resolves its own names
        /// against its own block and imports. ForBlock reuses the caller when the caller already
        /// belongs to this block.
        /// </summary>
        internal FunctionDefinition ResolveFunction(DefinitionBlockCompiler compiler, string name)
        {
            if (_hidePrivateMembers && Definition.ConsiderAsPrivate(name))
            {
                return null;
            }

            if (!_functions.TryGetValue(name, out var result)) return null;

            var compilerScope = compiler.ForBlock(this);

            return (FunctionDefinition)result.CompileType(compilerScope);
        }


        /// <summary>
        /// Requires Compile to have run first. The cache is keyed by text and by the
        /// private-access flag, so each flag value has its own cached expression.
        /// </summary>
        public Expression CompileExpression(string text, ExpressionParser parser, bool allowAccessToPrivateMembers)
        {
            ParserHelper.Assert(_compiler != null);

            lock (this._expressions)
            {
                // Example: "a+b" compiled with private access gets the key "+a+b" and without it
                // gets "-a+b", which are two separate cache entries.
                var key = (allowAccessToPrivateMembers ? "+" : "-") + text;
                if (!this._expressions.TryGetValue(key, out var compiled))
                {
                    var parsed = parser.ParseExpression(text);

                    // The flag is state shared by the whole block. The finally resets it so a
                    // failed compile cannot leave private members hidden, and the lock keeps two
                    // CompileExpression calls from interleaving their flag settings.
                    this._hidePrivateMembers = !allowAccessToPrivateMembers;
                    try
                    {
                        compiled = parsed.CompileType(_compiler);
                    }
                    finally
                    {
                        this._hidePrivateMembers = false;
                    }
                    // Only successful compiles reach this line. An exception leaves no entry, so
                    // the next call parses and compiles the text again.
                    this._expressions[key] = compiled;
                }

                return compiled;
            }
        }

        private readonly List<ImportDirective> _imports = new List<ImportDirective>();

        internal void AddImport(ImportDirective importDirective)
        {
            _imports.Add(importDirective);
        }

        /// <summary>
        /// Read by DefinitionBlockCompiler when it builds the ImportedBlocks list.
        /// </summary>
        internal ICollection<ImportDirective> Imports => _imports;

        /// <summary>
        /// Clears debug information on the block itself and then on each function, cached
        /// expression and import directive.
        /// </summary>
        public void ClearDebugInformations()
        {
            base.ClearDebugInformations();
            if (_functions != null)
                foreach (var function in _functions.Values)
                    function.ClearDebugInformations();
            if (_expressions != null)
                foreach (var expression in _expressions.Values)
                    expression.ClearDebugInformations();
            if (_imports != null)
                foreach (var import in _imports)
                    import.ClearDebugInformations();
        }

        protected internal override bool IsConstant => false;
    }
}
