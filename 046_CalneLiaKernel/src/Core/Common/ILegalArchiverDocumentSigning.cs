/*
 * Asynchronously signs one file into an output file, returning a bool Task.
 */
using System.Threading.Tasks;

namespace CalneLia.Kernel.Core.Common
{
    public interface ILegalArchiverDocumentSigning
    {
        Task<bool> SignDocumentAsync(string fileToSign, string outputFilename);
    }
}
