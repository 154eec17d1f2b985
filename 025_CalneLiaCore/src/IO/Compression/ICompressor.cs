using CalneLia.Core.Log;

namespace CalneLia.Core.IO.Compression
{
    /// <summary>
    /// The structure of an archive created through this interface is the following:
    /// file or directory
    ///     |---file x
    ///     |---file y
    ///     |
    ///     |---folder x
    ///            |----file z
    ///                        
    /// </summary>
    public interface ICompressor
    {
        /// <summary>
        /// Settable so the caller can route archive errors to its own log.
        /// </summary>
        ILogger Logger { get; set; }
        
        /// <summary>
        /// Returns false on failure rather than throwing; the layout follows the structure
        /// described above.
        /// </summary>
        bool CreateArchive(string fileOrDirectory, string outputFile);
        
        bool CreateArchive(string fileOrDirectory, string outputFile, CompressorOptions options);

        /// <summary>
        /// Returns false on failure; options overloads let callers change defaults.
        /// </summary>
        bool ExtractArchive(string inputFile, string directory);

        bool ExtractArchive(string inputFile, string directory, CompressorOptions options);
    }
}
