/*
 * Names the source being compiled and may carry the result that collects diagnostics and
 * suggestions. Without a result, HasErrors is false and DefinitionBlockCompiler throws errors
 * instead of collecting them.
 */
using Valdera.Script.Interface;


namespace Valdera.Script.Compiler
{
    public sealed class CompilationContext
    {
        public readonly string SourceName;
        public readonly CompilationResult Result;

        public CompilationContext(string sourceName, CompilationResult result)
        {
            SourceName = sourceName;
            Result = result;
        }

        public CompilationContext(string sourceName)
        {
            SourceName = sourceName;
        }

        /// <summary>
        /// True as soon as one diagnosis has Error severity. Warnings and information do not count.
        /// </summary>
        public bool HasErrors
        {
            get
            {
                if (Result == null) return false;

                foreach (var d in Result.Diagnoses)
                {
                    if (d.Severity == Severity.Error) return true;
                }

                return false;
            }
        }
    }
}
