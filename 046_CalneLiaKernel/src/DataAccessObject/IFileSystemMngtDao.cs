using System.Collections.Generic;

namespace CalneLia.Kernel.DataAccessObject
{
    /// <summary>
    /// Reads all lines of a file.
    /// </summary>
    internal interface IFileSystemMngtDao
    {
        /// <summary>
        ///     Retourne une liste de toutes
        ///     les lignes d'un fichier.
        /// </summary>
        /// <param name="path">le chemin complet du fichier</param>
        /// <returns>Liste progressable des lignes du fichier</returns>
        List<string> GetLines(string path);
    }
}
