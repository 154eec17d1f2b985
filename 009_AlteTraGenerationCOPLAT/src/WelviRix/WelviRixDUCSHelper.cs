/*
 * Wraps COPLAT declaration text in a DUCSV01 XML element that carries the recipient and a COPLAT
 * format attribute. FormateDeclaration converts bytes to and from DUCSCst.DUCSEncoding around the
 * string version. Eclater splits an XML input into keyed declarations with DUCSTxtManager and
 * wraps each one.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using AlteTra.GenerationCOPLAT.Cahier;
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.WelviRix
{
   public static class WelviRixDUCSHelper
   {
      static string _addTag(string message, bool debut)
      {
         return debut ? "<DUCSV01 destinataire=\"" + message + "\" format=\"COPLAT\" >" : "</DUCSV01>";
      }

      #region Formate
      public static byte[] FormateDeclaration(string destinataire, byte[] declaration)
      {
         return DUCSCst.DUCSEncoding.GetBytes(_formateDeclaration(destinataire, DUCSCst.DUCSEncoding.GetString(declaration)));
      }

      static string _formateDeclaration(string destinataire, string declaration)
      {
         var builder = new StringBuilder();
         var tmpBuilder = new StringBuilder();

         // Writing the declaration as a text fragment escapes markup characters, and
         // CheckCharacters makes the writer throw on characters XML forbids. Disposing the writer
         // flushes it before tmpBuilder is read.
         using (var writer = XmlWriter.Create(tmpBuilder, new XmlWriterSettings { CheckCharacters = true, ConformanceLevel = ConformanceLevel.Fragment }))
             writer.WriteString(declaration); //ça fait de l'échappement

         builder.AppendLine(_addTag(destinataire, true));
         builder.Append(tmpBuilder.ToString());
         builder.AppendLine(_addTag(destinataire, false));

         return builder.ToString();
      }
      #endregion

      #region Eclater
      public static string Eclater(System.Xml.XmlTextReader stream)
      {
         var eclateTxt = new AlteTra.GenerationCOPLAT.SourceTxt.DUCSTxtManager();
         var streams = eclateTxt.Generer(stream);
         var builder = new StringBuilder();

         foreach (string key in streams.Keys)
         {
            // The recipient is the part of the key before its first ';'. A key without one makes
            // IndexOf return -1, and Substring then throws.
            var destinataire = key.Substring(0, key.IndexOf(';'));
            var declaration = (string)streams[key];
            builder.AppendLine(_formateDeclaration(destinataire, declaration));
         }

         return builder.ToString();
      }
      #endregion
   }
}
