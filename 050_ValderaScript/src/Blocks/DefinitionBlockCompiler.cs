/*
 * Type compiler for code inside a definition block. A bare name or call is resolved against the
 * block's own functions first, then its imported blocks, then block and namespace names, and
 * finally the base TypeCompiler. Construction computes the block's ImportedBlocks once: the
 * top-level namespace of the block's name is imported implicitly, each import directive adds a
 * block or every block under that prefix, and duplicate public function names are reported.
 * ForBlock hands out a child compiler that shares the block table and the result, so an imported
 * function compiles in its own block's scope. Errors are collected in the compilation result when
 * one exists and thrown otherwise.
 */
using System;
using System.Collections.Generic;

using Valdera.Script.Compiler;
using Valdera.Script.Expressions;
using Valdera.Script.Helpers;
using Valdera.Script.Interface;
using Valdera.Script.Parser;


namespace Valdera.Script.Blocks
{
    public class DefinitionBlockCompiler : TypeCompiler
    {
        /// <summary>
        /// All known blocks keyed by full name. It may be null, and then import lookup and
        /// block-name resolution are skipped.
        /// </summary>
        private readonly Dictionary<string, DefinitionBlock> _blocks;
        /// <summary>
        /// The block being compiled. It may be null through the public constructor, which turns off
        /// local and imported lookups.
        /// </summary>
        private readonly DefinitionBlock _block;

        public DefinitionBlockCompiler(Grammar grammar, DefinitionBlock block, CompilationContext context,
            Dictionary<string, DefinitionBlock> blocks, CompilationOption options)
            : base(grammar, context, options)
        {
            _blocks = blocks;
            _block = block;

            // ImportedBlocks is computed only when it is still null, so every compiler created
            // later for the same block reuses the stored list.
            if (_block != null && _block.ImportedBlocks == null)
            {
                _block.ImportedBlocks = _getImportedBlocks();
            }
        }

        /// <summary>
        /// Child scope for another block. It shares the parent's block table and result, but its
        /// context's SourceName is the target block's name.
        /// </summary>
        private DefinitionBlockCompiler(DefinitionBlockCompiler parent, DefinitionBlock block)
            : base(parent, new CompilationContext(block.Name, parent.CompilationContext.Result))
        {
            _blocks = parent._blocks;
            _block = block;

            if (_block.ImportedBlocks == null)
            {
                _block.ImportedBlocks = _getImportedBlocks();
            }
        }

        /// <summary>
        /// Returns this instance when asked for its own block, so no new scope is built for each
        /// lookup in the current block.
        /// </summary>
        internal DefinitionBlockCompiler ForBlock(DefinitionBlock block) => ReferenceEquals(block, _block) ? this : new DefinitionBlockCompiler(this, block);


        #region Imports
        /// <summary>
        /// Without a result there is nowhere to collect diagnostics, so the first error ends
        /// compilation by throwing. With a result, compilation continues and gathers every error.
        /// </summary>
        private void _error(Expression exp, string message)
        {
            var diag = new Diagnosis(Severity.Error, message, exp.ParseNode);
            
            if (CompilationContext.Result == null)
            {
                throw new CompilationException(diag);
            }

            CompilationContext.Result.Diagnoses.Add(diag);
        }

