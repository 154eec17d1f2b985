/*
 * Carries the settings that SevenZipCompressor reads when creating or extracting archives: working
 * directory, exclusion patterns, whether a directory's own folder is stored, a forced archive type
 * and a password. The properties are plain and unchecked. A null or empty value means that option
 * is left off the 7za command line, and ArchiveType only affects extraction.
 */
using System.Collections.Generic;

namespace CalneLia.Core.IO.Compression
{
    public class CompressorOptions
    {
        public CompressorOptions()
        {
            // With false, CreateArchive appends "\*" to a directory path, so only the directory's
            // contents are stored and not the folder itself.
            IncludeBaseDirectory = false;
        }

        /// <summary>
        /// Gets or sets the working directory.
        /// </summary>
        /// <value>
        /// The working directory.
        /// </value>
        public string WorkingDirectory { get; set; }

        /// <summary>
        /// Gets or sets the exclusions.
        /// </summary>
        /// <value>
        /// The exclusions.
        /// </value>
        public IEnumerable<string> Exclusions { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to include base directory.
        /// </summary>
        /// <value>
        ///   <c>true</c> if to include base directory; otherwise, <c>false</c>.
        /// </value>
        public bool IncludeBaseDirectory { get; set; }

        /// <summary>
        /// Gets or sets the type of the archive.
        /// </summary>
        /// <value>
        /// The type of the archive.
        /// </value>
        public string ArchiveType { get; set; }


        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>
        /// The password.
        /// </value>
        public string Password { get; set; }
    }
}
