using System;
using System.IO;

namespace LanvaFen.Tools
{
    /// <summary>
    /// Lecture d'un fichier .ini (sections [NOM], lignes clé=valeur), comme GetPrivateProfileString :
    /// noms de section et de clé sans distinction de casse, chaîne vide si absent.
    /// </summary>
    public class IniFile
    {
        private readonly string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        public string IniReadValue(string section, string key)
        {
            if (!File.Exists(path))
                return "";

            string current = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int equal = line.IndexOf('=');
                if (equal > 0 && string.Equals(current, section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(line.Substring(0, equal).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(equal + 1).Trim();
            }
            return "";
        }
    }
}
