/*
 * Creates or overwrites a file and writes its text in ISO-8859-1.
 */
using System.IO;
using System.Text;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Tools {
	public class DSIJStreamWriter : StreamWriter {
		public DSIJStreamWriter (string path)
			: base (path, false, Encoding.GetEncoding ("ISO-8859-1")) {
		}
	}
}
