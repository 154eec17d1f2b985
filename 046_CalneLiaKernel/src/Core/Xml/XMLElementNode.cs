/*
 * Wraps a System.Xml element so script code can read it through three variables: nom for the tag
 * name, attributs for name/value associations and fils for the child list. It builds the same kind
 * of wrapper for the nested elements it returns. Reads go through GetPerformedValue and
 * GetSymbolFor_type_, and writes are accepted but dropped. XMLElementNodeClass registers the class
 * under the script name ElementXML and builds its variable drawer once, keeping it in a static
 * slot that every instance shares.
 */
using System.Xml;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Exceptions;

namespace CalneLia.Kernel.Core.Xml
{
    public sealed class XMLElementNode : ObjetGOO
    {
        public static XMLElementNodeClass xMLElementNodeClass = new XMLElementNodeClass();

        /// <summary>
        /// Null after the parameterless constructor, which NewInstance uses; members that
        /// dereference it then throw NullReferenceException.
        /// </summary>
        private readonly XmlElement element;
        /// <summary>
        /// Target document for AddExternalChild_ imports. Children passes it on to the wrappers it
        /// creates, but GetChildNamed_ does not.
        /// </summary>
        private readonly XmlDocument document;

        public XMLElementNode()
        {
        }

        public XMLElementNode(XmlElement elt)
        {
            element = elt;
        }

        public XMLElementNode(XmlElement elt, XmlDocument doc)
        {
            element = elt;
            document = doc;
        }

        /// <summary>
        /// Native XMLElement
        /// </summary>
        public XmlElement nativeXmlElement()
        {
            return element;
        }

        /// <summary>
        /// AddAttributeNamed:_:
        /// </summary>
        /// <param name="string1">The attribute name.</param>
        /// <param name="string2">The attribute value.</param>
        public void AddAttributeNamed_Value_(string string1, string string2)
        {
            element.SetAttribute(string1, string2);
        }

        /// <summary>
        /// AddChild:
        /// </summary>
        /// <param name="aChild">The aChild.</param>
        public void AddChild_(XMLElementNode aChild)
        {
            // AppendChild throws ArgumentException when the child was created by another
            // XmlDocument, which is the case AddExternalChild_ handles. A node that is already in
            // this tree is moved, not copied.
            element.AppendChild(aChild.nativeXmlElement());
        }

        public void AddExternalChild_(XMLElementNode aChild)
        {
            // ImportNode with deep set to true copies the whole subtree into the target document,
            // or into the element's owner document when no document was given. The argument's own
            // node stays where it is.
            element.AppendChild((document ?? element.OwnerDocument).ImportNode(aChild.nativeXmlElement(), true));
        }

        /// <summary>
        /// Name
        /// </summary>
        /// <returns>The name.</returns>
        public string Name()
        {
            return element.Name;
        }

        /// <summary>
        /// elementName
        /// </summary>
        /// <returns>The name of the element nodes.</returns>
        public string ElementName()
        {
            return Name();
        }

