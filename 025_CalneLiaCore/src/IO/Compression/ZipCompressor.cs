/*
 * Builds and unpacks zip archives with System.IO.Compression, logging through an optional Logger.
 * CreateArchive checks its arguments and may switch the process-wide current directory. It removes
 * any existing output, then hands off to a directory or single-file builder. The directory builder
 * either calls ZipFile.CreateFromDirectory or walks the tree itself. ExtractArchive checks that
 * every entry stays inside the output directory and writes the files that no exclusion pattern
 * matches. Failures caught inside either try block come back as false instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Compression;
using System.Text.RegularExpressions;
using CalneLia.Core.Log;

namespace CalneLia.Core.IO.Compression
{
    public class ZipCompressor : ICompressor
    {
        #region ICompressor Members

        /// <summary>
        /// Optional; every log call goes through ?., so a null Logger simply turns logging off.
        /// </summary>
        public ILogger Logger { get; set; }

        public bool CreateArchive(string fileOrDirectory, string outputFile)
        {
            return CreateArchive(fileOrDirectory, outputFile, new CompressorOptions());
        }

        public bool CreateArchive(string fileOrDirectory, string outputFile, CompressorOptions options)
        {
            if (string.IsNullOrEmpty(fileOrDirectory))
                throw new ArgumentNullException("fileOrDirectory");

            if (string.IsNullOrEmpty(outputFile))
                throw new ArgumentNullException("outputFile");

            if (options == null)
                throw new ArgumentNullException("options");

            var currentDir = default(string);
            // Environment.CurrentDirectory is shared by the whole process. The old value is kept
            // in currentDir and put back on both the failure and the normal return path, so
            // relative paths resolve against WorkingDirectory only while the archive is built.
            if (!string.IsNullOrEmpty(options.WorkingDirectory))
            {
                currentDir = Environment.CurrentDirectory;
                Environment.CurrentDirectory = options.WorkingDirectory;
            }

            // This runs before the try block, so a path that does not exist makes GetAttributes
            // throw to the caller instead of producing false.
            var isDir = (System.IO.File.GetAttributes(fileOrDirectory) & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory;

            // An earlier archive must go, because the writers open their target in create mode and
            // File.Move does not overwrite.
            if (System.IO.File.Exists(outputFile))
                System.IO.File.Delete(outputFile);

            Logger?.InfoFormat("Creating zip package : {0}", outputFile);
            Logger?.InfoFormat("Compressing {1} : {0}", fileOrDirectory, (isDir ? "directory" : "file"));

            try
            {
                if (isDir)
                {
                    // GetTempFileName creates an empty file, and deleting it leaves a unique free
                    // name that the create-mode writer accepts. The finished archive is then moved
                    // to outputFile.
                    var tempFile = System.IO.Path.GetTempFileName();
                    System.IO.File.Delete(tempFile);

                    CreateArchiveFromDirectory(fileOrDirectory, tempFile, options);

                    if (System.IO.File.Exists(tempFile))
                        System.IO.File.Move(tempFile, outputFile);
                }
                else
                {
                    CreateArchiveFromFile(fileOrDirectory, outputFile, options);
                }
            }
            catch (Exception exception)
            {
                Logger?.Error(string.Format("Creating zip package failed : {0}", outputFile), exception);
                if (!string.IsNullOrEmpty(currentDir))
                    Environment.CurrentDirectory = currentDir;
                return false;
            }

            var result = System.IO.File.Exists(outputFile);
            Logger?.Info("Creating zip package " + (result ? "succeeded" : "failed") + " : " + outputFile);

            if (!string.IsNullOrEmpty(currentDir))
                Environment.CurrentDirectory = currentDir;

            return result;
        }

        private void CreateArchiveFromDirectory(string directory, string outputFile, CompressorOptions options)
        {
            // With neither exclusions nor a working directory, the framework call does the whole
            // job and honours IncludeBaseDirectory; the manual walk below never reads
            // IncludeBaseDirectory.
            if (options.Exclusions == null && string.IsNullOrEmpty(options.WorkingDirectory))
            {
                System.IO.Compression.ZipFile.CreateFromDirectory(directory, outputFile, System.IO.Compression.CompressionLevel.Fastest, options.IncludeBaseDirectory);
            }
            else
            {
                // Each exclusion is a wildcard turned into an anchored, case-insensitive regex:
                // "*.log" escapes to "\*\.log" and becomes "^.*\.log$", while "?" matches one
                // character. Select is deferred, so the Regex objects are rebuilt whenever
                // patterns is enumerated.
                var patterns = options.Exclusions == null ? null : options.Exclusions.Select(pattern => new Regex("^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase));
                var workingDirectory = !string.IsNullOrEmpty(options.WorkingDirectory) ? options.WorkingDirectory : new System.IO.DirectoryInfo(directory).FullName;

                using (var zipArchive = System.IO.Compression.ZipFile.Open(outputFile, System.IO.Compression.ZipArchiveMode.Create))
                {
                    // The filter receives only a file name, so an exclusion cannot match a folder
                    // or a path.
                    CreateArchiveFromDirectoryIn(zipArchive, workingDirectory, new System.IO.DirectoryInfo(directory), f => patterns == null || !patterns.Any(regex => regex.IsMatch(f)));
                }
            }
        }
        private void CreateArchiveFromFile(string file, string outputFile, CompressorOptions options)
        {
            // Single files ignore Exclusions and IncludeBaseDirectory. The entry name is the path
            // relative to the working directory or, by default, to the file's own folder, so
            // "C:\in\x.csv" is stored as "x.csv".
            var baseDirectory = !string.IsNullOrEmpty(options.WorkingDirectory) ? options.WorkingDirectory : System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(file));
            using (var zipArchive = System.IO.Compression.ZipFile.Open(outputFile, System.IO.Compression.ZipArchiveMode.Create))
            {
                var fileInfo = new System.IO.FileInfo(file);
                var directoryInfo = new System.IO.DirectoryInfo(baseDirectory);
                var entryName = fileInfo.FullName.Replace(directoryInfo.FullName, string.Empty).TrimStart(System.IO.Path.DirectorySeparatorChar);
                zipArchive.CreateEntryFromFile(file, entryName);
            }
        }
        /// <summary>
        /// Adds the files of directory that pass filter, then recurses into every subdirectory,
        /// naming all entries relative to rootDirectory.
        /// </summary>
        private void CreateArchiveFromDirectoryIn(System.IO.Compression.ZipArchive zipArchive, string rootDirectory, System.IO.DirectoryInfo directory, Predicate<string> filter = null)
        {
            var isEmpty = true;

            foreach (var file in directory.GetFiles())
            {
                if (filter == null || filter(file.Name))
                {
                    isEmpty = false;
                    // Removing the root and the leading separator turns "C:\data\sub\a.txt" under
                    // root "C:\data" into "sub\a.txt".
                    var entryName = file.FullName.Replace(rootDirectory, string.Empty).TrimStart(System.IO.Path.DirectorySeparatorChar);
                    zipArchive.CreateEntryFromFile(file.FullName, entryName);
                }
            }

            foreach (var subDirectory in directory.GetDirectories())
            {
                isEmpty = false;
                CreateArchiveFromDirectoryIn(zipArchive, rootDirectory, subDirectory, filter);
            }

            if (isEmpty) // override the lack of ZipFile.AddDirectory
            {
                // A folder whose files were all excluded also counts as empty and gets an entry
                // ending in "/", the zip form of a directory. The root itself yields an empty name
                // and is skipped.
                var entryName = directory.FullName.Replace(rootDirectory, string.Empty).TrimStart(System.IO.Path.DirectorySeparatorChar);
                if (!string.IsNullOrEmpty(entryName))
                    zipArchive.CreateEntry(entryName + "/");
            }
        }

        public bool ExtractArchive(string inputFile, string directory)
        {
            return ExtractArchive(inputFile, directory, new CompressorOptions());
        }

        public bool ExtractArchive(string inputFile, string directory, CompressorOptions options)
        {
            // Both the existence check and the directory creation run before the try block, so a
            // failure here throws rather than returning false.
            if (!System.IO.File.Exists(inputFile))
                throw new System.IO.FileNotFoundException("Archive file not found !", inputFile);

            if (!System.IO.Directory.Exists(directory))
                System.IO.Directory.CreateDirectory(directory);

            if (options == null)
                throw new ArgumentNullException("options");

            Logger?.InfoFormat("Extracting zip package : {0}", inputFile);
            Logger?.InfoFormat("Output directory : {0}", directory);

            try
            {
                using (var zip = System.IO.Compression.ZipFile.OpenRead(inputFile))
                {
                    if (zip.Entries != null && zip.Entries.Count > 0)
                    {
                        var patterns = default(IEnumerable<Regex>);
                        if (options.Exclusions != null)
                        {
                            // This is the same wildcard-to-regex conversion used when compressing,
                            // tested later against the entry's file name only.
                            patterns = options.Exclusions.Select(pattern => new Regex("^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase));
                        }

                        // The trailing separator makes the prefix check exact; without it,
                        // "C:\out2\x" would pass for output "C:\out".
                        var rootPath = System.IO.Path.GetFullPath(directory);
                        if (!rootPath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                            rootPath += System.IO.Path.DirectorySeparatorChar;

                        foreach (var entry in zip.Entries)
                        {
                            // Normalising the combined path resolves ".." segments. An entry like
                            // "..\x.txt" therefore lands outside the root and raises IOException,
                            // which the catch turns into false after earlier entries have been
                            // written.
                            var path = System.IO.Path.GetFullPath(System.IO.Path.Combine(directory, entry.FullName));
                            if (!path.StartsWith(rootPath, StringComparison.OrdinalIgnoreCase))
                                throw new System.IO.IOException(string.Format("Archive entry is outside the output directory : {0}", entry.FullName));
                            if (string.IsNullOrEmpty(entry.Name)) // This is a directory
                            {
                                System.IO.Directory.CreateDirectory(path);
                            }
                            else
                            {
                                if (patterns == null || !patterns.Any(regex => regex.IsMatch(entry.Name)))
                                {
                                    // Parent folders are created for each file because an archive
                                    // need not list them as separate entries. ExtractToFile
                                    // overwrites any existing file.
                                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
                                    entry.ExtractToFile(path, true);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Logger?.Error(string.Format("Extracting zip package failed : {0}", inputFile), exception);
                return false;
            }

            Logger?.InfoFormat("Extracting zip package succeeded : {0}", inputFile);
            return true;
        }
        #endregion
    }
}
