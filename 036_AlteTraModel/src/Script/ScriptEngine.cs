/*
 * Parses and compiles the module scripts supplied by the plan manager and compiles expressions
 * against them. All modules are parsed into a name-to-block dictionary first, then each is
 * compiled with that dictionary and the global variables from GlobalVariableList, and the result
 * replaces _modules under _compilationLock. Two counters drive caching: InvalidateCompilation
 * advances _currentTick, and CompileAllScripts rebuilds only while _compiledTick differs from it,
 * whereas Invalidate also discards the parsers and the compiled modules. CheckScript and
 * TryCompileScript compile one script against freshly parsed copies of the others without
 * replacing _modules.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Script.Blocks;
using Valdera.Script.Compiler;
using Valdera.Script.Expressions;
using Valdera.Script.Helpers;
using Valdera.Script.Interface;

namespace AlteTra.Model.Script
{
    public class ScriptEngine
    {
        public delegate void CompilationInvalidatedHandler(ScriptEngine sender);

        /// <summary>
        /// Raised by InvalidateCompilation after the tick advances; Invalidate does not raise it.
        /// </summary>
        public event CompilationInvalidatedHandler CompilationInvalidated;

        private readonly PlanPaie.IPlanPaieManager _manager;

        // map module name -> DefinitionBlock
        private Dictionary<string, DefinitionBlock> _modules = new Dictionary<string, DefinitionBlock>();

        /// <summary>
        /// Replaced by Invalidate; CreateCompiler takes the grammar from whichever instance is
        /// current.
        /// </summary>
        private DefinitionBlockParser _moduleParser;
        private ExpressionParser _expressionParser;
        private readonly UbiLock _compilationLock = new UbiLock();
        /// <summary>
        /// Holds the _currentTick value that the current _modules were built from; a rebuild is
        /// needed whenever the two differ, so starting them at 0 and 1 forces the first build.
        /// </summary>
        private long _compiledTick;
        private long _currentTick;
        private bool _keepDebugInfos;

        public ScriptEngine(PlanPaie.IPlanPaieManager manager)
        {
            _manager = manager;
            _moduleParser = new DefinitionBlockParser();
            _expressionParser = new ExpressionParser();
            // force the next compilation
            _currentTick = 1;
        }

        /// <summary>
        /// Changing the value drops every compiled module through Invalidate, so the next
        /// CompileAllScripts rebuilds and decides again whether to keep expression positions.
        /// </summary>
        public bool KeepDebugInfos
        {
            set
            {
                if (_keepDebugInfos == value)
                {
                    return;
                }
                _keepDebugInfos = value;
                // new debug option, force recompilation
                Invalidate();
            }
            get
            {
                return _keepDebugInfos;
            }
        }

        /// <summary>
        /// Unlike InvalidateCompilation, this resets the ticks to 1 and 0 instead of advancing
        /// them, empties _modules at once and raises no event; until the next CompileAllScripts,
        /// LookupModule returns null for every name.
        /// </summary>
        public void Invalidate()
        {
            lock (_compilationLock)
            {
                _modules.Clear();
                // the grammar may have changed (new enums, etc.), recreate a new parser
                _moduleParser = new DefinitionBlockParser();
                _expressionParser = new ExpressionParser();
                // force the next compilation
                _currentTick = 1;
                _compiledTick = 0;
            }
        }

        /// <summary>
        /// Each compiler gets the current parser's grammar, the whole module dictionary, every
        /// entry of GlobalVariableList and one package root; module and context may be null, as
        /// GetCompiler passes them.
        /// </summary>
        private DefinitionBlockCompiler CreateCompiler(DefinitionBlock module, CompilationContext context, Dictionary<string, DefinitionBlock> modules)
        {
            // create a new compiler
            DefinitionBlockCompiler compiler = new DefinitionBlockCompiler(_moduleParser.Grammar, module, context, modules, CompilationOption.Default);
            // global variables
            foreach (GlobalVariable v in GlobalVariableList.Instance)
            {
                compiler.AddGlobalVariable(v.Name, v.ObjectType);
            }
            compiler.AddPackageRoot("Sage");
            return compiler;
        }

        // make the _modules dictionary, without compiling
        private DefinitionBlock ParseScript(string scriptName, string scriptContent, Dictionary<string, DefinitionBlock> modules, CompilationResult result)
        {
            CompilationContext context = new CompilationContext(scriptName, result);
            string content = scriptContent;
            if (content == null)
                content = "";

            if (content.StartsWith("@")) // If the script starts by '@', the content is a filename
            {
                try
                {
                    // Reads the file in western-europe encoding
                    content = File.ReadAllText(content.Substring(1), Encoding.GetEncoding(1252));
                }
                catch (Exception e)
                {
                    // Any read failure, such as a missing file, is rethrown wrapped in an
                    // UbiException carrying the file name.
                    throw new UbiException(e, "cannot load file: " + content.Substring(1));
                }
            }

            DefinitionBlock definitionBlock = _moduleParser.ParseDefinitionBlock(context, content);
            // The indexer overwrites, so a later script with the same name replaces the earlier
            // block.
            modules[scriptName] = definitionBlock;
            return definitionBlock;
        }

        // same with a list of scripts
        private void ParseScripts(IEnumerable<PlanPaie.IModuleScript> scripts, Dictionary<string, DefinitionBlock> modules, string excludedModuleName, CompilationResult result)
        {
            foreach (PlanPaie.IModuleScript script in scripts)
            {
                // With a null excludedModuleName, only scripts whose Nom is itself null are
                // skipped.
                if (script.Nom == excludedModuleName)
                {
                    continue;
                }
                ParseScript(script.Nom, script.Script, modules, result);
            }
        }

        // same with a simple dictionary<nom, script>
        private void ParseScripts(IDictionary<string, string> scriptsContentByName, Dictionary<string, DefinitionBlock> modules, string excludedModuleName, CompilationResult result)
        {
            foreach (KeyValuePair<string, string> pair in scriptsContentByName)
            {
                if (pair.Key == excludedModuleName)
                {
                    continue;
                }
                ParseScript(pair.Key, pair.Value, modules, result);
            }
        }

        /// <summary>
        /// A new context per module tags diagnostics with that module's name while they all collect
        /// in the shared result.
        /// </summary>
        private void CompileScript(DefinitionBlock module, CompilationResult result, Dictionary<string, DefinitionBlock> modules)
        {
            CompilationContext context = new CompilationContext(module.Name, result);
            DefinitionBlockCompiler compiler = CreateCompiler(module, context, modules);
            module.Compile(compiler);
        }

        // run compilation in a separated thread
        // used by the server to pre-compile scripts just after the start
        public void LaunchBackgroundCompilation()
        {
            // Exceptions are logged instead of propagated, since nothing in this class waits on
            // the thread.
            Thread t = new Thread(() =>
            {
                UbiLog.Info("COMPILATION", "Background compilation started");
                try
                {
                    CompileAllScripts(null);
                }
                catch (Exception e)
                {
                    UbiLog.Exception(e);
                }
                UbiLog.Info("COMPILATION", "Background compilation over");
            });
            t.Name = "Background compilation (" + ((UbiBaseObject)(object)_manager.MainManager).Cache.DisplayName + ")";
            t.Start();
        }

        public void CompileAllScripts(CompilationResult result)
        {
            // Unlocked fast path: once compiled and not invalidated, callers return without
            // waiting on the lock; the check repeats inside because another thread may have
            // finished in the meantime.
            if (_compiledTick == _currentTick)
                return; // alrady done

            UbiLog.Info("COMPILATION", "Compilation started");
            lock (_compilationLock)
            {
                // check again when the lock is ok
                if (_compiledTick == _currentTick)
                    return; // alrady done

                DateTime start = DateTime.Now;
                // The tick is captured before parsing: if InvalidateCompilation moves _currentTick
                // from 3 to 4 meanwhile, _compiledTick is set to 3 and the next call rebuilds.
                long tick = _currentTick;

                // Building into a new dictionary and assigning it only at the end keeps _modules
                // at the previous complete set if parsing or compiling throws, and leaves
                // _compiledTick unchanged so the next call retries.
                Dictionary<string, DefinitionBlock> modules = new Dictionary<string, DefinitionBlock>();
                // parse all
                ParseScripts(_manager.GetAllModuleScripts(), modules, null, result);
                int count = 0;
                // compile all
                foreach (DefinitionBlock module in modules.Values)
                {
                    CompileScript(module, result, modules);
                    ++count;
                }

                _modules = modules;
                _compiledTick = tick;

                UbiLog.Info("COMPILATION", string.Format("Compilation over ({0}), {1} scripts compiled in {2}", _currentTick, count, DateTime.Now - start));

                // Runs after _modules is replaced, so it strips the set just built.
                if (!_keepDebugInfos)
                    ClearDebugInformations();
            }
        }

        // reset informations (expression positions) not needed in normal working mode
        private void ClearDebugInformations()
        {
            // Taking the lock again from inside CompileAllScripts works because a C# lock is
            // re-entrant for the thread that already holds it.
            lock (_compilationLock)
            {
                foreach (DefinitionBlock module in _modules.Values)
                {
                    module.ClearDebugInformations();
                }
            }
        }

        public void CheckScript(PlanPaie.IModuleScript moduleObj, UbiProperty property, UbiErrorContainer errors)
        {
            // Uses a default source location and a local module dictionary, so checking never
            // replaces _modules or changes the ticks.
            CompilationResult result = new CompilationResult(default(SourceLocation));
            Dictionary<string, DefinitionBlock> modules = new Dictionary<string, DefinitionBlock>();

            // parse first all scripts excepted the current one
            try
            {
                // A failure in another script is only a warning; parsing stops at that script, and
                // the current one is then checked against whatever was parsed before it.
                ParseScripts(_manager.GetAllModuleScripts(), modules, moduleObj.Nom, result);
            }
            catch (Exception e)
            {
                UbiLog.Exception(e);
                errors.AddWarning(moduleObj, property, "script not verified because some other scripts don't compile: " + e.Message);
            }

            // parse current script
            Valdera.Script.Blocks.DefinitionBlock definitionBlock;
            try
            {
                // Only the current script is compiled; the others were just parsed and are handed
                // to its compiler through the dictionary.
                definitionBlock = ParseScript(moduleObj.Nom, moduleObj.Script, modules, result);
                CompileScript(definitionBlock, result, modules);
            }
            catch (Exception e)
            {
                UbiLog.Exception(e);
                errors.AddWarning(moduleObj, property, e.Message);
            }

            // Diagnoses are copied even after an exception, so partial parse results still reach
            // errors; an unknown severity throws.
            foreach (Diagnosis diagnosis in result.Diagnoses)
            {
                switch (diagnosis.Severity)
                {
                    case Severity.Error:
                        errors.AddError(moduleObj, property, diagnosis.Message);
                        break;
                    case Severity.Warning:
                        errors.AddWarning(moduleObj, property, diagnosis.Message);
                        break;
                    case Severity.Information:
                        errors.AddInformation(moduleObj, property, diagnosis.Message);
                        break;
                    default:
                        throw new UbiException(String.Format("bad switch case: {0}", diagnosis.Severity));
                }
            }
        }

        /// <summary>
        /// Reads whatever the last compilation stored and does not start one; returns null for
        /// unknown names.
        /// </summary>
        internal DefinitionBlock LookupModule(string name)
        {
            DefinitionBlock module;
            return _modules.TryGetValue(name, out module) ? module : null;
        }

        internal DefinitionBlock FindModule(string name)
        {
            DefinitionBlock module = LookupModule(name);
            if (module == null)
                throw new UbiException("module not found: " + name);
            return module;
        }

        // used by ExpressionManager.CompileExpression
        public Expression CompileExpression(string text, string moduleName)
        {
            return CompileExpression(text, moduleName, false);
        }

        /// <summary>
        /// Compiles all scripts first so _modules is current; an unknown module name throws from
        /// FindModule.
        /// </summary>
        public Expression CompileExpression(string text, string moduleName, bool allowAccessToPrivateMembers)
        {
            CompileAllScripts(null);
            UbiCore.Assert(moduleName != null);
            DefinitionBlock module = FindModule(moduleName);
            return module.CompileExpression(text, _expressionParser, allowAccessToPrivateMembers);
        }

        /// <summary>
        /// Same as CompileExpression with private member access disabled.
        /// </summary>
        internal Expression CompileDecimalExpression(string text, string moduleName)
        {
            Expression e = CompileExpression(text, moduleName);
            return e;
        }

        /// <summary>
        /// Only advances the tick; the rebuild happens lazily on the next CompileAllScripts or
        /// CompileExpression, while subscribers are notified at once.
        /// </summary>
        public void InvalidateCompilation()
        {
            ++_currentTick;
            if (CompilationInvalidated != null)
            {
                CompilationInvalidated(this);
            }
        }

        public object GetValueForEvaluationContext(Expression exp, EvaluationContext evaluationContext)
        {
            return exp.GetValue(evaluationContext);
        }

        // get value of an expression, with a default execution context
        public object GetValue(Expression exp, IPaieTransactable transactable)
        {
            // A bulletin context already set for the current thread takes precedence; only when it
            // is null is a new one built from the transactable.
            return exp.GetValue(PaieVariablesThread.ContextCalculBulletin ?? new BulletinEvaluationContext(transactable));
        }

        // get value of an expression, with a default execution context
        public object GetValueForProfil(Expression exp, IPaieTransactable transactable, PlanPaie.IProfilModele profil)
        {
            // Always builds a new context with the profile, ignoring any bulletin context set for
            // the thread.
            return exp.GetValue(new BulletinEvaluationContext(transactable, profil));
        }

        /// <summary>
        /// Unlike CheckScript, the other scripts come from the caller's dictionary and the current
        /// content goes straight to the parser, so an '@' prefix is not read as a file name here.
        /// </summary>
        public CompilationResult TryCompileScript(string scriptName, string scriptContent, SourceLocation suggestPosition, IDictionary<string, string> scriptsContentByName)
        {
            CompilationResult result = new CompilationResult(suggestPosition);
            try
            {
                Dictionary<string, DefinitionBlock> modules = new Dictionary<string, DefinitionBlock>();
                // parse all scripts excepted the current one
                ParseScripts(scriptsContentByName, modules, scriptName, result);

                // parse the current script
                CompilationContext context = new CompilationContext(scriptName, result);
                DefinitionBlock module = _moduleParser.ParseDefinitionBlock(context, scriptContent);
                FillDefinitions(module, result);
                // Keyed by module.Name; Add throws on a name already parsed, which the generic
                // catch below records as an error.
                modules.Add(module.Name, module);
                // compile the current script
                CompileScript(module, result, modules);

                if (!_keepDebugInfos)
                    ClearDebugInformations();
            }
            catch (CompilationException e)
            {
                // Compilation errors keep their own diagnosis details; any other exception becomes
                // an error for this script at location (-1, 0).
                result.Diagnoses.Add(e.Details);
            }
            catch (Exception e)
            {
                result.Diagnoses.Add(new Diagnosis(Severity.Error, e.ToString(), new SourceLocation(scriptName, -1, 0, null), new SourceLocation(scriptName, -1, 0, null)));
            }

            return result;
        }

        // fill the compilation result with the prototypes of the functions defined in the script
        private void FillDefinitions(DefinitionBlock module, CompilationResult result)
        {
            // Runs before compiling, so the prototypes reach the result even if compilation then
            // fails.
            foreach (FunctionDefinition def in module.Functions)
            {
                result.MemberDefinitions.Add(def.MemberDefinition);
            }
        }

        /// <summary>
        /// A null name gives a compiler with no module, context or other modules; otherwise the
        /// name must exist in the last compiled _modules, since no compilation is started here.
        /// </summary>
        public TypeCompiler GetCompiler(string scriptName)
        {
            DefinitionBlock module = scriptName == null ? null : FindModule(scriptName);
            return CreateCompiler(module, null, new Dictionary<string, DefinitionBlock>());
        }
    }
}
