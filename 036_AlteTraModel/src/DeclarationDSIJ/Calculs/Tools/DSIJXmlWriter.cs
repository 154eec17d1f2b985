/*
 * Writes indented XML to a file encoded in ISO-8859-1, which holds only Latin-1 characters.
 */
using System.Text;
using System.Xml;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Tools {
	public class DSIJXmlWriter : XmlTextWriter {
		public DSIJXmlWriter (string path)
			: base (path, Encoding.GetEncoding ("ISO-8859-1")) {
			Formatting = Formatting.Indented;
		}
	}
}
