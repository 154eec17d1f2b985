/*
 * Class object that creates and formats intern printers and keeps one printer in a static field
 * shared by every instance.
 */
using CalneLia.Kernel.Core.IO;

namespace CalneLia.Kernel.Model.Common {
	/// <summary>
	/// Class InternPrinterClass
	/// </summary>
	public class InternPrinterClass : EasyDocClass {
		public static bool _affichageVar = false;
		public static InternPrinter _theInternPrinter = null;

		/// <summary>
		/// Clears _affichageVar, then builds the printer through the virtual NewInstance, so a
		/// subclass gets its own printer type.
		/// </summary>
		public override EasyDoc _Format_(CoalaFilename formatDirectory) {
			_affichageVar = false;
			InternPrinter i2 = (InternPrinter)NewInstance();
			i2.Format_(formatDirectory);
			return i2;
		}

		public InternPrinter _TheInternPrinter() {
			return _theInternPrinter;
		}

		public void _TheInternPrinter_(InternPrinter anInt) {
			_theInternPrinter = anInt;
		}

		public override object NewInstance() {
			return new InternPrinter();
		}
	}
}
