using System.IO;
using AlteTra.GenerationCOPLAT.Main;
using AlteTra.GenerationCOPLAT.Donnees;

namespace AlteTra.GenerationCOPLAT.Tools
{
    /// <summary>
    /// Classe pour ouvrir un fichier en lecture avec l'encoding adéquat
    /// </summary>
    public class DUCSStreamReader : StreamReader
    {
        /// <summary>
        /// Constructeur 
        /// </summary>
        /// <param name="path"></param>
        public DUCSStreamReader(string path)
            : base(path, DUCSCst.DUCSEncoding)
        {
        }
    }
}
