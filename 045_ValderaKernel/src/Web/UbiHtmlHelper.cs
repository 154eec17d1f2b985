/*
 * Turns HTML into plain text and writes URL-patched copies of HTML files. Html2Text walks the
 * markup from '<' to '>' and emits the text between tags. Before emitting, it collapses line
 * breaks and tabs and decodes entities through a lazily built static table. It turns br, div, p,
 * tr, li and td into breaks or spaces, and drops text inside script, style, head and Word-prefixed
 * elements. PatchHtmlFile keeps a copy named after the source with '#' appended, rebuilt only when
 * older than the source. It isolates the head and body content, removes a charset meta from the
 * head, and passes both to PatchHtmlFileContent, which prefixes URLs in quoted attributes and
 * style url(...) values or hands them to a PatchUrl delegate.
 */
using System;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Web;

using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.IO;

namespace Valdera.Kernel.Web
{
    public static class UbiHtmlHelper
    {
        /// <summary>
        /// Maps lower-case entity text including '&amp;' and ';', such as "&amp;amp;", to its
        /// replacement; built on first use by ReplaceEntities, made read-only and shared by every
        /// later call. Entries mapped to an empty string make the entity vanish from the output.
        /// </summary>
        private static UbiHashtable _wellKnowEntities;

        #region Html2Text methods
        //-----------------------------------------------------------------------------
        // Procedure: Html2Text
        // Arguments:
        //    HTML - The HTML text to convert
        // Returns:
        //    Equivalent Plain/Text
        // Description
        //    Strip unwanted chars
        //-----------------------------------------------------------------------------
        public static string Html2Text(string HTML)
        {
            // Each pass of the loop handles one tag: it classifies the tag, then emits the raw
            // text between the previous '>' and this '<'. A block tag's break is appended before
            // that text, so "X<p>A<p>B" gives "X\r\n\r\nAB". A null HTML throws here.
            StringBuilder dst = new StringBuilder(HTML.Length);
            // True while the output is empty or ends in a break written by div, p, tr or li; it
            // stops those tags from stacking breaks or opening the output with one, and is cleared
            // whenever text is written.
            bool blankRequired = true;
            // Limits the space written at a closing td with blank content to one until more text
            // is written.
            bool blankAdded = false;
            int pos = 0;
            int wordStart = 0;
            // Set by a "<!--" tag and cleared at the next ordinary tag, so the text slice ending
            // at that tag is not emitted.
            int countCom = 0;
            // Nesting depth of ignored elements; text is emitted only while it is zero.
            int countIgno = 0;
            // Start of the pending text slice, always one past the last '>' handled.
            int wordBegin = 0;
            bool endTag = false;

            while (pos < HTML.Length)
            {
                int tagBegin = -1;
                int tagEnd = -1;

                // When no '<' remains, tagPos, tagBegin and tagEnd all become the string length,
                // so the trailing text is emitted as a final slice and the loop ends after this
                // pass.
                int tagPos = HTML.IndexOf('<', pos);
                string tag = "";
                if (tagPos == -1)
                {
                    tagPos = HTML.Length;
                    tagBegin = HTML.Length;
                    tagEnd = tagBegin;
                }
                else
                {
                    // tagBegin holds the position of the '>' closing the tag, or the length if
                    // there is none; tagEnd marks where the tag name stops.
                    tagBegin = HTML.IndexOf('>', tagPos + 1);
                    if (tagBegin < 0)
                    {
                        tagBegin = HTML.Length;
                    }
                    // The name stops at the first space, CR or LF before '>': for "<a href=x>" at
                    // position 0, SearchEndTag(HTML, 1, 9) returns 2 and the tag is "a".
                    tagEnd = SearchEndTag(HTML, tagPos + 1, tagBegin);
                    if (tagEnd < 0)
                    {
                        tagEnd = HTML.Length;
                    }
                    // Lower-cased so the comparisons below ignore case; a leading '/' is stripped
                    // and recorded in endTag, so "</TD>" becomes "td" with endTag true.
                    tag = HTML.Substring(tagPos + 1, tagEnd - tagPos - 1).ToLower();
                    endTag = false;

                    if (tag.Length > 0)
                    {
                        if (tag[0] == '/')
                        {
                            tag = tag.Substring(1);
                            endTag = true;
                        }
                    }
                }

                bool isBloch = false; // True si le tag indique une fin de ligne
                bool isTd = false;
                bool isIgnore = false;

                // Only one class applies per tag. div, p, tr and li write their break at once,
                // before the slice text, while br's break follows the slice and needs text since
                // the last block break; blankRequired stays false after it, so consecutive br tags
                // each add one.
                if (tag.Equals("br") == true)
                {
                    isBloch = true;
                }
                else if (tag.Equals("td") == true)
                {
                    isTd = true;
                }
                else if (IsIgnoreTag(tag) == true)
                {
                    isIgnore = true;
                }
                else if (IsLineFeedTag(tag) == true)
                {
                    if (blankRequired == false)
                    {
                        dst.Append("\r\n\r\n");
                        blankRequired = true;
                    }
                }
                else if (IsSimpleLineFeedTag(tag) == true)
                {
                    if (blankRequired == false)
                    {
                        dst.Append("\r\n");
                        blankRequired = true;
                    }
                }

                // A comment's name is "!--" only when a space or line break follows it; the
                // comment counts as closed at its first '>'.
                if (tag.Equals("!--"))
                {
                    countCom++;
                    wordBegin = tagBegin + 1;
                }
                else if (isIgnore == true && endTag == false)
                {
                    countIgno++;
                    wordBegin = tagBegin + 1;
                }
                else
                {
                    // An opening td sets blankRequired, so a div, p, tr or li straight after the
                    // cell opening adds no break unless text came between.
                    if (isTd == true && endTag == false)
                    {
                        blankRequired = true;
                    }

                    if (countIgno == 0 && countCom == 0)
                    {
                        // Entities are decoded after slicing, so an escaped "&lt;" never splits a
                        // tag.
                        string word = HTML.Substring(wordBegin, tagPos - wordBegin);
                        word = ReplaceSpecialHTMLChar(word);
                        // Slices that are blank after conversion write nothing and leave
                        // blankRequired unchanged.
                        if (UbiString.IsBlankOrEmpty(word) == false)
                        {
                            dst.Append(word);
                            blankRequired = false;
                            blankAdded = false;
                        }
                        else if (isTd == true && endTag == true && blankAdded == false)
                        {
                            // A blank slice before a closing td becomes one space, written once
                            // until text follows.
                            dst.Append(' ');
                            blankAdded = true;
                        }
                    }
                    // The comment flag lasts for one slice only, however many comments precede it.
                    countCom = 0;
                    if (isBloch == true && blankRequired == false)
                    {
                        dst.Append("\r\n");
                    }
                    wordBegin = tagBegin + 1;
                }

                if (isIgnore == true && endTag == true)
                {
                    countIgno--;
                }
                // Scanning resumes after the '>'; with none found tagBegin is the length and the
                // loop ends.
                pos = tagBegin + 1;
                continue;
            }
            return dst.ToString();
        }

