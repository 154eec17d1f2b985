using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace ComparaisonFichierDSn
{
    /// <summary>
    /// Libellés des blocs et rubriques DSN, lus dans AideDsn.xml à côté du programme :
    /// &lt;AideDsn&gt;&lt;Element Code="S21.G00.30" Libelle="Individu" /&gt;...&lt;/AideDsn&gt;.
    /// </summary>
    public class LireAideDs
    {
        private Dictionary<string, string> FLibelles = new Dictionary<string, string>();

        public void LoadXmlFile()
        {
            FLibelles.Clear();
            string tChemin = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AideDsn.xml");
            if (File.Exists(tChemin))
            {
                foreach (XElement tElement in XDocument.Load(tChemin).Root.Elements("Element"))
                {
                    FLibelles[(string)tElement.Attribute("Code")] = (string)tElement.Attribute("Libelle");
                }
            }
        }

        /// <summary>
        /// "" for a code the file does not describe.
        /// </summary>
        public string LibelleElementDsn(string aCode)
        {
            string tLibelle;
            return FLibelles.TryGetValue(aCode, out tLibelle) ? tLibelle : "";
        }
    }
}
