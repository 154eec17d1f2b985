/*
 * Loads documents by path, supplies a placeholder when no preview is available, and converts files
 * to PDF from an input path to an output path.
 */
using CalneLia.Core.Model.Common;

namespace CalneLia.Core.Services
{
  public interface IDocumentsService
  {
    IDocument GetDocument(string documentPath);
    IDocument GetPreviewNotAvailableDocument();
    void Html2Pdf(string inputFile, string outputFile);
    void ConvertToPdf(string inputFile, string outputFile);
  }
}