        private static string ReplaceSpecialHTMLChar(string st)
        {
            // Whitespace is collapsed before entities are decoded, so spaces produced by "&nbsp;"
            // are not merged with neighbouring ones.
            st = ConvertSpecialChar(st);
            st = ReplaceEntities(st);
            return st;
        }

        /// <summary>
        /// Replaces each CR, LF, CRLF pair or tab with one space, written only when the previous
        /// output char is not already blank: "a \r\n\tb" gives "a b". Null and strings without
        /// these chars are returned as is; runs of plain spaces are kept.
        /// </summary>
        public static string ConvertSpecialChar(string s)
        {
            if(s == null || (s.IndexOf('\r') == -1 &&  s.IndexOf('\n') == -1 &&  s.IndexOf('\t') == -1) )
            {
                return s;
            }
            bool lastIsBlank = false;
            StringBuilder buf = new StringBuilder();
            int len = s.Length;
            char ch;
            for(int i = 0 ; i < len ; i++)
            {
                ch = s[i];
                switch(ch)
                {
                    case '\r':
                        if( i + 1 < len )
                        {
                            if(s[i+1] == '\n')
                                i++;
                        }
                        if(!lastIsBlank)
                            buf.Append(' ');
                            // lastIsBlank is set for every control char; the if above governs only
                            // the Append.
                            lastIsBlank = true;
                        break;
                    case '\n':
                        if(!lastIsBlank)
                            buf.Append(' ');
                            lastIsBlank = true;
                        break;
                    case '\t' :
                        if(!lastIsBlank )
                            buf.Append(' ');
                            lastIsBlank = true;
                        break;
                    default :
                        buf.Append(ch);
                        lastIsBlank = (ch == ' ');
                        break;
                }
            }
            return buf.ToString();
        }

