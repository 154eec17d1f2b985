/*
 * Reads text files decoded as ISO-8859-1, one byte per character.
 */
using System.IO;
using System.Text;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Tools {
	public class DSIJStreamReader : StreamReader {
		public DSIJStreamReader (string path)
			: base (path, Encoding.GetEncoding ("ISO-8859-1")) {
		}
	}
}
