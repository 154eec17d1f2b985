using System.IO;
using System.Text;

namespace AlteTra.CalculsDADSU.Tools
{
    /// <summary>
    /// Classe de base pour la lecture d'un fichier DADSU.
    /// </summary>
    public class DADSUStreamReader : StreamReader
    {
        /// <summary>Ouverture du flux de lecture.</summary>
        public DADSUStreamReader(string path)
            : base(path, Encoding.GetEncoding("ISO-8859-1"))
        {
        }
    }
}
