using System;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    #region SxxMotifRupture
    /// <summary>
    /// Motif de Rupture
    /// </summary>
    [Serializable]
    public class SxxMotifRupture
    {
        /// <summary>
        /// Code du motif de rupture
        /// </summary>
        public string Code { get; }
        internal static string GetCodeFromXml(XmlElement element)
        {
            return element.GetAttribute("Code");
        }

        /// <summary>
        /// Code du motif de Fin de période
        /// </summary>
        public string CodeFinPeriode { get; }
        internal static string GetCodeFinPeriodeFromXml(XmlElement element)
        {
            return element.GetAttribute("CodeFinPeriode");
        }

        /// <summary>
        /// A null element leaves Code and CodeFinPeriode null, which then match only a null search
        /// code.
        /// </summary>
        internal SxxMotifRupture(XmlElement element)
        {
            if (element != null)
            {
                Code = GetCodeFromXml(element);
                CodeFinPeriode = GetCodeFinPeriodeFromXml(element);
            }
        }
        #endregion
    }

    #region ListeSxxMotifsRupture
    /// <summary>
    /// Liste d'objets SxxMotifRupture
    /// </summary>
    [Serializable]
    public class ListeSxxMotifsRupture : List<SxxMotifRupture>
    {
        private SxxMotifRupture _addMotifRupture(XmlElement element)
        {
            var motif = new SxxMotifRupture(element);
            Add(motif);
            return motif;
        }

        /// <summary>
        /// Recherche un Motif par son code
        /// </summary>
        /// <param name="code">Le code à rechercher</param>
        /// <returns>L'élément trouvé. Null si non trouvé</returns>
        public SxxMotifRupture FindMotifByCode(string code)
        {
            return Find(item => item.Code == code);
        }
        /// <summary>
        /// Recherche un Motif par son code de Fin de période
        /// </summary>
        /// <param name="code">Le code à rechercher</param>
        /// <returns>L'élément trouvé. Null si non trouvé</returns>
        public SxxMotifRupture FindMotifByCodeFinPeriode(string code)
        {
            // First match only; several rupture motifs may share the same end-of-period code.
            return Find(item => item.CodeFinPeriode == code);
        }

        /// <summary>
        /// All child elements are read regardless of name, and repeated calls append duplicates.
        /// </summary>
        internal void FillMotifsRupture(XmlElement elementParent)
        {
            foreach (XmlNode node in elementParent)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    var element = (XmlElement)node;
                    _addMotifRupture(element);
                }
            }
        }
        #endregion
    }
}