        /// <summary>
        /// Decodes "&amp;#digits;" references to the char with that code and named entities through
        /// _wellKnowEntities, copying all other text unchanged.
        /// </summary>
        private static string ReplaceEntities(string s)
        {
            int ampN = 0, pos = 0 ;
            StringBuilder strBuf = new StringBuilder();

            if (_wellKnowEntities == null)
            {
                _wellKnowEntities = new UbiHashtable();
                _wellKnowEntities["&nbsp;"] = " ";
                _wellKnowEntities["&eacute;"] = "é";
                _wellKnowEntities["&egrave;"] = "è";
                _wellKnowEntities["&agrave;"] = "à";
                _wellKnowEntities["&ugrave;"] = "ù";
                _wellKnowEntities["&ccedil;"] = "ç";
                _wellKnowEntities["&ecirc;"] = "ê";
                _wellKnowEntities["&ocirc;"] = "ô";
                _wellKnowEntities["&acirc;"] = "â";
                _wellKnowEntities["&ucirc;"] = "û";
                _wellKnowEntities["&icirc;"] = "î";
                _wellKnowEntities["&quot;"] = "\"";
                _wellKnowEntities["&laquo;"] = "\"";
                _wellKnowEntities["&raquo;"] = "\"";
                _wellKnowEntities["&rdquo;"] = "\"";
                _wellKnowEntities["&rsquo;"] = "\"";
                _wellKnowEntities["&amp;"] = "&";
                _wellKnowEntities["&lt;"] = "<";
                _wellKnowEntities["&gt;"] = ">";
                _wellKnowEntities["&deg;"] = "°";
                _wellKnowEntities["&emul;"] = "";
                _wellKnowEntities["&imul;"] = "";
                _wellKnowEntities["&eumul;"] = "";
                _wellKnowEntities["&euml;"] = "";
                _wellKnowEntities["&auml;"] = "";
                _wellKnowEntities["&reg;"] = "";
                _wellKnowEntities["&ordm;"] = "";
                _wellKnowEntities["&ordm;"] = "";
                _wellKnowEntities["&euro;"] = "€";
                _wellKnowEntities["&lsquo;"] = "\"";
                _wellKnowEntities["&rsquo;"] = "\"";
                _wellKnowEntities["&ldquo;"] = "\"";
                _wellKnowEntities["&rdquo;"] = "\"";
                _wellKnowEntities["&copy;"] = "c"; //©

                _wellKnowEntities.SetReadOnly();
            }

            // Each pass copies text up to the next '&' and moves pos past the reference. For
            // "&#233;" at 0 the digit scan stops at 5, "233" is appended as char 233 and the ';'
            // is skipped.
            while ((ampN = s.IndexOf('&', pos)) >= 0)
            {
                /// Concat part between pos and ampN
                if (ampN > pos)
                {
                    strBuf.Append(s.Substring(pos, ampN - pos));
                }

                /// Search to matching refcharacter
                if (ampN + 1 < s.Length && s[ampN + 1] == '#')
                {
                    pos = ampN + 2;
                    while (pos < s.Length && s[pos] >= '0' && s[pos] <= '9')
                    {
                        pos++;
                    }
                }
                else
                {
                    // With no ';' after the '&', pos becomes -1, the loop stops and everything
                    // from the '&' is copied verbatim.
                    pos = s.IndexOf(';', ampN);
                }

                if (pos > ampN)
                {
                    string entity = s.Substring(ampN + 2, pos - ampN - 2);
                    if (UbiString.IsDigitsOnly(entity) == true)
                    {
                        char c = (char)UbiInteger.Parse(entity);
                        // Reference 146 is written as an apostrophe.
                        if (c == 146)
                        {
                            c = '\'';
                        }
                        strBuf.Append(c);
                        if (pos < s.Length && s[pos] == ';')
                        {
                            pos++;
                        }
                    }
                    else
                    {
                        // The key is the whole span from '&' to ';' lower-cased, so "&AMP;" gives
                        // "&". A span not in the table, such as "& b;" in "a & b; c", is dropped
                        // entirely.
                        string symbol = s.Substring(ampN, pos + 1 - ampN).ToLower();
                        string repl = (String)_wellKnowEntities[symbol];
                        if (repl != null)
                        {
                            // Replacement is a string
                            strBuf.Append(repl);
                        }
                        // pos moves past the ';' whether or not the entity was known.
                        pos++;
                    }
                }
                else
                {
                    /// Copy till the end of string
                    pos = ampN;
                    break;
                }
            }
            /// Concat rest of string
            strBuf.Append(s.Substring(pos));
            return strBuf.ToString();
        }