        /// <summary>
        /// Adds the block named blockName to imports. The import argument is null for the implicit
        /// namespace import, which suppresses the "not found" error and the duplicate error for a
        /// directly named block.
        /// </summary>
        private void _addImport(Expression import, string blockName, List<DefinitionBlock> imports)
        {
            if (_blocks == null) return;

            if (!_blocks.TryGetValue(blockName, out var import_block))
            {
                // The block we want to import from might not be loaded yet because it has no explicit referencing.
                // In that case all blocks of its sub-namespace are imported.
                var libPrefix = blockName + ".";
                // Example: importing "Lib" when only "Lib.Math" and "Lib.Text" are loaded adds
                // both blocks and skips the block being compiled. The prefix counts as resolved
                // even if the only match was the current block.
                bool implicitlyImported = false;

                foreach (var blockname in _blocks.Keys)
                {
                    if (blockname.StartsWith(libPrefix))
                    {
                        import_block = _blocks[blockname];
                        if (imports.Contains(import_block))
                        {
                            _error(import, "duplicate import: " + import_block.Name);
                        }
                        else if (!ReferenceEquals(import_block, _block))
                        {
                            imports.Add(import_block);
                        }
                        implicitlyImported = true;
                    }
                }

                if (!implicitlyImported && import != null)
                {
                    _error(import, "cannot resolve import: " + blockName + " not found");
                    return;
                }
            }
            else if (ReferenceEquals(import_block, _block) || imports.Contains(import_block))
            {
                // Importing the block itself, or the same block twice, is reported only for
                // explicit directives and otherwise ignored.
                if (import != null)
                {
                    _error(import, "duplicate import: " + import_block.Name);
                }
                return;
            }
            else
            {
                imports.Add(import_block);
            }
        }

        /// <summary>
        /// The implicit import comes first and uses the part of the block's name before the first
        /// dot. For "Sales.Orders" it imports "Sales", or every "Sales.*" block except this one. A
        /// name with no dot, such as "Sales", imports itself, which _addImport skips.
        /// </summary>
        private List<DefinitionBlock> _getImportedBlocks()
        {
            var imports = new List<DefinitionBlock>();
            if (_block == null) return imports;

            var i = _block.Name.IndexOf('.');

            _addImport(null, i > 0 ? _block.Name.Substring(0, i) : _block.Name, imports);

            foreach (var import in _block.Imports)
            {
                _addImport(import, import.BlockName, imports);
            }

            var allDefinitions = new Dictionary<string, DefinitionBlock>();

            // The block's own functions are entered first, so a clash is reported on a function of
            // the later block in this order.
            _checkDuplicates(allDefinitions, _block);

            foreach (var import in imports)
            {
                _checkDuplicates(allDefinitions, import);
            }
            return imports;
        }

        /// <summary>
        /// Each public name may appear only once across the block and its imports. Private names
        /// are checked only for the block being compiled, because imported private functions are
        /// never visible.
        /// </summary>
        private void _checkDuplicates(Dictionary<string, DefinitionBlock> allDefinitions, DefinitionBlock block)
        {
            foreach (var function in block.Functions)
            {
                if (!ReferenceEquals(block, _block) && Definition.ConsiderAsPrivate(function.Name)) continue;

                if (allDefinitions.ContainsKey(function.Name))
                {
                    _error(function, "duplicate definition, previous definition in: " + block.Name);
                }

                allDefinitions[function.Name] = block;
            }
        }
        #endregion
        /// <summary>
        /// Suggests functions of the current block whose names start with the typed prefix.
        /// Imported functions are added too unless the prefix starts with "_", and an empty prefix
        /// includes them.
        /// </summary>
        protected override void AddGlobalSuggestions(string name)
        {
            base.AddGlobalSuggestions(name);

            _addSuggestions(_block, name);

            if (string.IsNullOrEmpty(name) || !name.StartsWith("_"))
            {
                foreach (var importedBlock in _block.ImportedBlocks)
                {
                    _addSuggestions(importedBlock, name);
                }
            }
        }

        private string _typeDisplayName(TypeDescriptor type) => type?.DisplayName;

        /// <summary>
        /// Parameterless functions are suggested as aliases and the others as methods with typed
        /// parameter lists. The shown type is the body type's display name, or null when that type
        /// is null.
        /// </summary>
        private void _addSuggestions(DefinitionBlock block, string name)
        {
            foreach (var function in block.Functions)
            {
                if (!function.Name.StartsWith(name)) continue;

                if (function.Parameters.Length == 0)
                {
                    CompilationContext.Result.Suggestions.Add(Suggestion.ForAlias(function.Name, _typeDisplayName(function.Body.Type)));
                }
                else
                {
                    CompilationContext.Result.Suggestions.Add(Suggestion.ForMethod(function.Name, _typeDisplayName(function.Body.Type),_getParameters(function)));
                }
            }
        }

