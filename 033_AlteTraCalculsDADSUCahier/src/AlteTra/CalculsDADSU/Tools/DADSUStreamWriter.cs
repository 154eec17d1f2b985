using System.IO;
using System.Text;

namespace AlteTra.CalculsDADSU.Tools
{
    /// <summary>
    /// Classe de base pour l'écriture d'un fichier DADSU.
    /// </summary>
    public class DADSUStreamWriter : StreamWriter
    {
        /// <summary>Ouverture du flux d'écriture.</summary>
        public DADSUStreamWriter(string path) : base(GetPath(path), false, Encoding.GetEncoding("ISO-8859-1"))
        {
            
        }

        /// <summary>
        /// Permet de retourner le chemin et d'ajouter l'extension du fichier s'il elle n'existe pas
        /// </summary>
        /// <param name="path">Chemin et nom du fichier à créer.</param>
        /// <returns>retorune le nom complet du fichier à créer</returns>
        private static string GetPath(string path)
        {
            // Si le chemin ne contient même pas l'extension ".txt"
            if (!string.IsNullOrEmpty(path) && string.Compare(Path.GetExtension(path), ".txt", true) != 0)
            {
                // The comparison ignores case, so ".TXT" is kept as is; any other extension, or
                // none, gets ".txt" appended (e.g. "a.csv" becomes "a.csv.txt").
                return path + ".txt";
            }

            return path;
        }
    }
}