        /// <summary>
        /// div, p and tr give a blank line in Html2Text; names arrive lower-cased without '/', so
        /// opening and closing tags both count.
        /// </summary>
        private static bool IsLineFeedTag(string tag)
        {
            if (tag.Equals("div") == true)
            {
                return true;
            }

            if (tag.Equals("p") == true)
            {
                return true;
            }

            if (tag.Equals("tr") == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// li gives a single line break.
        /// </summary>
        private static bool IsSimpleLineFeedTag(string tag)
        {
            if (tag.Equals("li") == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Elements whose enclosed text Html2Text suppresses, matched on the lower-cased name
        /// exactly or by namespace prefix.
        /// </summary>
        private static bool IsIgnoreTag(string tag)
        {
            if (string.IsNullOrEmpty(tag) == true)
            {
                return false;
            }

            // Ignore toutes les balises microsoft word
            if (tag.StartsWith("w:") == true)
            {
                return true;
            }

            if (tag.StartsWith("o:") == true)
            {
                return true;
            }

            if (tag.StartsWith("m:") == true)
            {
                return true;
            }

            if (tag.Equals("blink") == true)
            {
                return true;
            }

            if (tag.Equals("script") == true)
            {
                return true;
            }

            if (tag.Equals("style") == true)
            {
                return true;
            }

            if (tag.Equals("head") == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the index of the first space, CR or LF in [pos, max), or max when there is none;
        /// tabs do not end the name. Requires pos &lt;= max.
        /// </summary>
        public static int SearchEndTag(string HTML, int pos, int max)
        {
            int end = max;
            int n = -1;
            n = HTML.IndexOf(' ', pos, max - pos);
            if (n > -1 && n < end)
            {
                end = n;
            }

            n = HTML.IndexOf('\r', pos, max - pos);
            if (n > -1 && n < end)
            {
                end = n;
            }

            n = HTML.IndexOf('\n', pos, max - pos);
            if (n > -1 && n < end)
            {
                end = n;
            }
            return end;
        }

        /// <summary>
        /// True when strSearched ends exactly where index starts in text. The comparison is
        /// case-sensitive, so callers pass upper-case text and names; -1 or an index too near the
        /// start gives false. With "&lt;A HREF=\"x\"&gt;", index 7 and "HREF", positions 3 to 6 are
        /// compared and match.
        /// </summary>
        private static bool UrlFoundInText(int index, string strSearched, string text)
        {
            return index > strSearched.Length && String.Compare(text, index - strSearched.Length, strSearched, 0, strSearched.Length) == 0;
        }

        #endregion

        #region Patch section Methods

        /// <summary>
        /// The patched copy sits beside the source with '#' appended; patching is needed when that
        /// copy is missing or was last written before the source.
        /// </summary>
        private static bool NeedsPatch(string fileName, string patchedName)
        {
            FileInfo fi = new FileInfo(fileName);
            FileInfo newFi = new FileInfo(fileName + "#");
            if (newFi.Exists == false)
            {
                return true; // a chaque recré-ation du cache ça ne sert qu'une fois
            }
            return newFi.LastWriteTime.Ticks < fi.LastWriteTime.Ticks;
        }

        /// <summary>
        /// Called for a URL when no matching prefix is given; isRel is false for URLs starting with
        /// '/' and true otherwise, and the returned string replaces the URL.
        /// </summary>
        public delegate string PatchUrl(object context, string urlOrg, bool isRel);

        /// <summary>
        /// Returns the patched copy's path, the source path after a logged failure, or null if the
        /// source does not exist. The copy holds the inner head content followed by the inner body
        /// content, with URLs rewritten.
        /// </summary>
        public static string PatchHtmlFile(string absoluteUrlPrefix, string relativeUrlPrefix, string fileName, string site, PatchUrl patchUrlDelegate, object context)
        {
            if (File.Exists(fileName) == false)
            {
                return null;
            }
            string newName = fileName + "#";
            if (NeedsPatch(fileName, newName) == false)
            {
                return newName;
            }
            try
            {
                string sourceFile = UbiFile.LoadText(fileName, Encoding.Default);
                // An "Ã" after the first char is taken as UTF-8 bytes read through the default
                // code page; the text is turned back into those bytes and decoded as UTF-8.
                if (sourceFile.IndexOf("Ã") > 0)    {
                    byte[] bytes = Encoding.Default.GetBytes(sourceFile);
                    sourceFile = Encoding.UTF8.GetString(bytes);
                }
                // Positions found in this upper-case copy are applied to the original, which
                // relies on upper-casing keeping the length.
                string buf = sourceFile.ToUpper();
                StringBuilder patchedDoc = new StringBuilder();
                string head, body;
                // Without "<HEAD" no head content is written; without "<BODY" the body part starts
                // at the document start.
                head = IsoleTagContent(sourceFile, buf, "head", "/head", true);
                if (head != null)
                {
                    head = PatchHtmlCharset(head);
                    PatchHtmlFileContent(patchedDoc, absoluteUrlPrefix, relativeUrlPrefix, head, site, patchUrlDelegate, context);
                }

                body = IsoleTagContent(sourceFile, buf, "body", "/body", false);
                PatchHtmlFileContent(patchedDoc, absoluteUrlPrefix, relativeUrlPrefix, body, site, patchUrlDelegate, context);
                UbiFile.SaveText(newName, patchedDoc.ToString());
                return newName;
            }
            catch (Exception e)
            {
                // The caller gets the unpatched source path after the failure is logged.
                UbiLog.Exception(new UbiException(e, "Error while processing file " + fileName + " for site " + site));
                return fileName;
            }
        }

        /// <summary>
        /// Supprime le charset de la balise meta en cas de redifinition par Coldfusion
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public static string PatchHtmlCharset(string src)
        {
            // Only the first meta element is checked. It is removed whole when "charset" appears
            // before its '>'; otherwise the text is returned unchanged, even if a later meta has a
            // charset.
            int startMeta = src.IndexOf("<meta", StringComparison.OrdinalIgnoreCase);
            if (startMeta < 0)
            {
                // Pas de balise meta, donc pas de charset
                return src;
            }

            int endMeta = src.IndexOf(">", startMeta + 1, StringComparison.OrdinalIgnoreCase);
            if (endMeta < 0)
            {
                return src;
            }

            int charset = src.IndexOf("charset", startMeta + 1, StringComparison.OrdinalIgnoreCase);
            if (charset < 0 || charset > endMeta)
            {
                // Pas de redéfinition
                return src;
            }

            return src.Substring(0, startMeta) + src.Substring(endMeta + 1);
        }


        /// <summary>
        /// Returns the text between the '&gt;' ending the first "&lt;startTag" and the last
        /// "&lt;endTag", found in up, the upper-case copy of src: for
        /// "&lt;head&gt;&lt;title&gt;T&lt;/title&gt;&lt;/head&gt;" and "head" it returns
        /// "&lt;title&gt;T&lt;/title&gt;". A missing start gives null when nullIfNoTag is true,
        /// else the text from the start. The start match is by prefix, so "&lt;HEAD" also matches
        /// "&lt;HEADER".
        /// </summary>
        public static string IsoleTagContent(string src, string up, string startTag, string endTag, bool nullIfNoTag)
        {
            startTag = startTag.ToUpper();
            endTag = endTag.ToUpper();
            int bodyBeg = up.IndexOf("<" + startTag);
            if (nullIfNoTag == true && bodyBeg == -1)
            {
                return null;
            }
            if (bodyBeg >= 0)
            {
                bodyBeg = up.IndexOf('>', bodyBeg);
                if (bodyBeg >= 0)
                {
                    up = up.Substring(bodyBeg + 1);
                    src = src.Substring(bodyBeg + 1);
                }
            }
            
            // The end tag is searched in the already trimmed copy, so its position applies to the
            // trimmed src too.
            bodyBeg = up.LastIndexOf("<" + endTag);
            if (bodyBeg >= 0)
            {
                up = up.Substring(0, bodyBeg);
                src = src.Substring(0, bodyBeg);
            }
            return src;
        }

        /// <summary>
        /// Scans the upper-case copy for each '="', reads the attribute name just before it and
        /// rewrites the quoted value when it holds a URL. copyTo marks the start of source text not
        /// yet appended, so text between rewrites passes through unchanged.
        /// </summary>
        public static void PatchHtmlFileContent(StringBuilder dstBuf, string absoluteUrlPrefix, string relativeUrlPrefix, string src, string site, PatchUrl patchUrlDelegate, object context)
        {
            string up = src.ToUpper();
            int copyTo = 0; // from copyTo to p added
            int p = copyTo;
            while (true)
            {
                // When no '="' remains p is -1; UrlFoundInText returns false for it, so the else
                // branch ends the loop.
                p = up.IndexOf("=\"", p);

                if (UrlFoundInText(p, "STYLE", up) == true)
                {
                    // A missing closing quote stops the scan; the unprocessed text is still copied
                    // by the final append.
                    int l = up.IndexOf("\"", p + 2);
                    if (l <= 0)
                    {
                        break;
                    }
                    // The URL runs from after the first "URL(" to the first ")" in the value; l -
                    // (style.Length - urlIdxEnd) equals p + 2 + urlIdxEnd, the ')' position in
                    // src.
                    string style = UbiString.SubString(src, p + 2, l);
                    int urlIdx = style.ToUpper().IndexOf("URL(");
                    int urlIdxEnd = style.IndexOf(")");
                    if (urlIdx >= 0 && urlIdxEnd > 0)
                    {
                        string url = UbiString.SubString(src, p + 2 + urlIdx + "URL(".Length, l - (style.Length - urlIdxEnd));
                        // Empty URLs, URLs containing ':' and those starting with '#' are left
                        // alone. Otherwise every occurrence in the style is replaced: a leading
                        // '/' uses absoluteUrlPrefix or the delegate with isRel false, other URLs
                        // relativeUrlPrefix or the delegate with isRel true.
                        if (url.Length > 0 && url.IndexOf(":") < 0 && url.StartsWith("#") == false)
                        {
                            string newStyle = style;
                            if (url[0] == '/')
                            {
                                if (absoluteUrlPrefix != null)
                                {
                                    newStyle = newStyle.Replace(url, absoluteUrlPrefix + url);
                                }
                                else if (patchUrlDelegate != null)
                                {
                                    newStyle = newStyle.Replace(url, patchUrlDelegate(context, url, false));
                                }
                            }
                            else
                            {
                                if (relativeUrlPrefix != null)
                                {
                                    newStyle = newStyle.Replace(url, relativeUrlPrefix + url);
                                }
                                else if (patchUrlDelegate != null)
                                {
                                    newStyle = newStyle.Replace(url, patchUrlDelegate(context, url, true));
                                }
                            }
                            // Copies from copyTo through the '="', then the new style; copyTo
                            // becomes the closing quote, so the quote goes out with the next
                            // chunk.
                            dstBuf.Append(UbiString.SubString(src, copyTo, p + 2));
                            dstBuf.Append(newStyle);
                            copyTo = l;
                            p = l + 1;
                        }
                    }
                    p = l + 1;
                }
                else if (UrlFoundInText(p, "HREF", up) == true || UrlFoundInText(p, "SRC", up) == true || UrlFoundInText(p, "DATA", up) == true || UrlFoundInText(p, "BACKGROUND", up) == true || UrlFoundInText(p, "PARAM NAME=MOVIE VALUE", up) == true || UrlFoundInText(p, "PARAM NAME=\"MOVIE\" VALUE", up) == true)
                {
                    // Same quoted-value extraction for href, src, data, background and the movie
                    // param, matched by the text just before '='.
                    int l = up.IndexOf("\"", p + 2);
                    if (l <= 0)
                    {
                        break;
                    }
                    string url = UbiString.SubString(src, p + 2, l);
                    if (url.Length > 0)
                    {
                        if (url.IndexOf(":") < 0 || url.IndexOf(":") > 10)
                        {
                            if (url.StartsWith("#") == false)
                            {
                                dstBuf.Append(UbiString.SubString(src, copyTo, p + 2));
                                // Same prefix choice as for styles; with neither prefix nor
                                // delegate the URL is written back unchanged.
                                if (url[0] == '/')
                                {
                                    if (absoluteUrlPrefix != null)
                                    {
                                        dstBuf.Append(absoluteUrlPrefix);
                                        dstBuf.Append(url);
                                    }
                                    else if (patchUrlDelegate != null)
                                    {
                                        dstBuf.Append(patchUrlDelegate(context, url, false));
                                    }
                                    else if (absoluteUrlPrefix == null && patchUrlDelegate == null)
                                    {
                                        dstBuf.Append(url);
                                    }
                                }
                                else
                                {
                                    if (relativeUrlPrefix != null)
                                    {
                                        dstBuf.Append(relativeUrlPrefix);
                                        dstBuf.Append(url);
                                    }
                                    else if (patchUrlDelegate != null)
                                    {
                                        dstBuf.Append(patchUrlDelegate(context, url, true));
                                    }
                                    else
                                    {
                                        dstBuf.Append(url);
                                    }
                                }

                                copyTo = l;
                                p = l + 1;
                            }
                        }
                    }
                    // Scanning continues after the closing quote whether or not the value was
                    // rewritten.
                    p = l + 1;
                }
                else
                {
                    if (p < 0)
                    {
                        break;
                    }
                    // Skips an '="' whose attribute is not a URL attribute.
                    p = p + 2;
                }
            }
            // Appends the source after the last rewritten value, or all of it when nothing was
            // rewritten.
            dstBuf.Append(src.Substring(copyTo));
        }
        #endregion
    }

}