        private Suggestion.Parameter[] _getParameters(FunctionDefinition function)
        {
            var parameters = new Suggestion.Parameter[function.Parameters.Length];

            for (var i = 0; i < function.Parameters.Length; i++)
            {
                var p = (ParameterDeclaration)function.Parameters[i];
                parameters[i] = new Suggestion.Parameter(_typeDisplayName(p.ParameterType), p.Name);
            }

            return parameters;
        }

        /// <summary>
        /// Expands a reference to a parameterless definition at the place it is used. Namespace,
        /// method-name and type bodies are rebuilt on the referencing parse node, and any other
        /// body becomes a zero-argument call to the function.
        /// </summary>
        private Expression _compileAlias(Expression sourceExpression, FunctionDefinition function)
        {
            {
                if (function.Body is NamespaceExpression namespaceExpression)
                {
                    return new NamespaceExpression(sourceExpression.ParseNode, namespaceExpression.Namespace, this);
                }
            }

            if (function.Body is MethodNameExpression methodNameExpression)
            {
                return new MethodNameExpression(sourceExpression.ParseNode, methodNameExpression.Target, methodNameExpression.Members).CompileType(this);
            }

            if (function.Body is TypeExpression typeExpression)
            {
                return new TypeExpression(sourceExpression.ParseNode, typeExpression.TypeValue).CompileType(this);
            }

            return new FunctionCallExpression(sourceExpression.ParseNode, function, Expression.EmptyArray).CompileType(this);
        }

        /// <summary>
        /// An exact name match returns an expression bound to that block. A name that only prefixes
        /// some block name returns a namespace expression with a null Block, which ResolveMember
        /// extends one segment at a time. Example: with block "Lib.Math", "Lib" gives a namespace
        /// and then "Lib.Math" gives the block.
        /// </summary>
        private Expression _tryResolveBlock(ParseNode parseNode, string name)
        {
            var libPrefix = name + ".";

            foreach (var blockName in _blocks.Keys)
            {
                if (blockName == name)
                {
                    return new DefinitionBlockExpression(parseNode, _blocks[blockName], blockName);
                }
                if (blockName.StartsWith(libPrefix))
                {
                    return new DefinitionBlockExpression(parseNode, null, name);
                }
            }

            return null;
        }

