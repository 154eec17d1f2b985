/*
 * Keeps one process-wide compiler, built from the site's global\src\production.xml merged with an
 * optional local\src\production.xml. It is rebuilt when the global file's last write time passes
 * the time recorded at load. Each class that reaches CompilationComplete is written out through
 * several serializers rooted at the site directory; every compiled class is then cleared.
 * Instances take the shared compiler at construction, and Build reports exceptions as a single
 * compiler error instead of throwing.
 */
using System;
using System.IO;
using CalneLia.CoalaScript;
using CalneLia.CoalaScript.Compiler;
using CalneLia.CoalaScript.Compiler.Serializer;
using CalneLia.Kernel.Core.Common;
using Project = CalneLia.CoalaScript.Project;
using configurerCoalaClass = CalneLia.Kernel.Core.Common.ConfigurerCoala.configurerCoalaClass;

namespace CalneLia.Kernel.Service.CoalaScriptCompiler
{
    public class CoalaScriptCompilerService : ICoalaScriptCompilerService
    {
        /// <summary>
        /// Write time of ProjectPath recorded when the cached compiler was built; each
        /// GetCompilerInstance call compares the file's current time against it to detect edits.
        /// </summary>
        private static DateTime LastProjectWriteTime = DateTime.MinValue;

        private static string ProjectPath = null;

        /// <summary>
        /// Static cache shared by every service instance; SaveClass also reads its Logger.
        /// </summary>
        private static Compiler compilerInstance;

        /// <summary>
        /// Captured once per instance, so a service keeps the compiler it received even after the
        /// static cache is rebuilt.
        /// </summary>
        private readonly Compiler compiler;

        public static Compiler CompilerInstance => GetCompilerInstance();

        public static Compiler GetCompilerInstance()
        {
            return GetCompilerInstance(configurerCoalaClass._RepertoireSite());
        }

        public static Compiler GetCompilerInstance(string rootDirectory)
        {
            // Only the global production.xml is watched; changing just the local file does not
            // invalidate the cached compiler.
            if (compilerInstance != null && ProjectPath != null &&
                LastProjectWriteTime < new FileInfo(ProjectPath).LastWriteTime)
                compilerInstance = null;
            if (compilerInstance == null)
            {
                string rootDirectoryTemp;
                string productionFile;
                rootDirectoryTemp = rootDirectory;
                // Paths are joined with backslash segments, e.g. root C:\site gives
                // C:\site\global\src\production.xml.
                productionFile = Path.Combine(rootDirectory, Path.Combine("global\\src", "production.xml"));
                ProjectPath = productionFile;
                LastProjectWriteTime = new FileInfo(productionFile).LastWriteTime;
                var project = ProjectSerializer.Load(productionFile);
                string localProductionFile = Path.Combine(rootDirectoryTemp, Path.Combine("local\\src", "production.xml"));
                if (File.Exists(localProductionFile))
                {
                    // The global project is the base, and the local project's content is merged
                    // into it.
                    project.Merge(ProjectSerializer.Load(localProductionFile));
                }
                compilerInstance = new Compiler(project, false);
                compilerInstance.SaveClassAction = null;
                // Removing the handler before adding it keeps the static handler attached once per
                // compiler.
                compilerInstance.ClassCompiled -= compilerInstance_ClassCompiled;
                compilerInstance.ClassCompiled += compilerInstance_ClassCompiled;
            }
            return compilerInstance;
        }

        /// <summary>
        /// Returns the text before the first global\src, otherwise before local\src, otherwise an
        /// empty string; e.g. C:\site\local\src\a.cs gives C:\site\.
        /// </summary>
        public static string GetRootDirectoryFromFile(string filename)
        {
            string rootDirectory = string.Empty;
            if (filename.Contains("global\\src"))
            {
                rootDirectory = filename.Substring(0, filename.IndexOf("global\\src"));
            }
            else if (filename.Contains("local\\src"))
            {
                rootDirectory = filename.Substring(0, filename.IndexOf("local\\src"));
            }
            return rootDirectory;
        }

        private static void compilerInstance_ClassCompiled(object sender, ClassCompiledEventArgs e)
        {
            // Classes with any other status are not saved but are still cleared.
            if (e.Status == CompiledClassStatus.CompilationComplete)
                SaveClass(e.Class);
            e.Class?.Clear();
        }

        /// <summary>
        /// Output goes under the configured site directory, not under the root passed to
        /// GetCompilerInstance.
        /// </summary>
        private static void SaveClass(CompiledClass cl)
        {
            string rootDir = configurerCoalaClass._RepertoireSite();
            var fSerializer = new FunctionSerializer(rootDir, true);
            var srcSerializer = new SourceSerializer(rootDir);
            var pageSerializer = new PageSerializer(rootDir, compilerInstance.Logger, true);
            var varSerializer = new VariableSerializer(rootDir, true);
            var clsSerializer = new ClassSerializer(rootDir, true);
            srcSerializer.SaveSource(cl);
            fSerializer.SaveFunctions(cl);
            pageSerializer.SavePages(cl);
            varSerializer.SaveClassFields(cl);
            clsSerializer.SaveClassCluster(cl);
        }

        public CoalaScriptCompilerService()
        {
            compiler = CompilerInstance;
        }

        public CalneLia.CoalaScript.Compiler.Contract.CompilerResults Build(string className)
        {
            CalneLia.CoalaScript.Compiler.Contract.CompilerResults compilerResults = new CalneLia.CoalaScript.Compiler.Contract.CompilerResults();
            CalneLia.CoalaScript.Compiler.CompilerResults results = null;
            try
            {
                compilerResults = new CalneLia.CoalaScript.Compiler.Contract.CompilerResults();
                results = compiler.Build(className);
                if (results.Errors != null && results.Errors.Count > 0)
                    compilerResults.Errors.AddRange(results.Errors);
                return compilerResults;
            }
            catch (Exception ex)
            {
                // On an exception, its message becomes the only error in the returned result.
                results = new CalneLia.CoalaScript.Compiler.CompilerResults();
                results.Errors.Add(new CalneLia.CoalaScript.Compiler.Contract.CompilerError(ex.Message));
                compilerResults.Errors.AddRange(results.Errors);
                return compilerResults;
            }
        }

        public void DisableLog()
        {
            compiler.DisableLog();
        }
    }
}
