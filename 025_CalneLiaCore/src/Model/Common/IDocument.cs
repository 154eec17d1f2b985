using System.Drawing;

namespace CalneLia.Core.Model.Common
{
    /// <summary>
    /// A page-based document that can be rendered as images and written back to disk.
    /// </summary>
    public interface IDocument
    {
        /// <summary>
        /// Retourne le nombre de pages du document
        /// </summary>
        int PageCount { get; }

        /// <summary>
        /// Récupérer l'image d'une page
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="dotsPerInch"></param>
        /// <returns></returns>
        Image GetPageImage(int pageNumber, int dotsPerInch);

        /// <summary>
        /// Nettoie le document
        /// </summary>
        void ClearDocument();

        /// <summary>
        /// Sauvegarde le fichier
        /// </summary>
        /// <param name="outputFile"></param>
        void Save(string outputFile);
    }
}
