/*
 * Class object whose NewInstance makes the inherited _Format_ produce MacroSubstitueur printers.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.CoalaScript;

namespace CalneLia.Kernel.Model.Common {

	/// <summary>
	/// Class MacroSubstitueurClass
	/// </summary>
	public sealed class MacroSubstitueurClass : InternPrinterClass {
		public override object NewInstance() {
			return new MacroSubstitueur();
		}
	}
}