        /// <summary>
        /// getValueFor:
        /// </summary>
        /// <param name="aString">The aString.</param>
        /// <returns>The value for aString.</returns>
        public string GetValueFor_(string aString)
        {
            // Attributes win over child elements: for <a x="1"><x>2</x></a>, asking for x returns
            // "1".
            if (element.HasAttribute(aString))
            {
                return element.GetAttribute(aString);
            }

            foreach (var aChild in GetChildren())
            {
                if (aChild is XMLElementNode)
                {
                    var node = aChild as XMLElementNode;
                    // Only the first child element with the matching name is examined. If its
                    // content is not exactly one text item, null is returned without looking at
                    // later siblings.
                    if (node.Name() == aString)
                    {
                        var children = node.GetChildren();
                        // <x>2</x> yields its single child "2", while <x/> or <x><y/></x> yield
                        // null.
                        if (children.Count == 1)
                        {
                            if (children[0] is string)
                            {
                                return children[0] as string;
                            }
                        }

                        return null;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// getChildNamed:
        /// </summary>
        /// <param name="aName">The aName.</param>
        /// <returns>The child node named aName.</returns>
        public XMLElementNode GetChildNamed_(string aName)
        {
            // Returns the first matching element, or null if none matches. The new wrapper carries
            // no document, so AddExternalChild_ on it imports into the element's owner document.
            var nodeName = aName;
            // Only element children are checked. Text and other nodes are skipped.
            foreach (XmlNode aChild in element.ChildNodes)
            {
                if (aChild is XmlElement && aChild.Name == nodeName)
                {
                    return new XMLElementNode((XmlElement) aChild);
                }
            }

            return null;
        }

        public string GetAttribute_(string name)
        {
            // XmlElement.GetAttribute returns an empty string for a missing attribute, so the
            // HasAttribute check lets callers tell missing (null) from empty ("").
            if (element.HasAttribute(name))
            {
                return element.GetAttribute(name);
            }

            return null;
        }

        /// <summary>
        /// Children
        /// </summary>
        /// <returns>The children.</returns>
        public CoalaCollection Children()
        {
            // Builds a fresh collection on each call, in document order. Element children become
            // wrappers that share this document, other nodes such as text or CDATA add their Value
            // strings, and significant whitespace is skipped.
            var children = new CoalaCollection();

            foreach (var aChild in element.ChildNodes)
            {
                if (aChild is XmlElement)
                {
                    children.Add(new XMLElementNode(aChild as XmlElement, document));
                }
                else if (!(aChild is XmlSignificantWhitespace))
                {
                    children.Add(((XmlNode) aChild).Value);
                }
            }

            return children;
        }

        /// <summary>
        /// Children
        /// </summary>
        /// <returns>The children.</returns>
        public CoalaCollection GetChildren()
        {
            return Children();
        }

        public CoalaCollection GetAttributes()
        {
            var result = new CoalaCollection();

            foreach (XmlAttribute anAttribute in element.Attributes)
            {
                // Each attribute becomes a name-to-value association, in the element's attribute
                // order.
                result.Add(new CoalaAssociation(anAttribute.Name, anAttribute.Value));
            }

            return result;
        }

        /// <summary>
        /// Writes a one-line summary rather than the content: &lt;item id="3"/&gt; when there are
        /// no child nodes, otherwise &lt;item id="3"&gt;...&lt;/item&gt;. Attribute values are
        /// written as they are.
        /// </summary>
        public override void PrintOn_(CoalaStream aStream)
        {
            aStream.NextPutAll_("<");
            var nameString = Name();
            if (nameString == null)
            {
                aStream.NextPutAll_("***UNKNOWN***");
            }
            else
            {
                aStream.NextPutAll_(nameString);
            }

            foreach (XmlAttribute anAttribute in element.Attributes)
            {
                string str = $" {anAttribute.Name}=\"{anAttribute.Value}\"";
                aStream.NextPutAll_(str);
            }

            if (element.ChildNodes.Count == 0)
            {
                aStream.NextPutAll_("/>");
                return;
            }

            aStream.NextPutAll_(">...</");
            if (nameString == null)
            {
                aStream.NextPutAll_("***UNKNOWN***");
            }
            else
            {
                aStream.NextPutAll_(nameString);
            }

            aStream.NextPutAll_(">");
        }

        public override bool EstAccedeParPerform()
        {
            return true;
        }

        public override void ExecuterRubriqueDeNom_au_(string nomRub, int uneDate)
        {
            base.ExecuterRubriqueDeNom_au_(nomRub, uneDate);
        }

        /// <summary>
        /// Answers the three variable names declared in _VariablesSpecifiques and ignores the type
        /// and both dates; any other name gives null.
        /// </summary>
        public override object GetPerformedValue(string symbol, int typeCoala, int dateDebut, int date)
        {
            switch (symbol)
            {
                case "nom":
                    return ElementName();
                case "attributs":
                    return GetAttributes();
                case "fils":
                    return GetChildren();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Maps the same three names to the names of the reader methods, and any other name to
        /// "rien".
        /// </summary>
        public override string GetSymbolFor_type_(string uneVar, int unType)
        {
            if (uneVar == "nom")
            {
                return "elementName";
            }

            if (uneVar == "attributs")
            {
                return "getAttributes";
            }

            if (uneVar == "fils")
            {
                return "getChildren";
            }

            return "rien";
        }

        public override void InstallerContexteLocal_au_(ContexteExecution unContexte, int uneDate)
        {
        }

        /// <summary>
        /// Every variable gets the same setter name, and SetPerformedValue below has an empty body,
        /// so assignments from script code have no effect.
        /// </summary>
        public override string SetSymbolFor_type_(string uneVar, int unType)
        {
            return "neRienFaire:";
        }

        public override void SetPerformedValue(string symbol, int typeCoala, object value, int dateDebut, int date,
            bool noFuture, bool touch)
        {
        }
    }

    public sealed class XMLElementNodeClass : ObjetGOOClass
    {
        /// <summary>
        /// One-entry cache for the drawer that _VariablesSpecifiques builds. The static constructor
        /// seeds it with null so that the first lookup finds an empty slot.
        /// </summary>
        private static readonly CoalaCollection Litteral__VariablesSpecifiques_1;

        static XMLElementNodeClass()
        {
            Litteral__VariablesSpecifiques_1 = new CoalaCollection();
            Litteral__VariablesSpecifiques_1.Add(null);
        }

        public override object NewInstance()
        {
            return new XMLElementNode();
        }

        public override string _NomClasseCoala()
        {
            return "ElementXML";
        }

        public override Tiroir _Variables()
        {
            // Looks up the class on the current site by its script name. If the site has no such
            // class this returns null; otherwise it returns the inherited variables followed by
            // the specific ones.
            var classe = SiteCoala.siteCoalaClass._LeSite().ClasseDeNom_(_NomClasseCoala());
            if (classe == null)
                return null;
            return classe.VariablesHeritees().ConcatenerAvec_(_VariablesSpecifiques());
        }

        public override Tiroir _VariablesSpecifiques()
        {
            Tiroir t;
            var col = Litteral__VariablesSpecifiques_1;
            // The drawer is built only on the first call. Drawer ligne is stored in the cache,
            // then receives the string variable nom and the object variables attributs and fils,
            // and is marked non-historical. Later calls return the cached drawer.
            if (col.At_(1) == null)
            {
                t = Tiroir.tiroirClass._Nom_dans_("ligne", null);
                col.At_put_(1, t);
                VariableChaine.variableChaineClass._Nom_dans_("nom", t);
                VariableObjet.variableObjetClass._Nom_dans_("attributs", t);
                VariableObjet.variableObjetClass._Nom_dans_("fils", t);
                t.DevientNonHistorique();
            }

            t = (Tiroir) col.At_(1);
            return t;
        }

        public override Tiroir _ToutesVariables()
        {
            return _Variables();
        }
    }
}
