/*
 * Wraps generated COPLAT declarations in DUCSV01 blocks. Eclater runs DucsTxtManager.Generer on
 * the pivot stream and, for each hashtable entry, takes the destinataire from the key and wraps
 * the declaration text. The byte overload decodes with ISO-8859-1, wraps the text, then re-encodes
 * it with ISO-8859-1.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using AlteTra.GenerationCOPLAT.Main;
using AlteTra.GenerationCOPLAT.SourceTxt;

namespace AlteTra.GenerationCOPLAT.WelviRix
{
    public static class WelviRixDucsHelper
    {
        private static string AddTag(string message, bool debut)
        {
            return debut ? "<DUCSV01 destinataire=\"" + message + "\" format=\"COPLAT\" >"
                : "</DUCSV01>";
        }

        public static byte[] FormateDeclaration(string destinataire, byte[] declaration)
        {
            return DucsCst.DucsEncoding.GetBytes(FormateDeclaration(destinataire, DucsCst.DucsEncoding.GetString(declaration)));
        }

        private static string FormateDeclaration(string destinataire, string declaration)
        {
            var retour = new StringBuilder();
            var bufferXml = new StringBuilder();

            var xmlsettings = new XmlWriterSettings { CheckCharacters = true, ConformanceLevel = ConformanceLevel.Fragment };
            using (XmlWriter w = XmlWriter.Create(bufferXml, xmlsettings))
            {
                // WriteString escapes &, < and > as entities, so "A&B" is written as "A&amp;B".
                // CheckCharacters makes characters invalid in XML throw.
                w.WriteString(declaration);
            }
            retour.AppendLine(AddTag(destinataire, true));

            retour.Append(bufferXml);

            retour.AppendLine(AddTag(destinataire, false));
            return retour.ToString();
        }

        public static string Eclater(XmlTextReader stream)
        {
            var ducsGenerator = new DucsTxtManager();
            var hashDeclarations = ducsGenerator.Generer(stream);
            var sb = new StringBuilder();
            foreach (string key in hashDeclarations.Keys)
            {
                // Keeps the text before the first ';', so "X;901" gives "X". A key with no ';'
                // makes IndexOf return -1, and Substring then throws.
                string dest = key.Substring(0, key.IndexOf(';'));
                string valeur = (string)hashDeclarations[key];
                sb.AppendLine(FormateDeclaration(dest, valeur));
            }
            return sb.ToString();
        }
    }
}
