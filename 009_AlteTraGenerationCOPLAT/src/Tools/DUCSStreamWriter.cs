using System.IO;
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Tools
{
    /// <summary>
    /// Classe pour ouvrir un fichier en écriture avec l'encoding adéquat
    /// </summary>
    public class DUCSStreamWriter : StreamWriter
    {
        /// <summary>
        /// Constructeur 
        /// </summary>
        /// <param name="path"></param>
        public DUCSStreamWriter(string path)
            : base(path, false, DUCSCst.DUCSEncoding)
        {
        }
    }
}