        /// <summary>
        /// For a bare identifier the order is: base resolution, the current block with private
        /// names allowed, imported blocks with public names only, block or namespace names, then
        /// base again. For a block target it resolves the member inside that block or extends the
        /// namespace. Any other target returns null.
        /// </summary>
        protected internal override Expression ResolveMember(Expression sourceExpression, Expression target, string memberName)
        {
            var baseResult = base.ResolveMember(sourceExpression, target, memberName);
            if (baseResult != null) return baseResult;

            var parseNode = sourceExpression.ParseNode;

            if (target == null) // We search for a local identifier...
            {
                FunctionDefinition localFinned = null;

                if (this._block != null)
                {
                    localFinned = this._block.ResolveFunction(this, memberName);

                    if (localFinned != null)
                    {
                        return _compileAlias(sourceExpression, localFinned);
                    }
                }

                // Private names never resolve through imports, and the first imported block that
                // defines the name wins, in import order.
                if (_block != null && !Definition.ConsiderAsPrivate(memberName) )
                {
                    foreach (var importedBlock in _block.ImportedBlocks)
                    {
                        localFinned = importedBlock.ResolveFunction(this, memberName);
                        if (localFinned != null)
                        {
                            return _compileAlias(sourceExpression, localFinned);
                        }
                    }
                }

                if (_blocks != null)
                {
                    var block = _tryResolveBlock(parseNode, memberName);
                    if (block != null)
                    {
                        return block;
                    }
                }

                return base.ResolveMember(sourceExpression, target, memberName);
            }

            if (target is DefinitionBlockExpression dbExpr)
            {
                var dataBlock = dbExpr.Block;

                // Namespace-only target: the member is appended and the path is resolved again. An
                // unmatched path throws rather than returning null.
                if (dataBlock == null)
                {
                    var nspace = dbExpr.Namespace + "." + memberName;
                    var block = _tryResolveBlock(parseNode, nspace);

                    if (block == null)
                    {
                        throw parseNode.Exception("invalid namespace: " + nspace);
                    }

                    return block;
                }

                // Private members of another block cannot be reached through block-qualified
                // access.
                if (dataBlock != this._block && Definition.ConsiderAsPrivate(memberName))
                {
                    return null;
                }
                
                var definedFunction = dataBlock.ResolveFunction(this, memberName);

                if (definedFunction != null)
                {
                    return _compileAlias(sourceExpression, definedFunction);
                }

                // A known block that lacks the member is a hard error rather than a fall-through
                // to other resolution.
                throw parseNode.Exception(memberName + " is not defined in block " + dataBlock.Name);
            }

            return null;
        }

        /// <summary>
        /// Returns null when the function is private to another block or not defined, so the caller
        /// can try the next candidate. A method-name body forwards the compiled arguments to its
        /// target method, and any other body needs an exact argument count. Example: a
        /// one-parameter f called as f(1,2) throws "got 2, expected 1".
        /// </summary>
        private Expression _compileFunctionCall(DefinitionBlock block, MethodCallExpression expression)
        {
            var parseNode = expression.ParseNode;

            if (!ReferenceEquals(block, this._block) && Definition.ConsiderAsPrivate(expression.MethodName))
            {
                return null;
            }

            var function = block.ResolveFunction(this, expression.MethodName);

            if (function == null) return null;

            if (function.Body is MethodNameExpression methodNameExpression)
            {
                var args = CompileExpressions(expression.Args);

                return CompileMethodCall(expression, expression.MethodName,
                                         methodNameExpression.Target, args,
                                         methodNameExpression.Members);
            }

            if (function.Parameters.Length != expression.Args.Length)
            {
                throw parseNode.Exception(String.Format("bad number of arguments for function {0}: got {1}, expected {2}", expression.MethodName, expression.Args.Length, function.Parameters.Length));
            }

            return new FunctionCallExpression(parseNode, function, expression.Args).CompileType(this);
        }

        /// <summary>
        /// An unqualified call tries the current block, then the imports in order with public names
        /// only. A block-qualified call goes to that block. Anything still unresolved falls through
        /// to the base compiler.
        /// </summary>
        internal override Expression CompileMethodCallExpression(MethodCallExpression expression)
        {
            if (expression.Target == null && _block != null)
            {
                var compiled = _compileFunctionCall(_block, expression);

                if (compiled != null) return compiled;

                if (!Definition.ConsiderAsPrivate(expression.MethodName))
                {
                    foreach (var importedBlock in _block.ImportedBlocks)
                    {
                        var importCompiled = _compileFunctionCall(importedBlock, expression);

                        if (importCompiled != null)
                        {
                            if (compiled != null)
                            {
                                throw expression.CompilationException(null, "duplicate definition of " + expression.MethodName);
                            }

                            return importCompiled;
                        }
                    }
                }
            }
            else if (expression.Target is DefinitionBlockExpression dbExpr && dbExpr.Block != null)
            {
                var compiled = _compileFunctionCall(dbExpr.Block, expression);

                if (compiled != null) return compiled;
            }

            return base.CompileMethodCallExpression(expression);
        }
    }
}
