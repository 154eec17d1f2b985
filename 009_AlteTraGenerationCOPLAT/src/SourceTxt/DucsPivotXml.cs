/*
 * Wraps one XML element (MonNode) along with the node it was looked up under (ParentNode), and
 * reads text and attributes from it. Name lookups go through DucsTxt.GetNode: GetNode searches
 * ParentNode, while the child readers search MonNode. Missing nodes or attributes mostly come back
 * as empty strings rather than exceptions.
 */
using System;
using System.Xml;

namespace AlteTra.GenerationCOPLAT.SourceTxt
{
    abstract class DucsPivotXml
    {
        #region Propriété

        public XmlNode MonNode { get; set; }
        public XmlNode ParentNode { get; set; }

        #endregion

        #region Public

        public XmlNode GetNode(string nomChamp)
        {
            return DucsTxt.GetNode(ParentNode, nomChamp);
        }

        public XmlNode GetNodeEnfant(string nomChamp)
        {
            return DucsTxt.GetNode(MonNode, nomChamp);
        }

        /// <summary>
        /// Returns the InnerText of the named child of MonNode. An absent child gives null, or
        /// string.Empty when stringSiNull is true, so callers choose whether "missing" and "empty"
        /// differ.
        /// </summary>
        public string GetValue(string nomChamp, bool stringSiNull)
        {
            string sValue = null;

            XmlNode node = this.GetNodeEnfant(nomChamp);

            if (node != null)
            {
                sValue = node.InnerText;
            }

            if (stringSiNull == true && sValue == null)
            {
                sValue = string.Empty;
            }

            return sValue;
        }

        public string GetMyValue()
        {
            if (MonNode != null)
            {
                return MonNode.InnerText;
            }

            return string.Empty;
        }

        public bool IsNodeEnfantExist(string nomChamp)
        {
            if (this.GetNodeEnfant(nomChamp) != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the value of the first attribute on MonNode whose name matches nomAttribut. It
        /// gives string.Empty when the node, its attributes or the match are missing, so an absent
        /// attribute looks like an empty one.
        /// </summary>
        public string GetAttribut(string nomAttribut)
        {
            string sAttribut = string.Empty;

            if (MonNode != null && MonNode.Attributes != null)
            {
                foreach (XmlAttribute att in MonNode.Attributes)
                {
                    if (att.Name.CompareTo(nomAttribut) == 0)
                    {
                        sAttribut = att.Value;
                        break;
                    }
                }
            }

            return sAttribut;
        }

        /// <summary>
        /// Same search as GetAttribut, but on the named child of MonNode.
        /// </summary>
        public string GetAttributEnfant(string nomChamp, string nomAttribut)
        {
            string sAttribut = string.Empty;

            XmlNode node = DucsTxt.GetNode(MonNode, nomChamp);
            if (node != null && node.Attributes != null)
            {
                foreach (XmlAttribute att in node.Attributes)
                {
                    if (att.Name.CompareTo(nomAttribut) == 0)
                    {
                        sAttribut = att.Value;
                        break;
                    }
                }
            }

            return sAttribut;
        }

        #endregion

        #region Get Set

        /// <summary>
        /// True only when a node was found or given.
        /// </summary>
        public bool Existe
        {
            get
            {
                if (MonNode != null)
                {
                    return true;
                }
                return false;
            }
        }

        #endregion

        #region Constructeur

        public DucsPivotXml(XmlNode nodeParent, string nom)
        {
            ParentNode = nodeParent;
            // ParentNode must be assigned first, because GetNode reads it to find the named node.
            MonNode = GetNode(nom);
        }

        public DucsPivotXml(XmlNode nodeParent, XmlNode monNode)
        {
            ParentNode = nodeParent;
            MonNode = monNode;
        }


        /// <summary>
        /// Creer un objet Pivot à partir d'un node
        /// </summary>
        public DucsPivotXml(XmlNode monNode)
        {
            // ParentNode stays null here, so GetNode has no parent to search, while the readers
            // based on MonNode still work.
            MonNode = monNode;
        }

        #endregion

    }
}
