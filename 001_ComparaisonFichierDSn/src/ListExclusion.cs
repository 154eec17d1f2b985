using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace ComparaisonFichierDSn
{
    /// <summary>
    /// Codes DSN à ne pas afficher, lus dans ListExclusion.xml à côté du programme :
    /// &lt;ListExclusion&gt;&lt;Code&gt;S21.G00.34&lt;/Code&gt;...&lt;/ListExclusion&gt;.
    /// </summary>
    public class ListExclusion
    {
        public List<string> ListCode = new List<string>();

        public static string CheminFichier
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ListExclusion.xml"); }
        }

        /// <summary>
        /// Adds the codes of the file to the list; a missing file adds nothing.
        /// </summary>
        public void LoadXmlFile()
        {
            if (File.Exists(CheminFichier))
            {
                foreach (XElement tCode in XDocument.Load(CheminFichier).Root.Elements("Code"))
                {
                    if (tCode.Value.Trim() != "")
                    {
                        ListCode.Add(tCode.Value.Trim());
                    }
                }
            }
        }

        public void SaveXmlFile()
        {
            XElement tRoot = new XElement("ListExclusion");
            foreach (string tCode in ListCode)
            {
                tRoot.Add(new XElement("Code", tCode));
            }
            new XDocument(tRoot).Save(CheminFichier);
        }

        public void Clear()
        {
            ListCode.Clear();
        }
    }
}
