/*
 * Builds prevoyance event motifs from XML. The list's FillMotifs walks the direct children of a
 * parent element and creates one motif per child element; each motif reads its Code, TypesDispo
 * and TypeDefaut attributes. FindMotifByCode then looks motifs up in insertion order. The type
 * values are flags, and any attribute that fails to parse leaves Aucun.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier
{
    #region SxxMotifEvenementPrevoyance
    /// <summary>
    /// Motif d'événement prévoyance
    /// </summary>
    public class SxxMotifEvenementPrevoyance
    {
        /// <summary>
        /// Valeurs d'énumération
        /// </summary>
        [Flags]
        public enum TypeMotifEnum
        {
            /// <summary>
            /// Values are powers of two so that several types can combine into one TypesDispo
            /// value; Aucun (0) means no type.
            /// </summary>
            Aucun = 0,
            Debut = 1,
            Interruption = 2,
            Changement = 4
        }

        /// <summary>
        /// Code Motif
        /// </summary>
        public string Code { get; }
        internal static string GetCodeFromXml(XmlElement element)
        {
            return element.GetAttribute("Code");
        }

        /// <summary>
        /// Types disponibles
        /// </summary>
        public TypeMotifEnum TypesDispo { get; }
        internal static TypeMotifEnum GetTypesDispoFromXml(XmlElement element)
        {
            TypeMotifEnum typesDispo = TypeMotifEnum.Aucun;
            string stringValue = element.GetAttribute("TypesDispo");
            // Enum.Parse accepts comma-separated flag names, so "Debut|Changement" becomes
            // "Debut,Changement" and parses to 1 | 4 = 5.
            stringValue = stringValue.Replace("|", ",");
            try
            {
                // An empty or unknown name throws; the catch keeps Aucun instead.
                typesDispo = (TypeMotifEnum)Enum.Parse(typeof(TypeMotifEnum), stringValue);
            }
            catch
            {
                // default
            }
            return typesDispo;
        }

        /// <summary>
        /// Type défaut
        /// </summary>
        public TypeMotifEnum TypeDefaut { get; }
        internal static TypeMotifEnum GetTypeDefautFromXml(XmlElement element)
        {
            TypeMotifEnum typeDefaut = TypeMotifEnum.Aucun;
            string stringValue = element.GetAttribute("TypeDefaut");
            try
            {
                // Without the pipe replacement used for TypesDispo, a pipe-separated value throws
                // here and the result falls back to Aucun.
                typeDefaut = (TypeMotifEnum)Enum.Parse(typeof(TypeMotifEnum), stringValue);
            }
            catch
            {
                // default
            }
            return typeDefaut;
        }

        internal SxxMotifEvenementPrevoyance(XmlElement element)
        {
            // With a null element, Code stays null and both type properties keep their default,
            // Aucun.
            if (element != null)
            {
                Code = GetCodeFromXml(element);
                TypesDispo = GetTypesDispoFromXml(element);
                TypeDefaut = GetTypeDefautFromXml(element);
            }
        }

        #endregion
    }

    #region ListeSxxMotifsEvenementsPrevoyance
    /// <summary>
    /// Liste d'objets SxxMotifEvenementPrevoyance
    /// </summary>
    [Serializable]
    public class ListeSxxMotifsEvenementsPrevoyance : List<SxxMotifEvenementPrevoyance>
    {
        private SxxMotifEvenementPrevoyance _addMotif(XmlElement element)
        {
            var motif = new SxxMotifEvenementPrevoyance(element);
            Add(motif);
            return motif;
        }

        /// <summary>
        /// Recherche un Motif par son code
        /// </summary>
        /// <param name="code">Le code à rechercher</param>
        /// <returns>L'élément trouvé. Null si non trouvé</returns>
        public SxxMotifEvenementPrevoyance FindMotifByCode(string code)
        {
            // Returns the first motif with this code, so a later duplicate code is never found.
            return Find(item => item.Code == code);
        }

        internal void FillMotifs(XmlElement elementParent)
        {
            foreach (XmlNode node in elementParent)
            {
                // Text, comment and whitespace nodes are skipped so only elements become motifs.
                if (node.NodeType == XmlNodeType.Element)
                {
                    var element = (XmlElement)node;
                    _addMotif(element);
                }
            }
        }
        #endregion
    }
}
