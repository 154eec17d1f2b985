/*
 * GenereXML builds one Schema object with fixed sample values, including a nested
 * AA.ContexteSalarie.Pphysique path, and serializes it with XmlSerializer into a StringWriter. It
 * returns the resulting XML text.
 */
using AlteTra.Desktop.Forms.Commun;
using System.IO;
using System.Xml.Serialization;

namespace AlteTra.Desktop.Forms.Commun.Pages
{
    public static class SchemaHelper
    {
        public static string GenereXML()
        {
            Schema schema = new Schema();
            schema.Valeur = "Ma valeur";
            schema.TypeSimple_B = "Mon type simple B élément";
            schema.TypeSimple_C = "Mon type simple C élément";
            schema.TypeSimple_D = "Mon type simple D élément";
            schema.SS = "Coucou";
            schema.AA.ContexteSalarie.Pphysique.Identite = "Coucou2";

            XmlSerializer xs = new XmlSerializer(typeof(Schema));
            StringWriter sw = new StringWriter();

            // Serialization goes through a StringWriter, so the XML declaration names UTF-16 as
            // the encoding, whatever encoding the string is later saved in.
            xs.Serialize(sw, schema);

            return sw.ToString();
        }
    }
}
