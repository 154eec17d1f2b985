using System.Text;
using System.Xml;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.IO;
using Encoding = System.Text.Encoding;
using CalneLia.Exceptions;

namespace CalneLia.Kernel.Core.Xml
{
    /// <summary>
    /// This class provides a simple way to construct an
    /// xml stream in a easy way. For instance, I advise you
    /// to use this class as a basis for xml like file format.
    /// </summary>
    public sealed class XMLGenerator
    {
        private readonly XmlWriter xmlStream;

        /// <summary>
        /// Leaves xmlStream null, so every write method throws on such an instance.
        /// </summary>
        public XMLGenerator()
        {
        }

        // If you use XMLGenerator with a CoalaWriteStream, 
        // please be aware that it is only suitable for small chunk of Xml
        // Why? because XmlWriter is not a XmlTextWriter...
        public XMLGenerator(CoalaStream stream)
            : this(stream, Encoding.GetEncoding("iso-8859-1"))
        {
        }

        /// <summary>
        /// A CoalaWriteStream collects text in its StringBuilder. Any other stream is written as
        /// bytes in the given encoding through its base stream, with ISO-8859-1 as the default.
        /// </summary>
        public XMLGenerator(CoalaStream stream, Encoding encoding)
        {
            if (stream is CoalaWriteStream)
            {
                var settings = new XmlWriterSettings {Encoding = encoding, Indent = true};
                xmlStream = XmlWriter.Create(((CoalaWriteStream) stream).GetStringBuilder(), settings);
            }
            else
            {
                xmlStream = new XmlTextWriter(stream.getBW().BaseStream, encoding);
                ((XmlTextWriter) xmlStream).Formatting = Formatting.Indented;
            }
        }

        /// <summary>
        /// If you have to BeginElement, then You MUST call method "EndElement"
        /// </summary>
        /// <param name="elementName">Element name.</param>
        public void BeginElement_(string elementName)
        {
            xmlStream.WriteStartElement(elementName);
            xmlStream.Flush();
        }

        /// <summary>
        /// If you have to BeginElement, then You MUST call method "EndElement"
        /// </summary>
        /// <param name="elementName">Element name.</param>
        public void BeginElement_arrayAttributes_(string elementName, CoalaCollection attributes)
        {
            xmlStream.WriteStartElement(elementName);
            // Each item must be a two-element collection holding a name and a value. A null in
            // either place is written as an empty string, and a non-string value makes the cast
            // throw.
            foreach (CoalaCollection att in attributes)
            {
                string key = string.Empty;
                string value = string.Empty;

                if (att[0] != null)
                {
                    key = (string) att[0];
                }

                if (att[1] != null)
                {
                    value = (string) att[1];
                }

                xmlStream.WriteAttributeString(key, value);
                xmlStream.Flush();
            }
        }

        /// <summary>
        /// If you have to BeginElement, then You MUST call method "EndElement"
        /// </summary>
        /// <param name="elementName">Element name.</param>
        public void BeginElement_linearArrayAttributes_(string elementName, CoalaCollection attributes)
        {
            xmlStream.WriteStartElement(elementName);
            // Names and values alternate, as in {"id","1","type","x"}, so the count must be even.
            for (var i = 0; i < attributes.Count; i += 2)
            {
                string key = string.Empty;
                string value = string.Empty;

                if (attributes[i] != null)
                {
                    key = (string) attributes[i];
                }

                if (attributes[i + 1] != null)
                {
                    value = (string) attributes[i + 1];
                }

                xmlStream.WriteAttributeString(key, value);
                xmlStream.Flush();
            }
        }

        /// <summary>
        /// Writes a complete element with its attributes.
        /// </summary>
        /// <param name="elementName">Element name.</param>
        public void EmptyElement_arrayAttributes_(string elementName, CoalaCollection attributes)
        {
            // Closes the element straight away, so with no content it is written self-closed, as
            // in <a id="1" />. A non-string name or value becomes an empty string here rather than
            // throwing.
            xmlStream.WriteStartElement(elementName);
            foreach (CoalaCollection att in attributes)
            {
                string key = string.Empty;
                string value = string.Empty;

                if (att[0] != null)
                {
                    key = att[0] as string;
                }

                if (att[1] != null)
                {
                    value = att[1] as string;
                }

                xmlStream.WriteAttributeString(key, value);
                xmlStream.Flush();
            }

            xmlStream.WriteEndElement();
        }

        public void Encode_(string text)
        {
            // XmlWriter escapes the text. It must come between a BeginElement call and EndElement.
            xmlStream.WriteString(text);
        }

        public void EndElement()
        {
            xmlStream.WriteEndElement();
            xmlStream.Flush();
        }

        public void Close()
        {
            xmlStream.Flush();
        }

        public static string EncodeXml(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }

            var sb = new StringBuilder();
            var len = s.Length;
            for (var i = 0; i < len; i++)
            {
                var c = s[i];
                switch (c)
                {
                    case '<':
                        sb.Append("&lt;");
                        break;
                    case '>':
                        sb.Append("&gt;");
                        break;
                    case '&':
                        sb.Append("&amp;");
                        break;
                    case '\'':
                        // STD Latin1 ascii 39 only, better solution, today, use UTF-8 encoding unicode to prevent this cheat...
                        sb.Append("&apos;");
                        break;
                    case '\u0092':
                        // Windows Latin1 right single quote, better solution, today, use UTF-8 encoding unicode to prevent this cheat...
                        sb.Append("&apos;");
                        break;
                    case '\"':
                        sb.Append("&quot;");
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Decodes only amp, lt, gt, apos and quot. Other entities, including numeric ones, are
        /// kept as written. The name runs up to the next ';', so "a &amp; b;" is returned
        /// unchanged. An '&amp;' with no later ';' throws.
        /// </summary>
        public static string DecodeXml(string s)
        {
            var sb = new StringBuilder();
            var len = s.Length;
            for (var i = 0; i < len; i++)
            {
                var c = s[i];
                if (c == '&')
                {
                    var index = s.IndexOf(';', i);
                    if (index == -1)
                    {
                        throw new System.Exception("XMLGenerator.DecodeXml : invalid xml format!");
                    }

                    var key = s.Substring(i + 1, index - i - 1);
                    switch (key)
                    {
                        case "amp":
                            sb.Append('&');
                            break;
                        case "lt":
                            sb.Append('<');
                            break;
                        case "gt":
                            sb.Append('>');
                            break;
                        case "apos":
                            sb.Append('\'');
                            break;
                        case "quot":
                            sb.Append('\"');
                            break;
                        default:
                            sb.Append($"&{key};");
                            break;
                    }

                    // Moves to the ';', and the loop increment then steps past it.
                    i = index;
                }
                else
                {
                    sb.Append(c);
                }
            }

            return sb.ToString();
        }
    }
}
