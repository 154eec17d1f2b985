/*
 * Drives the 7za command-line executable to create and extract archives for ICompressor. Each
 * public method first validates its input. It then resolves the executable through GetSevenZipFile
 * from SevenZipPath and picks the archive type from the file extension with GetArchiveType. Next
 * it builds one argument string from the switch constants and CompressorOptions. StartSevenZip
 * runs the process, streams its output to Logger and maps the exit code to a bool. SevenZipPath
 * must be set before any call, and Logger may stay null. While it runs, CreateArchive can change
 * Environment.CurrentDirectory, which is shared by the whole process.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using CalneLia.Core.Log;
using System;

namespace CalneLia.Core.IO.Compression

{
    public class SevenZipCompressor : ICompressor
    {
        #region 7zip

        /// <summary>
        /// GetSevenZipFile joins this name to SevenZipPath, so that property must hold the
        /// containing directory.
        /// </summary>
        private const string sevenZipFileName = "7za.exe";

        /// <summary>
        /// "a" adds to an archive. "e" extracts every file into one folder without paths, and "x"
        /// keeps the folder structure; ExtractArchive uses "e" only for gzip.
        /// </summary>
        private const string addCommand = "a";
        private const string extractCommand = "e";
        private const string extractWithFullPathsCommand = "x";

        /// <summary>
        /// Exclusions are written as -x plus -r plus "!" and the quoted pattern, for example
        /// -xr!"*.log", so they apply in every subdirectory.
        /// </summary>
        private const string excludeSwitch = "-x";
        private const string assumeYesSwitch = "-y";
        private const string recurseSubDirectoriesSwitch = "-r";
        /// <summary>
        /// The switch values here are appended without a space, for example -o"C:\out", -tzip or
        /// -p"secret".
        /// </summary>
        private const string outputDirectorySwitch = "-o";
        private const string disablePercentageIndicatorSwitch = "-bd";
        private const string archiveTypeSwitch = "-t";
        private const string workingDirectorySwitch = "-w";
        private const string passwordSwitch = "-p";

        private const string zipArchiveType = "zip";
        private const string sevenZipArchiveType = "7z";
        private const string tarArchiveType = "tar";
        private const string gzipArchiveType = "gzip";


        /// <summary>
        /// Gets or sets the Seven zip path (location + 7zip file name).
        /// </summary>
        /// <value>
        /// The Seven zip path.
        /// </value>
        public string SevenZipPath { get; set; }
        #endregion
        /// <summary>
        /// Gets or sets the logger.
        /// </summary>
        /// <value>
        /// The logger.
        /// </value>
        public ILogger Logger { get; set; }
        /// <summary>
        /// Create new archive from directory.
        /// </summary>
        /// <param name="fileOrDirectory">The file or directory to compress.</param>
        /// <param name="outputFile">The output archive file.</param>
        /// <returns></returns>
        public bool CreateArchive(string fileOrDirectory, string outputFile)
        {
            // Default options mean no exclusions, password or working directory, and
            // IncludeBaseDirectory is false.
            return CreateArchive(fileOrDirectory, outputFile, new CompressorOptions());
        }

        /// <summary>
        /// Create new archive from directory.
        /// </summary>
        /// <param name="fileOrDirectory">The file or directory to compress.</param>
        /// <param name="outputFile">The output archive file.</param>
        /// <param name="options">The options.</param>
        /// <returns></returns>
        public bool CreateArchive(string fileOrDirectory, string outputFile, CompressorOptions options)
        {
            // Null and empty are both reported as ArgumentNullException.
            if (string.IsNullOrEmpty(fileOrDirectory))
            {
                throw new System.ArgumentNullException("fileOrDirectory");
            }

            if (string.IsNullOrEmpty(outputFile))
            {
                throw new System.ArgumentNullException("outputFile");
            }

            if (options == null)
            {
                throw new System.ArgumentNullException("options");
            }

            // This stays null when no working directory is given, which tells the restore step at
            // the end that there is nothing to put back.
            string oldCurrentDirectory = null;
            if (!string.IsNullOrEmpty(options.WorkingDirectory))
            {
                oldCurrentDirectory = System.Environment.CurrentDirectory;
                // This is set before GetAttributes, so a relative fileOrDirectory or outputFile
                // resolves against the working directory.
                System.Environment.CurrentDirectory = options.WorkingDirectory;
            }

            // Throws if the path does not exist.
            System.IO.FileAttributes attr = System.IO.File.GetAttributes(fileOrDirectory);
            bool isDirectory = (attr & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory;


            // delete exists package file
            if (File.Exists(outputFile))
            {
                // An existing file is deleted because "a" would otherwise add to the old archive
                // instead of building a fresh one.
                File.Delete(outputFile);
            }

            Logger?.InfoFormat("Creating 7z package : {0}", outputFile);
            Logger?.InfoFormat("Compressing {1} : {0}", fileOrDirectory, isDirectory ? "directory" : "file");
            string sevenZip = GetSevenZipFile();

            // detect archivetype
            string archivetype = GetArchiveType(outputFile);

            // The executable path is quoted because it may contain spaces.
            string argumentsCaller = string.Format("\"{0}\"", sevenZip);

            // Example: directory "C:\data" and output "C:\out\d.zip" give: a -tzip "C:\out\d.zip"
            // "C:\data\*". With IncludeBaseDirectory true the source is "C:\data", so the folder
            // itself is stored.
            string arguments = addCommand
                + " " + archiveTypeSwitch + archivetype
                + " \"" + outputFile + "\" \"" + fileOrDirectory + (isDirectory && !options.IncludeBaseDirectory ? "\\*" : string.Empty) + "\"";


            // Exclusions
            options.Exclusions?.ToList().ForEach(delegate (string exc) { arguments += " " + excludeSwitch + recurseSubDirectoriesSwitch + "!\"" + exc + "\""; });

            // Working dir
            if (!string.IsNullOrEmpty(options.WorkingDirectory))
            {
                // The same directory is also passed to StartSevenZip as the process working
                // directory.
                arguments += " " + workingDirectorySwitch + "\"" + options.WorkingDirectory + "\"";
            }

            // Password
            if (!string.IsNullOrEmpty(options.Password))
            {
                arguments += " " + passwordSwitch + "\"" + options.Password + "\"";
            }

            // The message only labels the log lines.
            bool result = StartSevenZip(argumentsCaller, arguments, outputFile, "Creating archive", options.WorkingDirectory);

            if (!string.IsNullOrEmpty(oldCurrentDirectory))
            {
                // The previous current directory is put back only after 7za has exited.
                System.Environment.CurrentDirectory = oldCurrentDirectory;
            }
            return result;
        }

        /// <summary>
        /// Extract files of archive.
        /// </summary>
        /// <param name="inputFile">The archive to extract.</param>
        /// <param name="directory">The output directory.</param>
        /// <returns></returns>
        public bool ExtractArchive(string inputFile, string directory)
        {
            return ExtractArchive(inputFile, directory, new CompressorOptions());
        }

        /// <summary>
        /// Extract files of archive.
        /// </summary>
        /// <param name="inputFile">The archive to extract.</param>
        /// <param name="directory">The output directory.</param>
        /// <param name="options">The options.</param>
        /// <returns></returns>
        public bool ExtractArchive(string inputFile, string directory, CompressorOptions options)
        {
            // A missing archive throws before anything else happens.
            if (!System.IO.File.Exists(inputFile))
            {
                throw new System.IO.FileNotFoundException("Archive file not found !", inputFile);
            }

            // Missing parent folders are created too. This happens before options is checked, so
            // the folder exists even when the call then throws.
            if (!System.IO.Directory.Exists(directory))
            {
                System.IO.Directory.CreateDirectory(directory);
            }

            if (options == null)
            {
                throw new System.ArgumentNullException("options");
            }

            Logger?.InfoFormat("Extracting archive : {0}", inputFile);
            Logger?.InfoFormat("Output directory : {0}", directory);
            string sevenZip = GetSevenZipFile();

            string zipCaller = string.Format("\"{0}\"", sevenZip);

            string archiveType = GetArchiveType(inputFile);
            // A forced type is not passed to 7za as -t; it only steers the choice between "e" and
            // "x" below.
            if (!string.IsNullOrEmpty(options.ArchiveType))
            {
                // we force archive type
                archiveType = options.ArchiveType;
            }

            // For example "log.gz" gives: e -y -bd -o"dir" "log.gz". A ".zip" file uses "x", so
            // subfolders are recreated under the output directory.
            string extractType = archiveType == gzipArchiveType ? extractCommand : extractWithFullPathsCommand;

            // -y answers every prompt, such as overwrite, with yes so the hidden process never
            // waits. -bd drops the percentage indicator, so the redirected output arrives as plain
            // lines.
            string arguments = extractType
                + " " + assumeYesSwitch
                + " " + disablePercentageIndicatorSwitch
                + " " + outputDirectorySwitch + "\"" + directory + "\"";

            // Exclusions
            options.Exclusions?.ToList().ForEach(delegate (string exc) { arguments += " " + excludeSwitch + recurseSubDirectoriesSwitch + "!\"" + exc + "\""; });


            // Working dir
            if (!string.IsNullOrEmpty(options.WorkingDirectory))
            {
                arguments += " " + workingDirectorySwitch + "\"" + options.WorkingDirectory + "\"";
            }

            // Password
            if (!string.IsNullOrEmpty(options.Password))
            {
                arguments += " " + passwordSwitch + "\"" + options.Password + "\"";
            }

            // Input file
            arguments += " \"" + inputFile + "\"";

            // The archive path was appended last, after all switches.
            return StartSevenZip(zipCaller, arguments, inputFile, "Extracting archive", options.WorkingDirectory);
        }

        #region Private methods

        /// <summary>
        /// Gets the Seven zip file.
        /// </summary>
        /// <returns></returns>
        private string GetSevenZipFile()
        {
            // This check is repeated on every call, so a SevenZipPath that is never set fails on
            // the first create or extract.
            if (string.IsNullOrEmpty(SevenZipPath))
            {
                throw new System.ArgumentNullException("SevenZipPath");
            }

            // For example SevenZipPath "C:\tools\7z" gives "C:\tools\7z\7za.exe".
            string result = Path.Combine(SevenZipPath, sevenZipFileName);
            if (!System.IO.File.Exists(result))
            {
                throw new System.IO.FileNotFoundException("7za file not found !", result);
            }

            return result;
        }

        /// <summary>
        /// Starts the seven zip.
        /// </summary>
        /// <param name="sevenZip">The seven zip.</param>
        /// <param name="arguments">The arguments.</param>
        /// <param name="archiveFile">The archive file.</param>
        /// <param name="message">The message.</param>
        /// <param name="workingDirectory">The working directory.</param>
        /// <returns></returns>
        private bool StartSevenZip(string sevenZip, string arguments, string archiveFile, string message, string workingDirectory = null)
        {
            // The sevenZip argument is the already quoted path built by the caller.
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(sevenZip, arguments);
            psi.CreateNoWindow = true;
            psi.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            if (!string.IsNullOrEmpty(workingDirectory))
            {
                psi.WorkingDirectory = workingDirectory;
            }
            // Redirecting standard output requires UseShellExecute to be false.
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.StandardOutputEncoding = Encoding.UTF8;

            var proc = System.Diagnostics.Process.Start(psi);
            // Output is read to the end before WaitForExit, so the child cannot block on a full
            // pipe while this thread waits for it. Empty lines are not logged.
            while (!proc.StandardOutput.EndOfStream)
            {
                string line = proc.StandardOutput.ReadLine();
                if (!string.IsNullOrEmpty(line))
                {
                    Logger?.Info(line);
                }
            }

            proc.WaitForExit();
            // Exit codes 0 and 1 return true, so a warning such as a locked file that was skipped
            // still counts as success. Every other code returns false.
            switch (proc.ExitCode)
            {
                case 0:
                    // The command completed successfully.
                    Logger?.InfoFormat("{1} succeeded : {0}", archiveFile, message);
                    return true;
                case 1:
                    //Success: A warning (Non fatal error(s)). For example, one or more files were locked by some other application, so they were not compressed.
                    Logger?.InfoFormat("{1} succeeded with warning : {0}", archiveFile, message);
                    return true;
                case 2:
                    Logger?.ErrorFormat("{1} failed (fatal error) : {0}", archiveFile, message);
                    return false;
                case 7:
                    Logger?.ErrorFormat("{1} failed (Command line error) : {0}", archiveFile, message);
                    return false;
                case 8:
                    Logger?.ErrorFormat("{1} failed (not enough memory for operation) : {0}", archiveFile, message);
                    return false;
                case 255:
                    Logger?.ErrorFormat("{1} failed (user stopped the process) : {0}", archiveFile, message);
                    return false;
                default:
                    Logger?.ErrorFormat("{1} failed (unknow error)", archiveFile, message);
                    return false;
            }
        }

        /// <summary>
        /// Gets the type of the archive.
        /// </summary>
        /// <param name="archive">The archive.</param>
        /// <returns></returns>
        private string GetArchiveType(string archive)
        {
            // The comparison is case-sensitive: ".ZIP" and ".GZ" fall to the default zip.
            // "a.tar.gz" yields ".gz", which gives gzip.
            switch (Path.GetExtension(archive))
            {
                case ".zip":
                    return zipArchiveType;
                case ".7z":
                    return sevenZipArchiveType;
                case ".gzip":
                    return gzipArchiveType;
                case ".gz":
                    return gzipArchiveType;
                case ".tar":
                    return tarArchiveType;
                default:
                    // This default also covers a path with no extension.
                    return zipArchiveType;
            }
        }

        #endregion


    }
}
